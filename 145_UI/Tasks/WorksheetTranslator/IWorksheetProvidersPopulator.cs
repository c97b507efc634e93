using System.Collections.Generic;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    /// <summary>
    /// Service to configure the Io Container by adding the unity file configuration and updating the 
    /// Unity Worksheet translators.
    /// </summary>
    public interface IWorksheetProvidersPopulator
    {
        /// <summary>
        /// Configures the Io container by including the unity file configuration and updating the maping providers for the 
        /// Worksheet mapping.
        /// </summary>
        /// <param name="worksheetUnityFile">Worksheet Unity file.</param>
        /// <returns>List of error details.</returns>
        IList<ErrorDetail> ConfigureWorksheetTranslators(IFileWrapper worksheetUnityFile);
    }
}
