/*
 * Exposes the GameObject's own active flag (activeSelf, not activeInHierarchy) as a read/write
 * property; setting it calls SetActive.
 */
using UnityEngine;

namespace PrefabEvolution
{
    public class GameObjectWrapper
    {
        public GameObject target;

        public GameObjectWrapper(GameObject target)
        {
            this.target = target;
        }
        
        // Compatible with SerializedObject.FindProperty("m_IsActive");
        public bool m_IsActive
        {
            get
            {
                return target.activeSelf;
            }
            set
            {
                target.SetActive(value);
            }
        }
    }
}
