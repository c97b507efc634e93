/*
 * Saves and reloads the archiving configuration through ConfigurationDataProvider. A local
 * IXmlSerialization built on XmlSerializer stands behind the provider, and the real file system
 * factory is used. The test reads the data, changes the connection string, saves it and reads it
 * back, then checks that the administrator hash equals HashGeneration's hash of the literal used
 * below.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Archiving.Common.Security;
using CYRETIX.Archiving.ConfigurationDataProvider;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Xml;
using Xunit;

namespace Backend.Tests.Archiving
{
    public class ConfigurationDataProviderTests
    {
        private sealed class Xml : IXmlSerialization
        {
            public string SerializeObjectToXml(object value)
            {
                var text = new StringWriter();
                // Writes without an XML declaration; the writer is disposed before ToString so
                // that all output is flushed into the StringWriter.
                using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                }

                return text.ToString();
            }

            public TObject DeserializeFromXml<TObject>(string xml) => (TObject)DeserializeFromXml(xml, typeof(TObject));
            public object DeserializeFromXml(string xml, Type type) => new XmlSerializer(type).Deserialize(new StringReader(xml));
            /// <summary>
            /// These members throw, so if the provider starts calling them this test fails at once
            /// instead of passing silently.
            /// </summary>
            public TObject DeserializeFromXml<TObject>(string xml, XmlAttributeOverrides overrides) => throw new NotSupportedException();
            public string RemoveAllNamespaces(string xmlDocument) => throw new NotSupportedException();
        }

        [Fact]
        public void SavedSettingsAreReadBackWithTheDefaultAdministratorHash()
        {
            var provider = new ConfigurationDataProvider(new Xml(), new TempFolderEnvironment(), new FileSystemFactory());
            var data = provider.GetConfigurationData();
            data.SequoiaDbConnectionString = "Data Source=db;Initial Catalog=SequoiaDB";

            provider.SetConfigurationData(data);

            Assert.Equal("Data Source=db;Initial Catalog=SequoiaDB", provider.GetConfigurationData().SequoiaDbConnectionString);
            // The test never sets an administrator, so this is the default hash that the test name
            // refers to.
            Assert.Equal(new HashGeneration().GenerateHash("admin"), provider.GetAdministratorHash());
        }
    }
}
