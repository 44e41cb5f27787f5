// Stand-in for Unity's UnityEngine.Material: a shader plus named colour/texture properties, held as values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();

        public Shader shader;

        /// <summary>
        /// Unity's Material has no parameterless constructor; it takes a shader or a material to
        /// copy.
        /// </summary>
        public Material()
        {
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Color GetColor(string propertyName)
        {
            Color c;
            return m_colors.TryGetValue(propertyName, out c) ? c : Color.white;
        }

        public void SetColor(string propertyName, Color color)
        {
            m_colors[propertyName] = color;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            m_textures[propertyName] = texture;
        }

        // Without shader sources every property is taken to exist.
        public bool HasProperty(string propertyName)
        {
            return true;
        }
    }
}
