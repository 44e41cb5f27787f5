/*
 * Stores each property group's expanded state in a static dictionary keyed by Id, so instances
 * that share an Id share that state for as long as the dictionary lives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrefabEvolution
{
    [Serializable]
    public class ExposedPropertyGroup : BaseExposedData
    {
        public static Dictionary<int, bool> expandedDict = new Dictionary<int, bool>();

        private bool expandedLoaded = false;
        private bool expanded = true;
        public bool Expanded
        {
            get 
            {
                // Read lazily once. With no stored entry, TryGetValue sets expanded to false,
                // which overrides the true default.
                if (!expandedLoaded)
                {
                    expandedDict.TryGetValue(Id, out expanded);
                    expandedLoaded = true;
                }
                return expanded;
            }
            set
            {
                if (value == expanded)
                    return;

                if (!expandedDict.ContainsKey(Id))
                    expandedDict.Add(Id, true);

                expandedDict[Id] = value;
                expanded = value;
            }
        }
    }
}
