using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace CYRETIX.Common.Xml
{
    /// <summary>
    /// Validates an XML document against a schema embedded in an assembly: the schema is the manifest resource
    /// <c>schemaResourcesLocation + xsdFileName</c>, and the schemas it imports or includes (by their schemaLocation) are
    /// read from the same resource location. Returns the message of each validation error (none when the XML is valid).
    /// </summary>
    public class XmlDocumentValidator : IXmlDocumentValidator
    {
        public List<string> ValidateXml(string xml, string xsdFileName, string schemaResourcesLocation, Assembly assembly)
        {
            var errors = new List<string>();
            var resolver = new ResourceSchemaResolver(assembly, schemaResourcesLocation);
            var schemas = new XmlSchemaSet { XmlResolver = resolver };

            using (var schemaStream = resolver.Open(xsdFileName))
            {
                schemas.Add(XmlSchema.Read(schemaStream, null));
            }

            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = schemas };
            settings.ValidationEventHandler += (sender, e) => errors.Add(e.Message);

            try
            {
                using (var reader = XmlReader.Create(new StringReader(xml), settings))
                {
                    while (reader.Read())
                    {
                    }
                }
            }
            catch (XmlException exception)
            {
                errors.Add(exception.Message);
            }

            return errors;
        }

        private class ResourceSchemaResolver : XmlResolver
        {
            private readonly Assembly m_Assembly;
            private readonly string m_Location;

            public ResourceSchemaResolver(Assembly assembly, string location)
            {
                m_Assembly = assembly;
                m_Location = location;
            }

            public Stream Open(string fileName)
            {
                var stream = m_Assembly.GetManifestResourceStream(m_Location + fileName);
                if (stream == null)
                {
                    throw new FileNotFoundException(string.Format("Schema resource [{0}{1}] not found in [{2}]", m_Location, fileName, m_Assembly.GetName().Name));
                }

                return stream;
            }

            public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
            {
                return Open(Path.GetFileName(absoluteUri.IsAbsoluteUri ? absoluteUri.AbsolutePath : absoluteUri.OriginalString));
            }
        }
    }
}
