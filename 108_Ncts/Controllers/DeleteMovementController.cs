/*
 * Deletes an NCTS movement after validation and user confirmation, working in a persistence
 * controller created for that call. The public DeleteMovement creates the controller and gets the
 * controller's own copy of the movement through ImportMovement. It then runs the checks, marks the
 * movement deleted inside a checkpoint and saves. A failed save rolls the checkpoint back, while a
 * successful save publishes ObjectDeletedEvent. The controller is disposed once the delete attempt
 * returns.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.Controllers
{
    public class DeleteMovementController : IDeleteMovementController
    {
        protected IUnityContainer UnityContainer { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IDeleteDialogService DeleteDialogService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        public DeleteMovementController(IUnityContainer unityContainer,
            IMessageBoxService messageBoxService,
            IDeleteDialogService deleteDialogService,
            IEventAggregator eventAggregator)
        {
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            DeleteDialogService = deleteDialogService;
            EventAggregator = eventAggregator;
        }

        public void DeleteMovement(NctsMovement movement)
        {
            var controller = UnityContainer.Resolve<IPersistenceControllerService>().CreatePersistenceController();
            // From here on the work uses the instance returned for this controller, not the
            // caller's movement.
            var movementForDeletion = ImportMovement(movement, controller);

            DeleteMovement(movementForDeletion, controller);
            ((System.IDisposable)controller).Dispose();
        }

        private void DeleteMovement(NctsMovement movement, IPersistenceController persistenceController)
        {
            // Returning here leaves the controller untouched, because no checkpoint has been
            // started yet.
            if (!CheckMovementCanBeDeleted(movement))
            {
                return;
            }

            // The checkpoint must come before Delete so that RollbackCheckpoint can undo the
            // deletion mark when SaveChanges returns false.
            persistenceController.BeginCheckpoint();
            movement.Delete();

            if (!persistenceController.SaveChanges())
            {
                persistenceController.RollbackCheckpoint();
                return;
            }

            // Listeners are told only after the save succeeds, so they never see a deletion that
            // was rolled back.
            EventAggregator.GetEvent<ObjectDeletedEvent<NctsMovement>>().Publish(movement);
        }

        private bool CheckMovementCanBeDeleted(NctsMovement movement)
        {
            var movementValidationResults = movement.CanDeleteMovement();
            // A false result means the validation results block deletion, and the user is never
            // asked to confirm.
            if (!DeleteDialogService.CheckAndNotify(movementValidationResults))
            {
                return false;
            }

            // The prompt names the movement by its trimmed LocalReference, so "ABC  " shows as
            // "movement ABC". Any result other than Delete counts as a cancel.
            return MessageBoxService.PromptDelete(string.Format("movement {0}", movement.LocalReference.Trim()))
                       == PromptDeleteResult.Delete;
        }

        private NctsMovement ImportMovement(NctsMovement movement, IPersistenceController persistenceController)
        {
            if (movement.RowState == System.Data.DataRowState.Added)
            {
                // We always need to import the movement from the querycache before deleting
                // however, if the movement is added there is no need to do this as it will not
                // be in there yet!
                return movement;
            }

            // Importing and then fetching by primary key with DataSourceOnly gives the controller
            // an instance reloaded from the data source; [0] takes the single row for that key.
            persistenceController.ImportEntities(new List<Entity>() { movement });
            return persistenceController.FetchEntities<NctsMovement>(
                    new PrimaryKeyList(new List<PrimaryKey> { movement.PrimaryKey }),
                        QueryStrategy.DataSourceOnly)[0];
        }
    }
}
