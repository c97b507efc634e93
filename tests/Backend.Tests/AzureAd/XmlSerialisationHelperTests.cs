/*
 * Writes a temporary gateway configuration with two processors, runs
 * UpdateEdcsGatewayConfiguration over it and reads the file back through XmlSerializer. The first
 * processor's reader must gain the arguments' user, tenant, client and key and keep its host. The
 * second reader's configuration must stay exactly as written.
 */
using System.IO;
using System.Xml.Serialization;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.EP.AzureAd;
using Xunit;

namespace Backend.Tests.AzureAd
{
    public class XmlSerialisationHelperTests
    {
        /// <summary>
        /// Format for one behaviour element: {0} is the element name, and the custom configuration
        /// is an empty CDATA section.
        /// </summary>
        private const string Behaviour = "<{0}><customBehaviourConfiguration><![CDATA[]]></customBehaviourConfiguration></{0}>";

        /// <summary>
        /// Builds one output writer whose behaviours list repeats Behaviour the given number of
        /// times, so Writer(1) and Writer(2) yield lists of one and two elements.
        /// </summary>
        private static string Writer(int behaviours) =>
            "<outputWriter name=\"w\"><customWriterConfiguration><![CDATA[<configuration><path>out</path></configuration>]]></customWriterConfiguration><outputWriterbehaviours>"
            + string.Concat(System.Linq.Enumerable.Repeat(string.Format(Behaviour, "outputWriterbehaviour"), behaviours)) + "</outputWriterbehaviours></outputWriter>";

        /// <summary>
        /// Builds a processor around a single input reader whose configuration text sits raw inside
        /// CDATA, followed by both writers; the two calls below give the reader one and two
        /// behaviours.
        /// </summary>
        private static string Processor(string readerConfiguration, int readerBehaviours) =>
            "<processor enabled=\"true\" name=\"p\"><customProcessorConfiguration><![CDATA[]]></customProcessorConfiguration><inputReaders><inputReader name=\"r\">"
            + "<customReaderConfiguration><![CDATA[" + readerConfiguration + "]]></customReaderConfiguration><inputReaderbehaviours>"
            + string.Concat(System.Linq.Enumerable.Repeat(string.Format(Behaviour, "inputReaderbehaviour"), readerBehaviours))
            + "</inputReaderbehaviours></inputReader></inputReaders><outputWriters>" + Writer(1) + Writer(2) + "</outputWriters></processor>";

        [Fact]
        public void UpdateEdcsGatewayConfiguration_WritesAzureAdDetailsIntoThePop3Reader()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(file, "<configuration><processors>"
                + Processor("<pop3EmailReaderConfiguration><hostName>outlook.office365.com</hostName><port>995</port><useSsl>true</useSsl><userName>old</userName></pop3EmailReaderConfiguration>", 1)
                + Processor("<configuration><path>in</path></configuration>", 2) + "</processors></configuration>");

            // The key is an already encrypted string and is asserted unchanged below, so the
            // helper has to store it as given.
            new XmlSerialisationHelper(new FileSystemFactory().GetFileWrapper(file)).UpdateEdcsGatewayConfiguration(
                new AzureAdArguments { ClientId = "0123456789", TenantId = "tenant", Key = DesEncryption.Encrypt("0123456789", "secret"), UserName = "user@example.com" });

            configuration config;
            using (var stream = File.OpenRead(file))
            {
                config = (configuration)new XmlSerializer(typeof(configuration)).Deserialize(stream);
            }

            // The reader configuration is XML kept as text, so it is deserialised a second time to
            // read its fields.
            var reader = new XmlSerialization().DeserializeFromXml<pop3EmailReaderConfiguration>(config.processors[0].inputReaders.inputReader.customReaderConfiguration);
            Assert.Equal("outlook.office365.com", reader.hostName);
            Assert.Equal("user@example.com", reader.userName);
            Assert.Equal("tenant", reader.tenantId);
            Assert.Equal("0123456789", reader.clientId);
            Assert.Equal(DesEncryption.Encrypt("0123456789", "secret"), reader.key);
            // This compares exact text, so any rewrite of a reader other than the POP3 one fails
            // here.
            Assert.Equal("<configuration><path>in</path></configuration>", config.processors[1].inputReaders.inputReader.customReaderConfiguration);
        }
    }
}
