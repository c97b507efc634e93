/*
 * Runs a split page of imported removal rows, with an entity grid in the top pane and a summary in
 * the bottom pane. Both panes share one live binding source, filled by a query built from the
 * navigation node's parameters. The list manager's success and failure events are marshalled to
 * the UI thread. There, a failure swaps an error panel with a Retry command in for the grid, and
 * the next success swaps the grid back. Context-menu commands open a row's header, queue
 * processing of eligible rows on a pool thread, toggle a row's hold flag, or publish an import
 * request. Initialise must follow construction to start binding.
 */
using CYRETIX.Common.Threading;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Constants;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public class ExternalRemovalDataMainPagePresenter : IExternalRemovalDataMainPagePresenter, INotifyWindowClosed
    {
        private readonly IExternalRemovalDataSummaryPresenter m_SummaryPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityGridPresenter<IExternalRemovalDataListItem> m_ListPresenter;
        private readonly IErrorView m_ErrorView;
        private readonly ILiveListBindingSourceManager<IExternalRemovalDataListItem, ExternalRemovalDataListItemViewObject> m_LiveListListManager;
        /// <summary>
        /// True while the error panel occupies the top pane. It stops further failures from
        /// queueing more error displays and tells the next successful update to restore the grid.
        /// </summary>
        private bool m_InError;
        private string m_NavigationParameter;
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;

        public ISplitViewControl<IExternalRemovalDataMainPagePresenter> View { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand OpenExternalRemovalDataCommand { get; private set; }
        public ICommand ProcessRemovalCommand { get; private set; }
        public ICommand ProcessAllRemovalsCommand { get; private set; }
        public ICommand HoldReleaseCommand { get; private set; }
        public ICommand ImportDataCommand { get; private set; }

        public ExternalRemovalDataMainPagePresenter(
            ISplitViewControl<IExternalRemovalDataMainPagePresenter> view,
            IExternalRemovalDataSummaryPresenter summaryPresenter,
            IMessageBoxService messageBoxService,
            ISequoiaEntityGridPresenter<IExternalRemovalDataListItem> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IErrorView errorView,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour<IExternalRemovalDataListItem, ExternalRemovalDataListItemViewObject> liveListBindingManagerBehaviour,
            IEventAggregator eventAggregator,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_SummaryPresenter = summaryPresenter;
            m_MessageBoxService = messageBoxService;
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Fetched once and shared by the hold toggle and the background processing calls.
            m_CustomsWarehousingServiceClient = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            // Commands must exist before AddContextMenuItemsToList at the end of the constructor
            // hands them to the grid; created any later, they would still be null there.
            CreateCommands(delegateCommandFactory);

            View = view;
            View.Presenter = this;
            View.Title = "Removal Data For Processing";
            View.Text = "Removal Data For Processing";

            // The top pane starts as the grid; DisplayError replaces it with the error view, and
            // DoOnListUpdatedSuccesfully puts it back.
            View.SetView1(m_ListPresenter.View);
            View.SetView2(m_SummaryPresenter.View);

            m_ListPresenter.BuildGrid("grid://externalRemovalDataListGridBuilder");

            // Handlers are attached here, before anything is bound, because binding only starts in
            // Initialise.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<IExternalRemovalDataListItem, ExternalRemovalDataListItemViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            // Grid and summary get the same binding source, so both show the same rows and both
            // react when it is reset.
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            m_SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        /// <summary>
        /// Must be called after construction. It sets the captions from the node and starts the
        /// live query, whose results arrive only through OnListListUpdatedSuccesfully or
        /// OnListListUpdateFailed.
        /// </summary>
        public void Initialise(INavigationFolderNode targetNode)
        {
            //Ftps collapses the grid immediately before the binding thread even comes back. It jarrs.
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;

            m_NavigationParameter = targetNode.Parameters;

            // The delegate tells the manager which list call to run, passing the query and the
            // manager's polling flag through unchanged.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                (listSource, query, isPollingQuery) => listSource.GetExternalRemovalDataList(query, isPollingQuery));
        }

        private void AddContextMenuItemsToList()
        {
			// The numbers 10 to 50 order the menu entries; the open command is also reused for
			// double-click below.
			m_ListPresenter.AddContextMenuItem(Resources.ContextMenuOpenRemovalCaption, null, 10, OpenExternalRemovalDataCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuProcessRemovalCaption, null, 20, ProcessRemovalCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuProcessAllRemovalsCaption, null, 30, ProcessAllRemovalsCommand);
			m_ListPresenter.AddContextMenuItem(Resources.ContextMenuHoldReleaseCaption, null, 40, HoldReleaseCommand);
            m_ListPresenter.AddContextMenuItem(Resources.ContextMenuImportDataFromFileCaption, null, 50, ImportDataCommand);

            m_ListPresenter.DoubleClickCommand = OpenExternalRemovalDataCommand;
        }

        /// <summary>
        /// The view work is marshalled through SafeInvokeAsync. m_InError is set before
        /// marshalling, so a second failure that arrives before the UI has shown the first one
        /// returns early instead of queueing another error panel.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }

            m_InError = true;
            View.SafeInvokeAsync(x =>
            {
                DisplayError(ex);
            });
        }

        /// <summary>
        /// Runs on the UI thread. It fills the error view with the exception message, fixed
        /// activity text, the error code and the Retry command, then puts that view in the top pane
        /// in place of the grid.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Removal Data For Processing Main Page";
            m_ErrorView.ErrorCode = "780008";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1(m_ErrorView);
        }

        private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
        {
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Restores the grid only when the error panel is showing, then clears the busy state set
        /// in Initialise. On ordinary repeat updates, both steps do nothing.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            if (m_InError)
            {
                View.SetView1(m_ListPresenter.View);
                m_InError = false;
            }

            if (m_ListPresenter.IsBusy)
            {
                m_ListPresenter.IsBusy = false;
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Only the two process commands pass ActionCommandNames.RemoveStockRecord to the
            // factory; the others are created with the handler alone.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

			OpenExternalRemovalDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenExternalRemovalDataCommandHandler);
            ProcessRemovalCommand = delegateCommandFactory.CreateDelegateCommand<object>(ProcessRemovalCommandHandler, ActionCommandNames.RemoveStockRecord);
            ProcessAllRemovalsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ProcessAllRemovalsCommandHandler, ActionCommandNames.RemoveStockRecord);
			HoldReleaseCommand = delegateCommandFactory.CreateDelegateCommand<object>(HoldReleaseCommandHandler);
			ImportDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(ImportDataCommandHandler);
        }

		private void ImportDataCommandHandler(object obj)
        {
            // Publishes with a null payload; the subscriber to this event performs the import, not
            // this page.
            m_EventAggregator.GetEvent<ImportRemovalDataFromFileEvent>().Publish(null);
        }

        private void RetryCommandHandler(object obj)
        {
            // Reruns the live query; if it succeeds, DoOnListUpdatedSuccesfully swaps the grid
            // back in.
            m_LiveListListManager.Refresh();
        }

		/// <summary>
		/// Acts on exactly one selected row. Zero rows or several rows give an alert whose text
		/// depends on the case; for example, two selected rows give "Please select only 1 row."
		/// </summary>
		private void HoldReleaseCommandHandler(object obj)
		{
			var importedRemovalRowsEntityView = m_ListPresenter.SelectedRows;
		    if (importedRemovalRowsEntityView.Count != 1)
			{
				bool isProcessingMultiple = importedRemovalRowsEntityView.Count > 1;
				m_MessageBoxService.Alert(
					"Hold/Release Hold",
					string.Format("{0}", isProcessingMultiple ? "Please select only 1 row." : "Please select at least 1 row."),
                    string.Format("{0}", isProcessingMultiple ? "Hold/Release Hold can only be performed on a single row." : "At least 1 row must be selected to Hold/Release Hold."));
				return;
			}

			IExternalRemovalDataListItem selectedRow = importedRemovalRowsEntityView[0];
			// Rows in any of these three states are refused. The alert text treats the first GUID
			// as the deleted state and the other two as already processed.
			if (selectedRow.StateID == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857") ||
				selectedRow.StateID == Guid.Parse("2FD5A1A3-5AFE-4088-B33C-959F283E98E3") ||
				selectedRow.StateID == Guid.Parse("9EA69E48-325F-4736-9EC7-207A72474FA5"))
			{
				m_MessageBoxService.Alert(
					"Hold/Release Hold",
					string.Format("{0}", selectedRow.StateID == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857") ? "This row has been marked as deleted." : "This row has already been processed"),
					string.Format("{0}", selectedRow.StateID == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857") ? "You cannot Hold/Release Hold a row which has been deleted." : "You cannot Hold/Release Hold a row which has already been processed"));
				return;
			}

            try
            {
                // The flag is captured before the call so that, if a background list refresh
                // updates the row during the call, the check below can detect it and skip the
                // local flip.
                var previousStatus = selectedRow.IsOnHold;
                m_CustomsWarehousingServiceClient.ToggleImportedRemovalRowHoldStatus(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IExternalRemovalRow>(selectedRow.ExternalRemovalDataRowID));

                //This method above will throw an error if the row is already processed. DevForce refreshes the list behind the scenes.
                //By the time we get here, DevForce would have refreshed the list in the background and this would be true.
                if (selectedRow.IsOnHold != previousStatus)
                    return;

                // Reached only when the flag still holds its old value. Flipping it locally and
                // resetting the shared source lets the grid and summary show the change without
                // waiting for a poll.
                selectedRow.IsOnHold = !previousStatus;
                
                // If the manager's source is not a BindingSource, the cast gives null and the
                // reset is skipped. The false argument tells bound controls that only item values
                // changed, not the list's schema.
                var bindingSource = m_LiveListListManager.BindingSource as BindingSource;
                bindingSource?.ResetBindings(false);
            }
            catch(FaultException<ImportedRemovalRowHasAlreadyBeenProcessedFault>)
            {
                // The service reports an already processed row as this typed fault, and it is
                // shown with the same text as the state check above. Other exceptions are not
                // caught here.
                m_MessageBoxService.Alert(
                    "Hold/Release Hold",
                    "This row has already been processed",
                    "You cannot Hold/Release Hold a row which has already been processed");
            }
		}

	    private void ProcessRemovalCommandHandler(object obj)
		{
            var importedRemovalRowsEntityView = m_ListPresenter.SelectedRows;
			if (importedRemovalRowsEntityView.Count == 0)
			{
				m_MessageBoxService.Alert(
					"Process removals",
					"Please select at least 1 row.",
					"At least 1 row must be selected to Process removals.");
				return;
			}

            // Keeps rows that are not on hold and are in one of two states, which the alert below
            // names Created and Processed with Errors. For example, selecting three rows, one on
            // hold and one in another state, sends one identifier.
            var identifiers = importedRemovalRowsEntityView
                .Where(x => !x.IsOnHold)
                .Where(x => x.StateID == Guid.Parse("27DBF2EF-5C8C-4760-A41D-483E11A7D0F9") || x.StateID == Guid.Parse("256F4718-488E-437E-A80F-C0D2CF02384D"))
                .Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IExternalRemovalRow>(x.ExternalRemovalDataRowID)).ToList<IEntityIdentifier>();

            if (!identifiers.Any())
            {
                m_MessageBoxService.Alert(
                        "Process removals",
                        "No rows were processed.",
                        "None of the selected rows were in a Created state or Processed with Errors state.");
                return;
            }

			// Returns at once. The service call is queued on a pool thread, and this handler
			// neither waits for nor inspects its outcome.
			ProcessImportedRemovalRowsAsync(identifiers);
		}

        /// <summary>
        /// Does nothing with no selection and alerts when more than one row is selected. Otherwise
        /// it publishes an identifier built from the row's header ID.
        /// </summary>
        private void OpenExternalRemovalDataCommandHandler(object obj)
        {
            var externalRemovalData = m_ListPresenter.SelectedRows;
			if (!externalRemovalData.Any())
	            return;

            if (externalRemovalData.Count > 1)
            {
                m_MessageBoxService.Alert("Open", Resources.CannotOpenMultipleRecordsMessage,Resources.CannotOpenMultipleRecordsExplanation);
                return;
            }

            m_EventAggregator.GetEvent<OpenExternalRemovalHeaderEvent>().Publish(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IExternalRemovalHeader>(
                    externalRemovalData[0].ExternalRemovalDataHeaderID));
        }
        
        /// <summary>
        /// Reads every row of the grid's data source rather than the selection. It then applies the
        /// same hold and state filter as ProcessRemovalCommandHandler and alerts on an empty list
        /// or an empty result.
        /// </summary>
        private void ProcessAllRemovalsCommandHandler(object obj)
        {
			var selectedRows = m_ListPresenter.DataSource;
		    if (selectedRows == null || selectedRows.Count == 0)
		    {
			    m_MessageBoxService.Alert(
				    "Process all removals",
				    "No rows available for processing.",
				    "List must contain at least 1 row to Process all removals.");
			    return;
		    }

            var identifiers = selectedRows
                .Cast<ExternalRemovalDataListItemViewObject>()
                .Where(x => !x.IsOnHold)
                .Where(x => x.StateID == Guid.Parse("27DBF2EF-5C8C-4760-A41D-483E11A7D0F9") || x.StateID == Guid.Parse("256F4718-488E-437E-A80F-C0D2CF02384D"))
                .Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IExternalRemovalRow>(x.ExternalRemovalDataRowID)).ToList<IEntityIdentifier>();

            if (!identifiers.Any())
            {
                m_MessageBoxService.Alert(
                        "Process all removals",
                        "No rows were processed.",
                        "None of the rows were in a Created state or Processed with Errors state.");
                return;
            }

			ProcessImportedRemovalRowsAsync(identifiers);
		}

		private void ProcessImportedRemovalRowsAsync(System.Collections.Generic.IList<IEntityIdentifier> rowsToImport)
		{
			// A new ThreadPoolWrapper is created for each call, and the identifier list is
			// captured by the queued lambda.
			var threadPool = new ThreadPoolWrapper();
            threadPool.QueueUserWorkItem(x => m_CustomsWarehousingServiceClient.ProcessImportedRemovalRows(rowsToImport));
		}

	    /// <summary>
	    /// Called when the hosting window closes. Both child presenters are told; the summary
	    /// presenter uses this to save its height.
	    /// </summary>
	    public void HostClosed()
	    {
		    m_ListPresenter?.HostClosed();
            m_SummaryPresenter?.HostClosed();
	    }
    }
}
