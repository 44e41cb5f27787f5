/*
 * Makes a sprite pulse by driving its alpha along a sine wave every frame.
 */
using UnityEngine;

public class MarckShine : MonoBehaviour 
{
    private UISprite sprite;

    public float changeInterval = 2f;

    private float parameter;

    void Start()
    {
        sprite = GetComponent<UISprite>();
    }

    void Update()
    {
        // Alpha never falls below 0.4 here, so only an alpha of 0 set elsewhere stops the pulsing.
        if (sprite == null || sprite.alpha == 0f)
            return;

        // changeInterval is the angular speed in radians per second; the default 2 gives a period
        // of about 3.14 s, with alpha between 0.4 and 1.0.
        parameter += changeInterval * Time.deltaTime;

        sprite.alpha = 0.7f + 0.3f * Mathf.Sin(parameter);
    }
}
