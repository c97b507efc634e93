/*
 * Reads and replaces a list of supported document types, stored as DocumentType elements under the
 * root of an XML document that is loaded and saved by name through the injected IXmlDataProvider.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco
{
    public class SupportedDocumentsDataProvider : ISupportedDocumentsDataProvider
    {
        private const string SUPPORTED_DOCUMENTS_FILE = "SupportedDocuments.xml";
        private readonly IXmlDataProvider m_xmlDataProvider;

        public SupportedDocumentsDataProvider(IXmlDataProvider xmlDataProvider)
        {
            m_xmlDataProvider = xmlDataProvider;
        }

        public IList<string> GetSupportedFileTypes()
        {
            // Only direct DocumentType children are read, so <DocumentType>pdf</DocumentType>
            // yields "pdf".
            return m_xmlDataProvider.GetData(SUPPORTED_DOCUMENTS_FILE)
                .Root.Elements("DocumentType").Select(x => x.Value).ToList();
        }

        public void SaveSupportedFileTypes(IList<string> fileTypes)
        {
            XDocument savedFileTypes = m_xmlDataProvider.GetData(SUPPORTED_DOCUMENTS_FILE);

            // Every child element is removed, not only DocumentType ones, so the new list fully
            // replaces the old; an empty list leaves an empty root.
            savedFileTypes.Root.Elements().Remove();

            foreach (var newFileType in fileTypes)
            {
                savedFileTypes.Root.Add(new XElement("DocumentType", newFileType));
            }

            m_xmlDataProvider.Save(savedFileTypes, SUPPORTED_DOCUMENTS_FILE);
        }

    }
}
