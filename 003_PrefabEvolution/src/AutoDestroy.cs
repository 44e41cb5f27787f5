/*
 * Destroys its own GameObject time seconds after Start.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour 
{
    public float time = 0.5f;

	void Start () 
    {
        Invoke("DestroySelf", time);
	}

    void DestroySelf()
    {
        Destroy(gameObject);
    }
}
