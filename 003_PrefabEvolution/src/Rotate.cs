using UnityEngine;

/// <summary>
/// Spins its object while enabled, by angularSpeed degrees per second around each local axis.
/// </summary>
public class Rotate : MonoBehaviour
{
    public Vector3 angularSpeed = new Vector3(0f, 0f, -90f);

    void Update()
    {
        transform.Rotate(angularSpeed * Time.deltaTime, Space.Self);
    }
}
