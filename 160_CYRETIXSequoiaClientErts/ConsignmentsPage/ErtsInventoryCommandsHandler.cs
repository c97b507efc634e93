/*
 * Turns a double-clicked selection in the consignment grid into an opened consignment. It takes
 * exactly one selected list row and reloads the matching ErtsInventory entity from the data source
 * by that row's primary key. It then publishes the entity on OpenErtsConsignmentEvent. The
 * constructor stores the three services before building the command, because CreateCommands reads
 * the factory. The page presenter also points its own double-click command at
 * DoubleClickCommandHandler.
 */
using CYRETIX.Sequoia.Client.Erts.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
	internal class QuanebexInventoryCommandsHandler
	{
		protected IEventAggregator EventAggregator { get; private set; }
		protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
		protected IPersistenceController PersistenceController { get; private set; }
		
		protected ICommand DoubleClickCommand { get; private set; }

		internal QuanebexInventoryCommandsHandler(IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory, IPersistenceController persistenceController)  
		{
            EventAggregator = eventAggregator;
			DelegateCommandFactory = delegateCommandFactory;
			PersistenceController = persistenceController;
            // This must follow the assignments above, since CreateCommands reads
            // DelegateCommandFactory.
            CreateCommands();
		}

        private void CreateCommands()
        {
            DoubleClickCommand = DelegateCommandFactory.CreateDelegateCommand<IEnumerable<ErtsInventoryListViewObject>>(DoubleClickCommandHandler,
                                                                                                                        "action://erts/ertsEditor/amendConsignment");
        }

		internal void DoubleClickCommandHandler(IEnumerable<ErtsInventoryListViewObject> ertsInventoryList)
		{
			// A null or empty selection publishes nothing.
			if (ertsInventoryList == null || !ertsInventoryList.Any()) return;
			var dataObject = GetErtsInventoryFromArgument(ertsInventoryList.ToList());
			// When no single entity came back, nothing is published and no consignment opens.
			if (dataObject.IsBusinessObjectNull()) return;
			EventAggregator.GetEvent<OpenErtsConsignmentEvent>().Publish(dataObject);
		}

		private ErtsInventory GetErtsInventoryFromArgument(List<ErtsInventoryListViewObject> ertsInventoryList)
		{
			ErtsInventoryListViewObject selectedRow = null;
			// Any count other than one leaves selectedRow null. For example, selecting two rows
			// opens nothing.
			if (ertsInventoryList != null && ertsInventoryList.Count() == 1)
			{
				selectedRow = ertsInventoryList[0];
			}
			//the selected error row will be null if a lookup hasnt aquired an id.
			if (selectedRow == null) return null;
			// DataSourceOnly sends the fetch to the data source rather than the local cache, so
			// the opened entity reflects stored data.
			var entityList = PersistenceController.FetchEntities<ErtsInventory>(new PrimaryKeyList(new PrimaryKey(typeof(ErtsInventory), selectedRow.PrimaryKey)), QueryStrategy.DataSourceOnly);
			// Zero matches, or more than one, yield null.
			return entityList.Count == 1 ? entityList[0] : null;
		}
	}
}
