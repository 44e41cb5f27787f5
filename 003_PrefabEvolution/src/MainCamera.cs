/*
 * Receives string commands with comma-separated arguments. It checks the field count, parses the
 * numbers, and forwards them. AlwaysShake starts a CamerAlwaysShake on this object,
 * StopAlwaysShake ends it over a given time, and MotionBlur passes the parsed values to
 * MotionBlurEffect with this camera. On a missing or wrongly counted argument, each handler logs a
 * warning and returns.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{
    public Shader motionBlurShader;

    private Camera _camera;

    void Awake()
    {
        // This stays null when the object has no Camera, and MotionBlur then does nothing.
        _camera = GetComponent<Camera>();
    }

    void Shake(string parametersStr) {

        if(string.IsNullOrEmpty(parametersStr))
        {
			CLog.LogWarning("Shake parameter needed!");
			return;
		}
		string[] split  = parametersStr.Split(',');
		if( split == null || split.Length != 6)
        {
			CLog.LogWarning("Wrong shake parameter format: " + parametersStr  + 
			                "\nShould be like: 3,0.03,1,0,0.25,0");
			return;
		}
		
		//frequency, initialRate, changeRate, x, y, z
		float toATime = 0.0f;
		float frequency = 0.0f;
		float initialRate = 0.0f;
		Vector3 offset = Vector3.zero;

		// float.TryParse sets the result to 0 when it fails. It also uses the current culture, so
		// "0.03" may fail where the decimal separator is a comma.
		float.TryParse(split[0],out frequency);
		float.TryParse(split[1],out initialRate);
		float.TryParse(split[2],out toATime);
		
		float.TryParse(split[3],out offset.x);
		float.TryParse(split[4],out offset.y);
		float.TryParse(split[5],out offset.z);
    }

    void AlwaysShake(string parametersStr)
    {

        if (string.IsNullOrEmpty(parametersStr))
        {
            CLog.LogWarning("Shake parameter needed!");
            return;
        }
        string[] split = parametersStr.Split(',');
        // Exactly four fields are required. For example, "1,0.03,0.25,0" gives a repeat period of
        // 1 second and a range of (0.03, 0.25, 0).
        if (split == null || split.Length != 4)
        {
            CLog.LogWarning("Wrong shake parameter format: " + parametersStr +
                            "\nShould be like: 1,0.03,0.25,0");
            return;
        }

        //frequency, x, y, z
        float frequency = 0.0f;
		Vector3 offset = Vector3.zero;
        float.TryParse(split[0], out frequency);
        
        float.TryParse(split[1], out offset.x);
        float.TryParse(split[2], out offset.y);
        float.TryParse(split[3], out offset.z);
		
		// Here frequency is a period in seconds, used as the repeat rate, not a count per second.
		CamerAlwaysShake.StartAlwaysShake(gameObject,offset,frequency);
    }

    void StopAlwaysShake(string parametersStr)
    {
        if (string.IsNullOrEmpty(parametersStr))
        {
            CLog.LogWarning("Shake parameter needed!");
            return;
        }
        float toATime = 0.0f;
        // The single number is the fade-out time in seconds, and text that does not parse gives 0.
        float.TryParse(parametersStr, out toATime);

        CamerAlwaysShake.StopAlwaysShake(gameObject, toATime);
    }
    void MotionBlur(string parametersStr)
    {
        if (_camera == null)
        {
            return;
        }
        if(string.IsNullOrEmpty(parametersStr))
        {
			CLog.LogWarning("MotionBlur parameter needed!");
			return;
		}
		string[] split  = parametersStr.Split(',');
		// For example, "3,0.92,false" gives a time of 3, a fadeout speed of 0.92 and a non-white
		// fade.
		if( split == null || split.Length != 3)
        {
			CLog.LogWarning("Wrong MotionBlur parameter format: " + parametersStr  + 
			                "\nShould be like: 3,0.92,false");
			return;
		}
		
		//time, fadeoutSpeed, isWhiteFadeout
		float toATime = 0.0f;
        float fadeoutSpeed = 0.0f;
		bool isWhite = false;

		float.TryParse(split[0],out toATime);
		float.TryParse(split[1],out fadeoutSpeed);
        // bool.TryParse accepts "true" or "false" in any letter case. Anything else leaves the
        // value false.
        bool.TryParse(split[2], out isWhite);

        MotionBlurEffect.PlayEffect(_camera, fadeoutSpeed, isWhite, toATime, motionBlurShader);
    }

}
