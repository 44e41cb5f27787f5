/*
 * Builds Unity Colors from 0–255 channel values, blends colors linearly and formats a color's RGB
 * as a six-digit hex string.
 */
using UnityEngine;


public class ColorUtil
{
	public ColorUtil()
	{
	}
	
	public static Color ARGB(Color c, float a)
	{
        return new Color(c.r, c.g, c.b, a);
    }
	
	/// <summary>
	/// Alpha comes first: ARGB(255, 255, 51, 0) gives Color(1, 0.2, 0, 1).
	/// </summary>
	public static Color ARGB(int a, int r, int g, int b)
	{
		float fa = (float)a / 255f;
		float fr = (float)r / 255f;
		float fg = (float)g / 255f;
		float fb = (float)b / 255f;
		return new Color(fr, fg, fb, fa);
	}
	
	public static Color RGB(int r, int g, int b)
	{
		
		return ARGB(255, r, g, b);
	}
	
	public static float Lerp(float a, float b, float t)
	{
		float c = a + (b-a)*t;
		return c;
	}
	
	/// <summary>
	/// Alpha always comes from a, and t isn't clamped, so t = 2 extrapolates past b.
	/// </summary>
	public static Color LerpRGB(Color a, Color b, float t)
	{
		float r = Lerp(a.r, b.r, t);
		float g = Lerp(a.g, b.g, t);
		float bb = Lerp(a.b, b.b, t);
		float aa = a.a;//not change alpha.
		return new Color(r, g, bb, aa);
	}

	public static string ColorToString(Color color)
	{
		return ColorToString(color.r) + ColorToString(color.g) + ColorToString(color.b);
	}		
	
	public static string ColorToString(float channel)
	{
		// Example: 0.2 times 255 rounds to 51, written as "33"; alpha is never included.
		return Mathf.RoundToInt(channel * 255f).ToString("X2");
	}
}
