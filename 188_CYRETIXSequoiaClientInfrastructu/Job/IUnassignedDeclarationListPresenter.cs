using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    /// <summary>
    /// Presenter handling a list of unassigned declarations
    /// </summary>
    public interface IUnassignedDeclarationListPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// View for this presenter
        /// </summary>
        object View { get; }
        /// <summary>
        /// Initialises the presenter
        /// </summary>
        void Initialise(IEnumerable<Badge> badges, JobType jobType, bool excludeDeclarationsLinkedToAgentInventory);
        /// <summary>
        /// Accept Command
        /// </summary>
        ICommand AcceptCommand { get; set; }
        /// <summary>
        /// Returns selected row in the grid, for dialog services to work with...
        /// </summary>
        /// <returns></returns>
        object GetSelectedRow();
        IPersistenceController PersistenceController { get; set; }
    }
}
