/*
 * Holds one XDocument between a load and a save. GetConfiguration loads and caches it, and
 * SaveConfiguration writes that cached document, so the load must happen first.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    using System.Xml.Linq;

    public class WorksheetTranslatorConfiguration : IWorksheetTranslatorConfiguration
    {
        private XDocument m_Document;

        public XDocument GetConfiguration(string fileName)
        {
            m_Document = XDocument.Load(fileName);
            return m_Document;
        }

        public XDocument SaveConfiguration(string fileName)
        {
            m_Document.Save(fileName);
            return m_Document;
        }
    }
}
