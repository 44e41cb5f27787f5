/*
 * Draws an attack timing bar with immediate-mode GUI, also in the editor: a strip centred on
 * screen, rotated by attack direction, split into attack and defend segments as fractions of
 * totalTime, with a moving progress line. Update advances currentTime toward totalTime each frame.
 * OnGUI picks the straight or directional image set, draws the name, then rotates the GUI around
 * the screen centre and draws the bar. Setting test or calling Go restarts the run from zero.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AttackIndicator : MonoBehaviour
{

    public enum AttackType
    {
        WideAreaAttack, HeavySlowAttack, OtherAttack
    }

    [System.Serializable]
    public class AttackImages
    {
        public Texture wideAreaAttackImage;
        public Texture heavySlowAttackImage;
        public Texture normalAttackImage;
        public Texture defendImage;
        public Texture backgroundImage;
        public int width;
        public int height;
        public float rotateAngle;
    }

    public AttackImages directionalAttackImages;
    public AttackImages straightAttackImages;
    public Texture lineImage;
    public float lineWidth;
    /// <summary>
    /// Fractions of the bar: the progress line fades in from 0 up to lineFadeInStart and fades out
    /// from lineFadeOutStart to the end.
    /// </summary>
    public float lineFadeInStart = 0.05f;
    public float lineFadeOutStart = 0.9f;
    /// <summary>
    /// Alpha used for the parts of the bar not yet reached.
    /// </summary>
    public float alphaScale = 0.5f;
    public GUIStyle nameStyle;
    public string attackName;
    public AttackCategory attackCategory;
    public float totalTime; // compute by outsider
    /// <summary>
    /// Measured from the start of the attack, in the same units as totalTime.
    /// </summary>
    public float defendBeginTime;
    public float defendEndTime;

    public float currentTime;
    public AttackDirection direction;
    public bool test;

    /// <summary>
    /// Chosen in Awake and again every OnGUI; DrawImage and DrawLine read its width and height.
    /// </summary>
    private AttackImages _currentImages;

    void Awake()
    {
        _currentImages = directionalAttackImages;
    }

    void Update()
    {
        // Works as an inspector toggle: ticking it restarts the run once.
        if (test)
        {
            test = false;
            currentTime = 0;
        }

        if (currentTime < totalTime)
        {
            currentTime += Time.deltaTime;
            // Clamped so the progress fraction never passes 1.
            if (currentTime > totalTime)
            {
                currentTime = totalTime;
            }
        }
    }

    void OnGUI()
    {
        _currentImages = direction == AttackDirection.Straight ? straightAttackImages : directionalAttackImages;

        // Drawn before RotateAroundPivot, so the name stays upright while everything drawn after
        // it is rotated.
        DrawAttackName();

        Vector2 center = new Vector2(Screen.width / 2, Screen.height / 2);
        GUIUtility.RotateAroundPivot(GetRotateAngle(), center);

        DrawAttackIndicator();
    }

    void DrawAttackName()
    {
        GUIContent content = new GUIContent(attackName);
        Vector2 size = nameStyle.CalcSize(content);
        Rect rect = new Rect(Screen.width / 2 - size.x / 2, Screen.height / 6, size.x, size.y);
        GUI.Label(rect, content, nameStyle);
    }

    void DrawAttackIndicator()
    {
        // Avoids dividing by zero; only the name is drawn then.
        if (totalTime <= 0)
            return;

        // Example: totalTime 2, defend 0.5 to 1, currentTime 0.8 gives pos 0.4, begin 0.25, end
        // 0.5, so the middle branch runs: attack 0 to 0.25 opaque, defend 0.25 to 0.4 opaque,
        // defend 0.4 to 0.5 faded, attack 0.5 to 1 faded.
        float pos = currentTime / totalTime;
        float defendBegin = defendBeginTime / totalTime;
        float defendEnd = defendEndTime / totalTime;

        Texture attackImage = GetAttackImage();
        Texture defendImage = _currentImages.defendImage;
        Texture backgroundImage = _currentImages.backgroundImage;

        Color originalColor = Color.white;
        Color alphaColor = new Color(originalColor.r, originalColor.g, originalColor.b, alphaScale);
        Color defendColor = Color.white;
        Color alphaDefendColor = new Color(defendColor.r, defendColor.g, defendColor.b, alphaScale);

        // Segments are painted left to right; the elapsed part is at full alpha and the rest at
        // alphaScale.
        DrawImage(backgroundImage, 0, 1, Color.white);
        if (pos <= defendBegin)
        {
            DrawImage(attackImage, 0, pos, originalColor);
            DrawImage(attackImage, pos, defendBegin, alphaColor);
            DrawImage(defendImage, defendBegin, defendEnd, alphaDefendColor);
            DrawImage(attackImage, defendEnd, 1, alphaColor);
        }
        else if (pos <= defendEnd)
        {
            DrawImage(attackImage, 0, defendBegin, originalColor);
            DrawImage(defendImage, defendBegin, pos, defendColor);
            DrawImage(defendImage, pos, defendEnd, alphaDefendColor);
            DrawImage(attackImage, defendEnd, 1, alphaColor);
        }
        else
        {
            DrawImage(attackImage, 0, defendBegin, originalColor);
            DrawImage(defendImage, defendBegin, defendEnd, defendColor);
            DrawImage(attackImage, defendEnd, pos, originalColor);
            DrawImage(attackImage, pos, 1, alphaColor);
        }

        DrawLine(lineImage, pos, Color.white);
    }

    Texture GetAttackImage()
    {
        if (_currentImages == null)
        {
            return null;
        }

        Texture attackImage = _currentImages.normalAttackImage;
        // Any category other than HeavySlow uses the normal image.
        switch (attackCategory)
        {
            case AttackCategory.HeavySlow:
                attackImage = _currentImages.heavySlowAttackImage;
                break;
            case AttackCategory.Normal:
                attackImage = _currentImages.normalAttackImage;
                break;
        }
        return attackImage;
    }

    void DrawImage(Texture image, float start, float end, Color color)
    {
        if (image == null)
        {
            return;
        }

        int width = _currentImages.width;
        int height = _currentImages.height;
        GUI.color = color;
        // Example: width 400 on a 1920-wide screen puts the bar's left edge at 760; a 0.25 to 0.5
        // segment starts at x 860 and is 100 wide, and the texCoords show the same slice of the
        // texture so it isn't stretched.
        Rect position = new Rect(Screen.width / 2 - width / 2 + start * width,
            Screen.height / 2 - height / 2, (end - start) * width, height);
        Rect texCoords = new Rect(start, 0, end - start, 1);
        GUI.DrawTextureWithTexCoords(position, image, texCoords);
    }

    void DrawLine(Texture image, float pos, Color color)
    {
        if (image == null)
        {
            return;
        }

        int width = _currentImages.width;
        int height = _currentImages.height;
        // Fade-out is checked first. Example: lineFadeOutStart 0.9 and pos 0.95 give alpha 0.05 /
        // 0.1 = 0.5.
        if (lineFadeOutStart < 1 && pos > lineFadeOutStart)
        {
            float alpha = (1 - pos) / (1 - lineFadeOutStart);
            GUI.color = new Color(color.r, color.g, color.b, alpha);        
        }
        else if (lineFadeInStart > 0 && pos < lineFadeInStart)
        {
            float alpha = pos / lineFadeInStart;
            GUI.color = new Color(color.r, color.g, color.b, alpha);
        }
        else
        {
            GUI.color = color;
        }

        // Centres the line on the progress point.
        Rect position = new Rect(Screen.width / 2 - width / 2 + pos * width - lineWidth / 2,
            Screen.height / 2 - height / 2, lineWidth, height);
        GUI.DrawTexture(position, image);
    }

    public void Go()
    {
        currentTime = 0;
    }

    float GetRotateAngle()
    {
        // GUI y grows downward, so these angles turn clockwise on screen: E points right and S
        // points down.
        switch (direction)
        {
            case AttackDirection.E: return 0;
            case AttackDirection.SE: return 45;
            case AttackDirection.S: return 90;
            case AttackDirection.SW: return 135;
            case AttackDirection.W: return 180;
            case AttackDirection.NW: return 225;
            case AttackDirection.N: return 270;
            case AttackDirection.NE: return 315;
            case AttackDirection.Straight: return _currentImages.rotateAngle;
        }
        return 0;
    }
}
