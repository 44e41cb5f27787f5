/*
 * At Start, sets this object's UILabel scale to vector1 when the text is shorter than two
 * characters, and to vector2 otherwise.
 */
using UnityEngine;
/// <summary>
/// Check label scale
/// </summary>
public class CheckLabelScale : MonoBehaviour 
{
    public Vector3 vector1;
    public Vector3 vector2;

	void Start () 
    {
        UILabel label = gameObject.GetComponent<UILabel>();
        if (label.text.Length < 2)
        {
            label.transform.localScale = vector1;
        }
        else
        {
            label.transform.localScale = vector2;
        }
	}
}
