// Stand-in for Unity's UnityEngine.TextAsset: a text or binary file of the assets.
using System.Text;

namespace UnityEngine
{
    /// <summary>A text or binary file (.txt, .csv, .bytes, .xml, .json).</summary>
    public class TextAsset : Object
    {
        internal byte[] m_bytes = new byte[0];
        private string m_text;

        public TextAsset() { }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_bytes = bytes ?? new byte[0];
        }

        public string text
        {
            get { return m_text ?? (m_text = DecodeText(m_bytes)); }
        }

        public override string ToString() { return text; }

        internal static string DecodeText(byte[] data)
        {
            if (data == null || data.Length == 0) return "";
            int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, start, data.Length - start);
        }
    }
}
