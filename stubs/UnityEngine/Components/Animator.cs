// Stand-in for Unity's UnityEngine.Animator (Mecanim): holds the parameters set on it; no state machine runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
        private readonly Dictionary<string, bool> m_bools = new Dictionary<string, bool>();
        private readonly Dictionary<string, int> m_ints = new Dictionary<string, int>();

        /// <summary>
        /// Any name is stored here, while Unity warns about parameters its controller lacks.
        /// </summary>
        public void SetFloat(string name, float value)
        {
            m_floats[name] = value;
        }

        public void SetBool(string name, bool value)
        {
            m_bools[name] = value;
        }

        public void SetInteger(string name, int value)
        {
            m_ints[name] = value;
        }
    }
}
