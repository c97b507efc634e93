using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Supported documents data provider interface.
    /// </summary>
    public interface ISupportedDocumentsDataProvider
    {
        /// <summary>
        /// Get all the supported File Types.
        /// </summary>
        /// <returns>String list of supported file types.</returns>
        IList<string> GetSupportedFileTypes();

        /// <summary>
        /// Save supported file types.
        /// </summary>
        /// <param name="fileTypes">fileType to save.</param>
        void SaveSupportedFileTypes(IList<string> fileTypes);
    }
}
