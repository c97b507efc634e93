/*
 * View contract that lists the current supported document types and accepts new ones.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.DocumentStore
{
    public interface ISupportedDocumentTypesMaintenanceUserControl
    {
        IList<string> GetSupportedDocumentTypes();
        void Add(string documentType);
    }
}
