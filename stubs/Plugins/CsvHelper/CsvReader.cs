// Stand-in for the ElencySolutions CsvHelper's CsvReader: reads records one at a time, the
// parsing done by the NuGet package CsvHelper.
using System;
using System.Collections.Generic;
using System.Text;

namespace ElencySolutions.CsvHelper
{
    public class CsvReader : IDisposable
    {
        private readonly string m_text;
        private global::CsvHelper.CsvReader m_reader;

        // The text is already decoded, so the encoding is not needed.
        public CsvReader(Encoding encoding, string text)
        {
            m_text = text;
        }

        // The fields of the last record read; each record gets a new list.
        public List<string> Fields { get; private set; }

        public bool ReadNextRecord()
        {
            return ReadNextRecord(",");
        }

        // The delimiter of the first call is used for the whole text.
        public bool ReadNextRecord(string delimiter)
        {
            if (m_reader == null)
            {
                if (delimiter == null || delimiter.Length != 1)
                    throw new NotSupportedException("Only a one-character delimiter is supported: \"" + delimiter + "\"");
                global::CsvHelper.CsvReaderOptions options = new global::CsvHelper.CsvReaderOptions
                {
                    HasHeader = false,
                    Separator = delimiter[0]
                };
                m_reader = global::CsvHelper.CsvReader.FromText(m_text, options);
            }
            if (!m_reader.Read())
            {
                Fields = null;
                return false;
            }
            Fields = new List<string>(m_reader.Current.ToArray());
            return true;
        }

        public void Dispose()
        {
            if (m_reader != null)
            {
                m_reader.Dispose();
                m_reader = null;
            }
        }
    }
}
