/*
 * Keeps named settings in a dictionary and writes them to a stream as a Settings element with one
 * Setting child for each entry, or rebuilds the dictionary from such a stream. Values are stored
 * as element text, so after a Read every value comes back as a string, whatever its type was when
 * set.
 */
using System.Xml;
using System.Xml.Linq;
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;


namespace CYRETIX.Common.LocalisedSettings
{
    public class XmlLocalisedSettings : ILocalisedSettings
    {
        #region Properties

        public string SettingsId { get; set; }
        private Dictionary<string, object> m_Settings = new Dictionary<string, object>();

        #endregion


        public XmlLocalisedSettings()
        {
            SettingsId = string.Empty;
        }

        public XmlLocalisedSettings(string settingsID)
        {
            SettingsId = settingsID;
        }

        #region Methods

        public void Save(Stream stream)
        {
            XDocument _SettingDocument = PopulateXmlDocument();
            WriteXmlToStream(stream, _SettingDocument);
        }

        /// <summary>
        /// Produces, for instance, &lt;Settings&gt;&lt;Setting
        /// name="Lang"&gt;en&lt;/Setting&gt;&lt;/Settings&gt;; each value becomes the text content
        /// of its element.
        /// </summary>
        private XDocument PopulateXmlDocument()
        {
            XDocument _Document = new XDocument();
            XElement _XmlSettings = new XElement("Settings", from values in m_Settings
                                                             select new XElement("Setting",
                                                                                 new XAttribute("name", values.Key),
                                                                                 values.Value));

            _Document.Add(_XmlSettings);
            return _Document;
        }

        private static void WriteXmlToStream(Stream stream, XDocument document)
        {
            // The writer is flushed but not disposed, because disposing it would also close the
            // caller's stream.
            StreamWriter outStream = new StreamWriter(stream);
            outStream.Write(document.ToString());
            outStream.Flush();
        }

        public void Read(Stream stream)
        {
            // An empty stream leaves the current settings untouched.
            if (stream.Length == 0)
            {
                return;
            }
            stream.Position = 0;
            using (XmlReader _XmlReader = XmlReader.Create(stream))
            {
                XDocument _SettingsDoc = XDocument.Load(_XmlReader);
                try
                {
                    // The query is lazy, so a missing name attribute only fails while
                    // PopulateDictionaryFromLinqResult enumerates it inside the try.
                    IEnumerable<KeyValuePair<string, object>> Linqresult =
                        from xElem in _SettingsDoc.Descendants("Setting")
                        select new KeyValuePair<string, object>(xElem.Attribute("name").Value, xElem.Value);
                    PopulateDictionaryFromLinqResult(Linqresult);
                }
                catch
                {
                    // force this method to continue.
                }
            }
        }

        private void PopulateDictionaryFromLinqResult(IEnumerable<KeyValuePair<string, object>> values)
        {
            // Clears first, so a Read replaces the settings rather than merging them; a duplicate
            // name makes Add throw partway through, and the dictionary keeps only the entries
            // added before it.
            m_Settings.Clear();
            foreach (KeyValuePair<string, object> values1 in values)
            {
                m_Settings.Add(values1.Key, values1.Value);
            }
        }

        public object GetValue(string name)
        {
            // Returns null both for a missing name and for a name stored with a null value.
            return !m_Settings.ContainsKey(name) ? null : m_Settings[name];
        }


        public void SetValue(string name, object value)
        {
            if (!m_Settings.ContainsKey(name))
            {
                m_Settings.Add(name, value);
            }
            else
            {
                m_Settings[name] = value;
            }
        }

        #endregion
    }
}
