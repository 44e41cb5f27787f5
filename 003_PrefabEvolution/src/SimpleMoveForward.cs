/*
 * Slides the object along its own forward axis at speed units per second, whatever the frame rate.
 */
using UnityEngine;

public class SimpleMoveForward : MonoBehaviour
{
    [SerializeField]
    private float speed = 1.0f;	

    void Update()
    {
        this.transform.position += this.transform.forward * (speed * Time.deltaTime);
    }
}
