/*
 * Opens an inter-airport or transhipment removal form for an agent inventory record. DoRemoval
 * first loads the record into this controller's own persistence cache and then branches. If the
 * declaration has no removal, the record is validated and either the requested form opens or the
 * validation errors are listed. If a removal exists, the form opens only when the declaration type
 * matches the requested removal type; otherwise an alert suggests the other type. Forms are
 * resolved from the Unity container, added to the child forms region and then given the record.
 */
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.Controllers
{
    public class RemovalController : IRemovalController
    {
        protected IUnityContainer Container { get; set; }

        protected IRegionManager RegionManager { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        public RemovalController(
            IUnityContainer unityContainer, 
            IRegionManager regionManager, 
            IMessageBoxService messageBoxService, 
            IPersistenceControllerService persistenceControllerService)
        {
            Container = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            // One persistence controller is created per instance and shared by every DoRemoval
            // call on it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        public void DoRemoval(RemovalType typeToCreate, AgentInventory agentInventoryRecord)
        {
            var inventory = ImportRecord(agentInventoryRecord);
            // Whether a removal already exists chooses between the create path, which runs
            // validation, and the show path, which checks that the declaration type matches.
            if (inventory.Declaration.Removal.IsBusinessObjectNull())
            {
                CheckAndCreateNewRemoval(typeToCreate, inventory);
                return;
            }

            ShowExistingRemoval(typeToCreate, inventory);
        }

        private AgentInventory ImportRecord(AgentInventory inventory)
        {
            var records = new[] { inventory };
            PersistenceController.ImportEntities(records);
            var key = new PrimaryKeyList { new PrimaryKey(typeof(AgentInventory), inventory.AgentInventoryID) };
            // CacheOnly relies on the import just above. The first result is used, so later steps
            // work on the instance held by this controller rather than on the caller's object.
            return FetchTheEntities(key)[0];
        }

        private IList<AgentInventory> FetchTheEntities(PrimaryKeyList keyList)
        {
            return PersistenceController.FetchEntities<AgentInventory>(keyList, QueryStrategy.CacheOnly);
        }

        private void CheckAndCreateNewRemoval(RemovalType typeToCreate, AgentInventory agentInventoryRecord)
        {
            var result = agentInventoryRecord.CanCreateRemoval();
            // An empty list of failed validations means the removal may be created. Any failure
            // blocks it and is shown to the user instead.
            if (result.Count == 0)
            {
                CreateNewRemovalRecord(typeToCreate, agentInventoryRecord);
                return;
            }

            DisplayValidationMessage(typeToCreate, result);
        }

        private void ShowExistingRemoval(RemovalType requestedRemovalType, AgentInventory agentInventoryRecord)
        {
            var inventoryType = agentInventoryRecord.Declaration.DeclarationType;
            // The declaration type and the requested type must both agree. For example, a TSR
            // declaration with an Iar request matches neither branch and ends in the wrong-type
            // alert.
            if (inventoryType == DeclarationTypeDataRow.IAR(agentInventoryRecord.PersistenceManager) && requestedRemovalType == RemovalType.Iar)
            {
                ShowInterAirportRemoval(agentInventoryRecord);
                return;
            }

            if (inventoryType == DeclarationTypeDataRow.TSR(agentInventoryRecord.PersistenceManager) && requestedRemovalType == RemovalType.Tsr)
            {
                ShowTranshipmentRemoval(agentInventoryRecord);
                return;
            }

            WrongRemovalTypeRequested(requestedRemovalType);
        }

        private void WrongRemovalTypeRequested(RemovalType requestedRemovalType)
        {
            // Only two types are handled here. An Iar request suggests Tsr, and any other request
            // suggests Iar; for example, a Tsr request yields "TSR" and "IAR" in the uppercased
            // message.
            var correctedType = requestedRemovalType == RemovalType.Iar ? RemovalType.Tsr : RemovalType.Iar;
            var message = string.Format(Resources.WrongRemovalTypeText, requestedRemovalType.ToString().ToUpper(), correctedType.ToString().ToUpper());
            MessageBoxService.Alert(Resources.WrongRemovalTypeCaption, Resources.WrongRemovalTypeMessage, message);
        }

        private void CreateNewRemovalRecord(RemovalType removalType, AgentInventory agentInventoryRecord)
        {
            // Any type other than Iar opens the transhipment form.
            if (removalType == RemovalType.Iar)
            {
                ShowInterAirportRemoval(agentInventoryRecord);
                return;
            }

            ShowTranshipmentRemoval(agentInventoryRecord);
        }

        private void ShowInterAirportRemoval(AgentInventory agentInventoryRecord)
        {
            var iarPresenter = Container.Resolve<IInterAirportRemovalPresenter>();
            // Both show methods follow the same order: resolve a presenter, place its view in the
            // child forms region, then pass it the record.
            RegionManager.Regions["region://childForms"].Add(iarPresenter.View);
            iarPresenter.Remove(agentInventoryRecord);
        }

        private void ShowTranshipmentRemoval(AgentInventory agentInventoryRecord)
        {
            var tsrPresenter = Container.Resolve<ITranshipmentRemovalPresenter>();
            RegionManager.Regions["region://childForms"].Add(tsrPresenter.View);
            tsrPresenter.Remove(agentInventoryRecord);
        }

        private void DisplayValidationMessage(RemovalType removalType, IEnumerable<IFailedValidationResult> results)
        {
            // Each failed validation's message goes on its own line, so the alert body lists the
            // failures in order. The dialog title follows the requested removal type.
            var sb = new StringBuilder();
            foreach (var result in results)
            {
                sb.Append(result.ErrorMessage);
                sb.Append(System.Environment.NewLine);
            }

            var windowTitle = removalType == RemovalType.Iar ? Resources.InterAirportRemovalDialogCaption : Resources.TranshipmentRemovalDialogCaption;
            MessageBoxService.Alert(windowTitle, Resources.RemovalConnotBeCreatedMessage, sb.ToString());
        }
    }
}
