using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    /// <summary>
    /// Worksheet Translator Configuration
    /// </summary>
    public interface IWorksheetTranslatorConfiguration
    {
        /// <summary>
        /// Gets the Config file content.
        /// </summary>
        /// <param name="fileName">Config file Name</param>
        /// <returns>Content in Xdocument format.</returns>
        XDocument GetConfiguration(string fileName);

        /// <summary>
        /// Saves the file.
        /// </summary>
        /// <param name="fileName">File Name used to get the Xdocument</param>
        /// <returns>Xdocument</returns>
        XDocument SaveConfiguration(string fileName);
    }
}
