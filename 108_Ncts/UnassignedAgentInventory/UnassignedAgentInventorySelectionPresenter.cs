/*
 * Shows a modal dialog that lists agent inventory records the NCTS service reports as unassigned,
 * lets the user tick rows, and returns the matching AgentInventory entities.
 * GetInventoriesToAssociate builds the grid with an empty source, marks it busy, starts a
 * background fetch and then waits on the modal dialog. When the fetch completes, the grid gets the
 * rows sorted newest first; on error, an error view replaces the grid and its retry command
 * fetches again. The accept handler turns ticked rows into entities using the persistence
 * controller stored before the dialog opened. A result other than Ok yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory
{
    public class UnassignedAgentInventorySelectionPresenter : IUnassignedAgentInventorySelectionPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IUnassignedAgentInventorySelectionView m_View;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ISequoiaEntityGridPresenter<UnassignedAgentInventoryViewObject> m_ListPresenter;
        private readonly INctsServiceClient m_NctsServiceClient;
        /// <summary>
        /// Stays null until a fetch succeeds; the accept handler treats null as having no data to
        /// choose from.
        /// </summary>
        private List<UnassignedAgentInventoryViewObject> m_ViewObjects;
        /// <summary>
        /// Refilled by the accept handler on each accept and handed back to the caller only when
        /// the dialog result is Ok.
        /// </summary>
        private readonly List<AgentInventory> m_SelectedInventoryRecords = new List<AgentInventory>();
        private IPersistenceController m_PersistenceController;
        private IBackgroundWorker m_BackgroundWorker;

        /// <summary>
        /// Commands are created before SetPresenter because the view binds AcceptChangesCommand to
        /// its OK button inside SetPresenter.
        /// </summary>
        public UnassignedAgentInventorySelectionPresenter(
            IUnityContainer unityContainer,
            IUnassignedAgentInventorySelectionView view,
            IRegionManager regionManager,
            IDelegateCommandFactory delegateCommandFactory,
            IServiceClientFactory serviceClientFactory,
            IModalDialogService modalDialogService,
            ISequoiaEntityGridPresenter<UnassignedAgentInventoryViewObject> listPresenter)
        {
            RegionManager = regionManager;
            m_UnityContainer = unityContainer;
            m_View = view;
            m_ModalDialogService = modalDialogService;
            m_ListPresenter = listPresenter;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }

        public object View => m_View;
        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// AcceptCommand and CancelCommand are not assigned in this class; the accept handler
        /// invokes one of them after deciding the outcome.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; private set; }
        private ICommand RetryCommand { get; set; }
        private ICommand GridKeyPressCommand { get; set; }

        /// <summary>
        /// Stores the persistence controller first because the accept handler needs it to load the
        /// entities for the ticked rows.
        /// </summary>
        public IList<AgentInventory> GetInventoriesToAssociate(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
            m_ListPresenter.BuildGrid(GridBuilderNames.NctsUnassignedAgentInventoryGridBuilderName);

            //Set an empty List<T> object to start with
            m_ListPresenter.DataSource = new BindingSource { DataSource = new List<UnassignedAgentInventoryViewObject>() };
            m_ListPresenter.HandleKeyPressCommand = GridKeyPressCommand;
            // Remains busy until the completion handler swaps in the fetched rows.
            m_ListPresenter.IsBusy = true;
            m_View.HostView(m_ListPresenter.View);
            FetchDataAsync();

            // Cancelling discards any selection and returns a new empty list rather than null.
            if (m_ModalDialogService.ShowDialog(this, out _) != MessageDialogResult.Ok)
            {
                return new List<AgentInventory>();
            }
            return m_SelectedInventoryRecords;
        }

        public void HostClosed()
        {
            m_ListPresenter?.HostClosed();
        }

        private void FetchDataAsync()
        {
            // The DoWork overload calls the service off the UI thread, and
            // FetchDataCompleteHandler receives its result or exception.
            m_BackgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(FetchDataAsync, FetchDataCompleteHandler);
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.RunWorkerAsync();
            m_BackgroundWorker = null;
        }

        private void FetchDataAsync(object obj, DoWorkEventArgs e)
        {
            // A thrown exception reaches the completion handler as e.Error instead of escaping
            // here.
            e.Result = m_NctsServiceClient.GetUnassignedAgentInventories();
        }

        private void FetchDataCompleteHandler(object obj, RunWorkerCompletedEventArgs e)
        {
            // On cancellation the grid keeps its current data and busy state.
            if (e.Cancelled)
            {
                return;
            }

            // m_ViewObjects keeps its previous value, so if no fetch has succeeded yet, accept
            // still cancels.
            if (e.Error != null)
            {
                ShowError(e.Error);
                return;
            }

            // The cast expects the service to return IList<IUnassignedAgentInventorySummary>. Rows
            // are ordered by CreatedOn descending, so a record created at 10:00 appears above one
            // created at 09:00.
            m_ViewObjects = ((IList<IUnassignedAgentInventorySummary>)e.Result).Select(domainObject => new UnassignedAgentInventoryViewObject(domainObject))
                .OrderByDescending(viewObject => viewObject.CreatedOn).ToList();

            //Reset Grid Datasource
            m_ListPresenter.DataSource = new BindingSource { DataSource = m_ViewObjects };
            m_ListPresenter.IsBusy = false;
        }

        /// <summary>
        /// Replaces the grid in the host panel with an error view; its retry command puts the grid
        /// back and fetches again.
        /// </summary>
        private void ShowError(Exception exception)
        {
            IErrorView errorView = m_UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = "fetching unassigned Inventory records";
            errorView.ErrorCode = ErrorCodes.NctsUnassignedInventoryRecordsFetchErrorCode;
            errorView.RetryCommand = RetryCommand;
            errorView.ErrorMessage = exception.Message;
            m_View.HostView(errorView);
        }

        /// <summary>
        /// Selected records are returned by GetInventoriesToAssociate, not through this output.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            GridKeyPressCommand = delegateCommandFactory.CreateDelegateCommand<KeyPressEventArgs>(GridKeyPressCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            m_ListPresenter.IsBusy = true;
            m_View.HostView(m_ListPresenter.View);
            FetchDataAsync();
        }

        /// <summary>
        /// Only the space key acts. It flips every selected row, so with one ticked and one
        /// unticked row selected, the two swap states. ResetBindings(false) then redraws the grid.
        /// The cast holds because DataSource is only ever set to a BindingSource.
        /// </summary>
        private void GridKeyPressCommandHandler(KeyPressEventArgs eventArgs)
        {
            if (eventArgs.KeyChar != Convert.ToChar(Keys.Space))
            {
                return;
            }

            foreach (UnassignedAgentInventoryViewObject agentInventory in m_ListPresenter.SelectedRows)
            {
                agentInventory.CheckState = !agentInventory.CheckState;
            }
            ((BindingSource)m_ListPresenter.DataSource).ResetBindings(false);
        }

        /// <summary>
        /// Without loaded data (a fetch still running or failed), accept turns into cancel.
        /// Otherwise it clears the earlier selection so repeated accepts do not add duplicates. It
        /// then loads each ticked row by its primary key; if a key matches no entity,
        /// FirstOrDefault adds null.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (m_ViewObjects == null)
            {
                m_BackgroundWorker?.CancelAsync();
                CancelCommand.Execute(null);
                return;
            }

            m_SelectedInventoryRecords.Clear();
            foreach (var selectedInventoryRecord in m_ViewObjects.Where(x => x.CheckState))
            {
                m_SelectedInventoryRecords.Add(
                    m_PersistenceController.FetchEntities<AgentInventory>(
                        new PrimaryKeyList(
                            new PrimaryKey(typeof(AgentInventory), selectedInventoryRecord.AgentInventoryId)))
                    .FirstOrDefault());
            }
            AcceptCommand.Execute(null);
        }
    }
}
