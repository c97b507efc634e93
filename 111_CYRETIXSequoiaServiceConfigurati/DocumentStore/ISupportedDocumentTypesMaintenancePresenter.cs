/*
 * Presenter contract that adds adding a document type to the hosted-presenter members.
 */
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.DocumentStore
{
    public interface ISupportedFileTypesMaintenancePresenter : IMmcHostedPresenter
    {
        void Add(string documentType);
    }
}
