/*
 * Rewrites a configuration file. It deserializes the file and puts Azure AD values into the first
 * processor's POP3 reader settings. It then wraps custom configuration texts in CDATA markers or
 * replaces them with an empty CDATA section, serializes the result and writes it back. The fixed
 * indexes below mean the file must hold at least two processors with the readers, writers and
 * behaviours they name, or an exception is thrown before anything is written.
 */
namespace CYRETIX.Sequoia.EP.AzureAd
{
	using System.Xml.Serialization;
	using CYRETIX.Common.FileSystem;
	using CYRETIX.Common.Xml;

	public class XmlSerialisationHelper
	{
		private readonly CYRETIX.Common.Xml.XmlSerialization m_XmlSerialization;
		private readonly CYRETIX.Common.FileSystem.IFileWrapper m_FileWrapper;
		/// <summary>
		/// Built once per helper and used only for reading; writing goes through
		/// m_XmlSerialization.
		/// </summary>
		private readonly XmlSerializer m_XmlSerializer = new XmlSerializer(typeof(configuration));

		public XmlSerialisationHelper(IFileWrapper fileWrapper)
		{
			this.m_FileWrapper = fileWrapper;
			m_XmlSerialization = new CYRETIX.Common.Xml.XmlSerialization();
		}

		public void UpdateEdcsGatewayConfiguration(AzureAdArguments arguments)
		{
			configuration config;
			using (var stream = m_FileWrapper.OpenRead())
			{
				config = (configuration)m_XmlSerializer.Deserialize(stream);

				// pop3 mail reader processor
				var popProcessor = config.processors[0];
				// Existing processor configuration is discarded, not wrapped; the same holds for
				// every MakeEmptyCdataSection assignment below.
				popProcessor.customProcessorConfiguration = MakeEmptyCdataSection();
				var popInputReader = popProcessor.inputReaders.inputReader;
				UpdatePop3MailReaderCdataSectionWithAzureAuthenticationData(arguments, popInputReader);
				popInputReader.inputReaderbehaviours[0].customBehaviourConfiguration = MakeEmptyCdataSection();
				var popOutputWriter1 = popProcessor.outputWriters[0];
				// The writer keeps its text but gains literal CDATA markers, which the serializer
				// escapes and StringSanitizer restores.
				popOutputWriter1.customWriterConfiguration = "<![CDATA[" + popOutputWriter1.customWriterConfiguration + "]]>";
				popOutputWriter1.outputWriterbehaviours[0].customBehaviourConfiguration = MakeEmptyCdataSection();
				var popOutputWriter2 = popProcessor.outputWriters[1];
				popOutputWriter2.customWriterConfiguration = popOutputWriter2.customWriterConfiguration = "<![CDATA[" + popOutputWriter2.customWriterConfiguration + "]]>";
				popOutputWriter2.outputWriterbehaviours[0].customBehaviourConfiguration = MakeEmptyCdataSection();
				popOutputWriter2.outputWriterbehaviours[1].customBehaviourConfiguration = MakeEmptyCdataSection();

				// generic processor
				var genericProcessor = config.processors[1];
				genericProcessor.customProcessorConfiguration = MakeEmptyCdataSection();
				var genericInputReader = genericProcessor.inputReaders.inputReader;
				genericInputReader.customReaderConfiguration = "<![CDATA[" + genericInputReader.customReaderConfiguration + "]]>";
				genericInputReader.inputReaderbehaviours[0].customBehaviourConfiguration = MakeEmptyCdataSection();
				genericInputReader.inputReaderbehaviours[1].customBehaviourConfiguration = MakeEmptyCdataSection();
				var genericOutputWriter1 = genericProcessor.outputWriters[0];
				genericOutputWriter1.customWriterConfiguration = "<![CDATA[" + genericOutputWriter1.customWriterConfiguration + "]]>";
				genericOutputWriter1.outputWriterbehaviours[0].customBehaviourConfiguration = "<![CDATA[" + genericOutputWriter1.outputWriterbehaviours[0].customBehaviourConfiguration + "]]>";
				var genericOutputWriter2 = genericProcessor.outputWriters[1];
				genericOutputWriter2.customWriterConfiguration = "<![CDATA[" + genericOutputWriter2.customWriterConfiguration + "]]>";
				genericOutputWriter2.outputWriterbehaviours[0].customBehaviourConfiguration = "<![CDATA[" + genericOutputWriter2.outputWriterbehaviours[0].customBehaviourConfiguration + "]]>";
				genericOutputWriter2.outputWriterbehaviours[1].customBehaviourConfiguration = MakeEmptyCdataSection();

				// reset file position to first character
				stream.Position = 0;
				// flush stream
				stream.Flush();
			}

			// Runs after the using block has disposed the read stream, so the file is not held
			// open for reading while WriteAllText runs.
			var xml = m_XmlSerialization.SerializeObjectToXml(config);
			// Example: a field holding <![CDATA[x]]> is serialized as &lt;![CDATA[x]]&gt; and
			// comes back as <![CDATA[x]]>. Every &lt; and &gt; in the document is replaced, not
			// only those inside the wrapped fields.
			var modifiedXml = StringSanitizer(xml);

			m_FileWrapper.WriteAllText(modifiedXml);
		}

		private void UpdatePop3MailReaderCdataSectionWithAzureAuthenticationData(AzureAdArguments arguments, configurationProcessorInputReadersInputReader inputReader)
		{
			// Only clientId, tenantId, key and userName change; host, port, password and the other
			// settings keep their parsed values, and the stored text must be valid
			// pop3EmailReaderConfiguration XML.
			var readerConfiguration = m_XmlSerialization.DeserializeFromXml<pop3EmailReaderConfiguration>(inputReader.customReaderConfiguration);
			readerConfiguration.clientId = arguments.ClientId;
			readerConfiguration.tenantId = arguments.TenantId;
			readerConfiguration.key = arguments.Key;
			readerConfiguration.userName = arguments.UserName;

			var xml = m_XmlSerialization.SerializeObjectToXml(readerConfiguration);
			inputReader.customReaderConfiguration = "<![CDATA[" + xml + "]]>";
		}

		private string MakeEmptyCdataSection()
		{
			return "<![CDATA[]]>";
		}

		private string StringSanitizer(string dataToSanitize)
		{
			return dataToSanitize.Replace("&lt;", "<").Replace("&gt;", ">");
		}
	}
}
