/*
 * Turns a double-click on the agent inventory grid into a ViewAgentConsignmentEvent. The selection
 * is reduced to a single row, and that row's primary key is used to fetch the matching
 * AgentInventory entity through the shared persistence controller. The entity is then published on
 * the event aggregator. The constructor stores its dependencies before CreateCommands runs,
 * because building the command needs the factory.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    internal class AgentInventoryCommandsHandler
    {
        protected ICommand DoubleClickCommand { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }

        internal AgentInventoryCommandsHandler(IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory,
                                               IPersistenceController persistenceController)
        {
            EventAggregator = eventAggregator;
            DelegateCommandFactory = delegateCommandFactory;
            PersistenceController = persistenceController;
            CreateCommands();
        }

        private void CreateCommands()
        {
            // Wraps DoubleClickCommandHandler in a command typed to the grid's selected rows, and
            // passes the action identifier to the factory alongside it.
            DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<List<AgentInventoryListViewObject>>(DoubleClickCommandHandler,
                                                                                                                   "action://imports/ccsukModule/openConsignment");
        }

        internal void DoubleClickCommandHandler(List<AgentInventoryListViewObject> agentInventoryList)
        {
            var agent = GetAgentInventoryFromArgument(agentInventoryList);
            // A null result, from no single row being selected or no entity being found, ends the
            // handler without publishing anything.
            if (agent.IsBusinessObjectNull())
                return;

            EventAggregator.GetEvent<ViewAgentConsignmentEvent>().Publish(agent);
        }

        private AgentInventory GetAgentInventoryFromArgument(List<AgentInventoryListViewObject> agentInventoryList)
        {
            AgentInventoryListViewObject data = null;
            // Only a selection of exactly one row is used. Null, empty and multi-row selections
            // all give null, so a double-click with several rows selected opens nothing.
            if (agentInventoryList != null && agentInventoryList.Count == 1)
            {
                data = agentInventoryList[0];
            }
            if (data == null)
            {
                return null;
            }

            // A primary-key fetch built from the view object's PrimaryKey, which always equals its
            // AgentInventoryID.
            var agentInventoryQuery = PersistenceController.FetchEntities<AgentInventory>(new PrimaryKeyList(new[]{
                        new PrimaryKey(typeof(AgentInventory), data.PrimaryKey)
                    }));

            // Any other match count, including zero, gives null.
            if (agentInventoryQuery.Count == 1)
                return agentInventoryQuery[0];
            else return null;
        }
    }
}
