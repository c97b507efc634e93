/*
 * Creates the XML worksheet translator, giving it the entity factory, the XML validator and the
 * stream to parse. Nothing is read from the stream here; reading, schema validation and parsing
 * all wait until TranslateWorksheet is called.
 */
using System.IO;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;
using CYRETIX.Sequoia.Worksheet.Translators.Translator;

namespace CYRETIX.Sequoia.Worksheet.Translators.Providers
{
    public class XmlWorksheetTranslatorProvider : IWorksheetTranslatorProvider
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlDocumentValidator m_XmlDocumentValidator;

        public XmlWorksheetTranslatorProvider(IDomainEntitiesProvider domainEntitiesProvider, IXmlDocumentValidator xmlDocumentValidator)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlDocumentValidator = xmlDocumentValidator;
        }

        public IWorksheetTranslator GetTranslator(Stream worksheetStream)
        {
            Check.ArgumentNotNull(worksheetStream, "worksheetStream");

            // StreamToParse is internal, so it is set by this object initializer rather than
            // through the constructor.
            return new XmlWorksheetTranslator(m_DomainEntitiesProvider, m_XmlDocumentValidator)
            {
                StreamToParse = worksheetStream,
            };
        }
    }
}
