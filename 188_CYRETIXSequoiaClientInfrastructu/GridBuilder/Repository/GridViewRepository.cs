/*
 * Holds one repository handler for a grid cell and asks it for the editor item on demand. The
 * constructor creates a fresh persistence controller, and GetRepository passes it with the lookup
 * dialog service into the handler. SetRepository must be called first, or GetRepository returns
 * null. Dispose disposes the handler and drops all references.
 */
using DevExpress.XtraEditors.Repository;
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    /// <summary>
    /// Creates a grid view repository based on the repository handler.
    /// </summary>
    /// <remarks>
    /// The repository contains the editor and behavior details for a 
    /// particular cell in the grid.
    /// </remarks>
    public class GridViewRepository : IGridViewRepository, IDisposable
    {
        #region Public Properties
        /// <summary>
        /// Set by SetRepository; it stays null until then.
        /// </summary>
        public IGetRepository Repository { get; private set; }
        #endregion

        #region Protected Properties
        protected ILookupDialogService DialogService { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        #endregion

        #region Constructors
        public GridViewRepository(IPersistenceControllerService controllerService, ILookupDialogService dialogService)
        {
            DialogService = dialogService;

            // Each instance gets its own persistence controller here instead of sharing the one
            // from the service.
            PersistenceController = controllerService.CreatePersistenceController();
        }
        #endregion

        #region Public Functions
        public void SetRepository(IGetRepository repositoryHandler)
        {
            Repository = repositoryHandler;
        }

        /// <summary>
        /// Each call asks the handler again, passing this instance's controller and dialog service.
        /// </summary>
        public RepositoryItem GetRepository()
        {
            return Repository != null
                ? Repository.GetRepository(PersistenceController, DialogService)
                : null;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// After Dispose, GetRepository returns null because Repository is cleared. The controller
        /// is only dereferenced here, not disposed.
        /// </summary>
        public void Dispose()
        {
            DialogService = null;

            PersistenceController = null;

            if ( Repository != null )
            {
                // The handler is disposed before the reference is cleared, so a second Dispose
                // call skips this block.
                Repository.Dispose();

                Repository = null;
            }
        }

        #endregion
    }
}
