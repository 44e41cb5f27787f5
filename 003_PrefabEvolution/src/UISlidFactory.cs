using UnityEngine;

using Wide;
using U3D.Json;

public class UISlidFactory : MonoBehaviour
{
}
