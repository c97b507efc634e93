/*
 * Turns objects into UTF-8 XML and back through XmlSerializer. The string forms go through
 * Serialise and all reads go through Deserialize over an XmlReader. Serializers built with
 * attribute overrides are cached per type for the process, while the others are built anew on each
 * call. RemoveAllNamespaces rebuilds a document from local names only.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;


namespace CYRETIX.Common.Xml
{
    /// <summary>
    /// Xml serialisation through <see cref="XmlSerializer"/> (the successor of the Xml helpers in CYRETIX.Common.Utilities)
    /// </summary>
    public class XmlSerialization : IXmlSerialization
    {
        /// <summary>
        /// Static, so a cached serializer is shared by every instance and outlives it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, XmlSerializer> OverrideSerializers =
            new ConcurrentDictionary<Type, XmlSerializer>();

        public string SerializeObjectToXml(object objectToSerialize)
        {
            // Decodes the bytes produced by Serialise as UTF-8.
            return Encoding.UTF8.GetString(Serialise(objectToSerialize));
        }

        public string SerializeToXMl(object objectToSerialize)
        {
            return SerializeObjectToXml(objectToSerialize);
        }

        public byte[] Serialise(object objectToSerialize)
        {
            // Null is rejected up front because GetType below needs an instance.
            if (objectToSerialize == null)
            {
                throw new ArgumentNullException("objectToSerialize");
            }

            using (var ms = new MemoryStream())
            {
                // Built from the runtime type, so a derived object is written as itself rather
                // than as a declared base type.
                new XmlSerializer(objectToSerialize.GetType()).Serialize(ms, objectToSerialize);
                return ms.ToArray();
            }
        }

        public TObject DeserializeFromXml<TObject>(string xml)
        {
            return (TObject)DeserializeFromXml(xml, typeof(TObject));
        }

        public object DeserializeFromXml(string xml, Type type)
        {
            return Deserialize(xml, new XmlSerializer(type));
        }

        public TObject DeserializeFromXml<TObject>(string xml, XmlAttributeOverrides attributeOverrides)
        {
            // one serializer per type: the callers build the same overrides anew on every call
            return (TObject)Deserialize(xml, OverrideSerializers.GetOrAdd(typeof(TObject), type => new XmlSerializer(type, attributeOverrides)));
        }

        public string RemoveAllNamespaces(string xmlDocument)
        {
            return RemoveAllNamespaces(XElement.Parse(xmlDocument)).ToString();
        }

        private static XElement RemoveAllNamespaces(XElement element)
        {
            // Namespace declarations are dropped and the other attributes keep only their local
            // names, e.g. <a:item xmlns:a="u" a:id="1"/> becomes <item id="1"/>.
            var stripped = new XElement(element.Name.LocalName,
                element.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => new XAttribute(a.Name.LocalName, a.Value)));

            if (element.HasElements)
            {
                stripped.Add(element.Elements().Select(RemoveAllNamespaces));
            }
            else
            {
                // Only a leaf keeps its text; for an element with children, only the child
                // elements are copied.
                stripped.Value = element.Value;
            }

            return stripped;
        }

        private static object Deserialize(string xml, XmlSerializer serializer)
        {
            using (var sr = new StringReader(xml))
            using (var xmlReader = XmlReader.Create(sr))
            {
                // XmlReader.Create with default settings, which prohibit a DTD.
                return serializer.Deserialize(xmlReader);
            }
        }
    }
}
