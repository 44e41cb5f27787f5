// Stand-in for Prefab Evolution's PrefabEvolution.BaseExposedData: the base of an exposed
// property entry, identified by Id.
using System;

namespace PrefabEvolution
{
    [Serializable]
    public class BaseExposedData
    {
        public int Id;
    }
}
