using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    /// <summary>
    /// Functionality for the Import Custom Action view's job-specific presenter
    /// </summary>
    public interface IImportCustomsActionPresenter
    {        
        /// <summary>
        /// Command that links to a new ICS job
        /// </summary>
        ICommand NewDeclarationCommand { get; }

        /// <summary>
        /// Command that links to an existing ICS job
        /// </summary>
        ICommand LinkToExistingDeclarationCommand { get; }

        /// <summary>
        /// Command for removing inter-airport allocations
        /// </summary>
        ICommand InterAirportRemovalCommand { get; }

        /// <summary>
        /// Command for removing transhipment allocations
        /// </summary>
        ICommand TranshipmentRemovalCommand { get; }

        /// <summary>
        /// Command that leaves to Remove Declaration Task
        /// </summary>
        ICommand RemoveTaskCommand { get; }

        ICommand DisplayRevenueDetailsCommand { get; }
        /// <summary>
        /// Command to open declaration / deliver cargo
        /// </summary>
        ICommand OpenDeclarationCommand { get; set; }

        /// <summary>
        /// Command to delete the current declaration
        /// </summary>
        ICommand DeleteDeclarationCommand { get; set; }

        /// <summary>
        /// Command to set Arrival declaration as cleared
        /// </summary>
        ICommand SetAsClearedCommand { get; }

        /// <summary>
        /// Command to show declaration state messages
        /// </summary>
        ICommand ShowDeclarationStateCommand { get; set; }

        /// <summary>
        /// JobHeader this presenter is handling
        /// </summary>
        JobHeader JobHeader { get; }

        /// <summary>
        /// Command to show declaration messages
        /// </summary>
        ICommand ShowDeclarationMessagesCommand { get; set; }

        /// <summary>
        /// Command to show Documents upload view
        /// </summary>
        ICommand ShowCdsDeclarationDocumentsUploadCommand { get; set; }

        /// <summary>
        /// Command to show Arrive Found Cargo view
        /// </summary>
        ICommand ShowArriveNonInventoryLinkedDeclarationCommand { get; set; }

        /// <summary>
        /// Command to show linked ENS
        /// </summary>
        ICommand ShowEnsDeclarationCommand { get; set; }
    }
}
