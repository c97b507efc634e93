/*
 * Deletes one agent inventory record after the user confirms. The record passed in is imported
 * into a persistence controller that the constructor creates once. It is then fetched back from
 * that controller's cache by primary key, so the prompt, event and delete all act on the instance
 * the controller holds. On confirmation a deletion event is published, the row is marked deleted
 * and the changes are saved.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.Controllers
{
    public class DeleteAgentInventoryController : IDeleteAgentInventoryController
    {
        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IPersistenceController PersistenceController { get; set; }

        public DeleteAgentInventoryController(IMessageBoxService messageBoxService, CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator)
        {
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            PersistenceControllerService = persistenceControllerService;
            // Each instance of this class owns one persistence controller, so every import, fetch
            // and save made by DeleteAgentInventory goes through the same cache.
            PersistenceController = PersistenceControllerService.CreatePersistenceController();
        }

        public void DeleteAgentInventory(AgentInventory agentInventory)
        {
            var records = new[] { agentInventory };
            PersistenceController.ImportEntities(records);
            var key = new PrimaryKeyList { new PrimaryKey(typeof(AgentInventory), agentInventory.AgentInventoryID) };
            
            // The fetch uses CacheOnly, so it depends on the import just above having put the
            // record in this controller's cache. Taking index 0 assumes that exactly one match
            // came back.
            var entitiesRetrieved = FetchTheEntities(key);
            var dataRowToDelete = entitiesRetrieved[0];

            // Answering No leaves the record untouched: no event is published and nothing is
            // saved.
            if (MessageBoxService.PromptDelete(string.Format(Resources.DeleteConsignmentPrompt, dataRowToDelete.AirWaybillMasterFull)) == PromptDeleteResult.No)
                return;

            // The event is published before Delete and SaveChanges, so subscribers receive the row
            // while it is still undeleted.
            EventAggregator.GetEvent<ObjectDeletedEvent<AgentInventory>>().Publish(dataRowToDelete);
            dataRowToDelete.Delete();
            PersistenceController.SaveChanges();
        }

        private IList<AgentInventory> FetchTheEntities(PrimaryKeyList keyList)
        {
            return PersistenceController.FetchEntities<AgentInventory>(keyList, QueryStrategy.CacheOnly);
        }
    }
}
