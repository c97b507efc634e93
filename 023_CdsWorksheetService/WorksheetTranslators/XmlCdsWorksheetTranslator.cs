/*
 * Turns an XML CDS worksheet stream into a header entity. The whole stream is read into a string
 * and checked against the CdsWorksheet.xsd schema embedded in this assembly. It is then
 * deserialized into a cdsWorksheet object and handed to CdsWorksheetMapper along with a fresh
 * header entity. Validation comes before deserialization, and any schema error stops the call with
 * a fault.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.ServiceModel;
	using CYRETIX.Common.Logging;
	using CYRETIX.Common.Xml;
	using CYRETIX.Sequoia.Api;
	using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
	using CYRETIX.Sequoia.Common.Domain;
	using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Service.Common.Worksheet;
	using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;

	public class XmlCdsWorksheetTranslator : ICdsWorksheetTranslator
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IXmlDocumentValidator m_DocumentValidator;
		private readonly IXmlSerialization m_XmlSerialization;
		private readonly ISequoiaEntityLookupService m_LookupService;

		public XmlCdsWorksheetTranslator(IDomainEntitiesProvider domainEntitiesProvider, IXmlDocumentValidator documentValidator, IXmlSerialization xmlSerialization, ISequoiaEntityLookupService lookupService)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_DocumentValidator = documentValidator;
			m_XmlSerialization = xmlSerialization;
			m_LookupService = lookupService;
		}

		public ICdsWorksheetHeader TranslateCdsWorksheet(Stream worksheetStream, Common.Domain.Enum.WorksheetTypeEnum worksheetType, string filename)
		{
			Logger.Debug(x => x.Message("Getting XML from Stream content."));
			var xmlString = GetStreamContent(worksheetStream);

			Logger.Debug(x => x.Message("Validating XML received from the Stream"));
			// The schema is loaded as a resource of the executing assembly, named by joining the
			// namespace prefix with the file name.
			var errors = m_DocumentValidator.ValidateXml(xmlString, "CdsWorksheet.xsd", "CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Schemas.", Assembly.GetExecutingAssembly());

			if (errors.Any())
			{
				var xsdFault = new XmlSchemaValidationFault { ValidationErrors = errors };
				// The FaultException carries the full error list to service clients rather than
				// only the first problem.
				throw new FaultException<XmlSchemaValidationFault>(xsdFault, new FaultReason("CDS Worksheet XML is Invalid"));
			}

			var worksheet = GetWorksheet(xmlString);

			Logger.Debug(x => x.Message(string.Format("Mapping XML for worksheet with the reference [{0}] to ICdsWorksheetHeader", worksheet.worksheetReference)));
			// A new mapper is built on each call, sharing this translator's lookup service and
			// entity provider.
			return new CdsWorksheetMapper(m_LookupService, m_DomainEntitiesProvider).MapCdsWorksheet(worksheet, m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetHeader>());
		}

		private string GetStreamContent(Stream stream)
		{
			// Disposing the StreamReader also closes the caller's stream, so the stream cannot be
			// reread after translation.
			using (var streamReader = new StreamReader(stream))
			{
				return streamReader.ReadToEnd();
			}
		}

		private cdsWorksheet GetWorksheet(string xml)
		{
			return m_XmlSerialization.DeserializeFromXml<cdsWorksheet>(xml);
		}
	}
}
