using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    public interface IExportCustomsActionPresenter
    {
        /// <summary>
        /// Command that links to a new ECS job
        /// </summary>
        ICommand NewDeclarationCommand { get; }
        /// <summary>
        /// Command that links to an existing ECS job
        /// </summary>
        ICommand LinkToExistingDeclarationCommand { get; }
        /// <summary>
        /// Command that leaves to Remove Declaration Task
        /// </summary>
        ICommand RemoveTaskCommand { get; }
        /// <summary>
        /// Command to open declaration / deliver cargo
        /// </summary>
        ICommand OpenDeclarationCommand { get; set; }
        /// <summary>
        /// Command to delete the current declaration
        /// </summary>
        ICommand DeleteDeclarationCommand { get; set; }
        /// <summary>
        /// JobHeader of the Presenter
        /// </summary>
        JobHeader JobHeader { get; }
        ICommand LinkToDepCommand { get; }

        ICommand ShowDeclarationMessagesCommand {get;}

        ICommand ShowDeclarationStateCommand { get; }

        ICommand FileUploadCommand { get; }
        ICommand ViewCdsDataForOfflineExportDeclarationCommand { get; }
        ICommand OpenIcs2DeclarationCommand { get; }
        ICommand CreateNewIcsDeclarationCommand { get;}
        ICommand CreateNewIcsDeclarationTemplateCommand { get; }
    }
}
