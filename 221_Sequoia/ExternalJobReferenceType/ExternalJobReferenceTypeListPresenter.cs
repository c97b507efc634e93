/*
 * Drives the list screen for external job reference types, which sits between a grid presenter,
 * the job service and the child-forms region. LoadStaticDataList builds the grid once and binds it
 * to one BindingList. RefreshData then fills that list on a background worker, and it runs again
 * on every saved or deleted event the presenter subscribed to in its constructor. New and Open
 * resolve an editor presenter from the container and place its view in the child-forms region.
 * Delete calls the service and then publishes the deleted event, and that event triggers the
 * reload. HostClosed must be called to drop the two event subscriptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType
{
    public class ExternalJobReferenceTypeListPresenter : IStaticDataListPresenter<IExternalJobReferenceType>
    {
        #region Private members

        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityGridPresenter<IExternalJobReferenceType> m_ListPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IErrorView m_ErrorView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegion m_ChildFormsRegion;
        private readonly IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// True until the first successful load, so the grid moves to its first row only once and
        /// later reloads keep the user's position.
        /// </summary>
        private bool m_FirstLoading;
        /// <summary>
        /// The single list instance bound to the grid; reloads clear and refill it in place and
        /// never replace it, so the grid binding stays valid.
        /// </summary>
        private readonly BindingList<IExternalJobReferenceType> m_ExternalJobReferenceTypes = new BindingList<IExternalJobReferenceType>();
        /// <summary>
        /// Set when the error view has replaced the grid, so the next successful load knows to put
        /// the grid back.
        /// </summary>
        private bool m_ErrorShown;
        /// <summary>
        /// Tokens returned by Subscribe, kept so that HostClosed can unsubscribe exactly these
        /// handlers.
        /// </summary>
        private SubscriptionToken m_ExternalJobReferenceTypeSavedSubscriptionToken;
        private SubscriptionToken m_ExternalJobReferenceTypeDeletedSubscriptionToken;

        #endregion

        #region Commands
        public ICommand NewItemCommand { get; private set; }
        public ICommand OpenItemCommand { get; private set; }
        public ICommand DeleteItemCommand { get; private set; }
        /// <summary>
        /// Publicly settable, but LoadStaticDataList copies it into the grid presenter, so
        /// assigning it after loading does not reach the grid.
        /// </summary>
        public ICommand DoubleClickCommand { get; set; }
        /// <summary>
        /// Given only to the error view, so the user can rerun the fetch after a failure.
        /// </summary>
        private ICommand RetryCommand { get; set; }
        #endregion

        public ExternalJobReferenceTypeListPresenter(IStaticDataListView<IExternalJobReferenceType> listView,
            IEventAggregator eventAggregator,
            ISequoiaEntityGridPresenter<IExternalJobReferenceType> listPresenter,
            IMessageBoxService messageBoxService,
            IErrorView errorView,
            IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory commandFactory,
            IRegionManager regionManager,
            IUnityContainer unityContainer,
            IJobServiceClient jobServiceClient)
        {
            // The region is looked up once at construction; editor views opened later are all
            // added to this same region.
            m_ChildFormsRegion = regionManager.Regions["region://childForms"];
            m_EventAggregator = eventAggregator;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_ErrorView = errorView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_JobServiceClient = jobServiceClient;
            m_FirstLoading = true;
            // The commands must exist before the toolbar button below is bound to
            // DeleteItemCommand; BindEvents subscribes immediately, so refresh events can arrive
            // even before LoadStaticDataList runs.
            CreateCommands(commandFactory);
            BindEvents();

            View = listView;
            View.AddToolbarButton(Resources.DeleteButtonCaption, Resources.DeleteImage, DeleteItemCommand);
            View.Presenter = this;
        }

        public IStaticDataListView<IExternalJobReferenceType> View { get; private set; }

        #region IStaticDataListPresenter Members

        /// <summary>
        /// Unsubscribes with the stored tokens; without this, the aggregator keeps invoking
        /// RefreshData on a closed screen.
        /// </summary>
        public void HostClosed()
        {
            if (m_ListPresenter != null)
                m_ListPresenter.HostClosed();

            if (m_EventAggregator != null)
            {
                if (m_ExternalJobReferenceTypeSavedSubscriptionToken != null)
                {
                    m_EventAggregator.GetEvent<ExternalJobReferenceSavedEvent>().Unsubscribe(
                        m_ExternalJobReferenceTypeSavedSubscriptionToken);
                }
                if (m_ExternalJobReferenceTypeDeletedSubscriptionToken != null)
                {
                    m_EventAggregator.GetEvent<ExternalJobReferenceDeletedEvent>().Unsubscribe(
                        m_ExternalJobReferenceTypeDeletedSubscriptionToken);
                }
            }
        }

        /// <summary>
        /// Configures the grid, swaps it into the view and then starts the first asynchronous load.
        /// </summary>
        public void LoadStaticDataList()
        {
            View.SetTitle(Resources.ExternalJobReferenceTypesTitle,
                Resources.ExternalJobReferenceTypesDescription);

            m_ListPresenter.BuildGrid("grid://externalJobReferenceType");
            m_ListPresenter.DataSource = m_ExternalJobReferenceTypes;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The numbers 10, 20 and 30 order the menu entries as New, Open, Delete.
            m_ListPresenter.AddContextMenuItem(Resources.NewButtonCaption, null, 10, NewItemCommand);
            m_ListPresenter.AddContextMenuItem(Resources.OpenButtonCaption, null, 20, OpenItemCommand);
            m_ListPresenter.AddContextMenuItem(Resources.DeleteButtonCaption, null, 30, DeleteItemCommand);

            View.SetListView(m_ListPresenter.View as Control);
            RefreshData();
        }

        #endregion

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, "command://newJobExternalReference");
            OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, "command://openJobExternalReference");
            DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, "command://deleteJobExternalReference");
            // Created without a command name, unlike the others, because it is only handed to the
            // error view.
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            // Registered under the same command name as OpenItemCommand, and its handler simply
            // forwards to that command.
            DoubleClickCommand = commandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler, "command://openJobExternalReference");

        }

        /// <summary>
        /// Passes the argument through, but the open handler ignores it and reads the grid's
        /// current selection instead.
        /// </summary>
        private void DoubleClickCommandHandler(object obj)
        {
            OpenItemCommand.Execute(obj);
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }

        /// <summary>
        /// Runs three guards in turn: exactly one row selected, the type is user-defined, and the
        /// user confirms. Only then does it delete.
        /// </summary>
        private void DeleteItemCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            // Both zero rows and several rows get the same alert, so at most one type is deleted
            // per call.
            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Resources.ExternalJobReferenceDeleteTitle,
                    Resources.ExternalJobReferenceDeleteMessage,
                    Resources.ExternalJobReferenceDeleteExplanation);
                return;
            }

            IExternalJobReferenceType selectedRow = selectedRows[0];
            // Types that are not user-defined are rejected before any prompt is shown.
            if (!selectedRow.IsUserDefined)
            {
                m_MessageBoxService.Alert(Resources.ExternalJobReferenceDeleteTitle,
                    Resources.ExternalJobReferenceDeleteMessage,
                    Resources.ExternalJobReferenceDeleteIsNotUserDefined);
                return;
            }

            if (m_MessageBoxService.PromptDelete("External Reference") == PromptDeleteResult.DontDelete)
                return;

            var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedRow);
            
            // The service call runs synchronously on the calling thread. The grid is not refreshed
            // here; the publish below reaches this presenter's own subscription, which reloads the
            // list.
            m_JobServiceClient.DeleteExternalJobReference(entityIdentifier);
            m_EventAggregator.GetEvent<ExternalJobReferenceDeletedEvent>().Publish(entityIdentifier);
        }

        /// <summary>
        /// Each New resolves a fresh editor and adds its view without a name, so repeated New
        /// commands open separate editors.
        /// </summary>
        private void NewItemCommandHandler(object obj)
        {
            var externalJobReferenceViewPresenter = m_UnityContainer.Resolve<IExternalJobReferenceEditorPresenter>();
            // The view is added to the region before the editor is initialised as a new type.
            m_ChildFormsRegion.Add(externalJobReferenceViewPresenter.View);
            externalJobReferenceViewPresenter.CreateNewExternalJobReferenceType();
        }
        
        /// <summary>
        /// Opens one editor per type: the view name is keyed by the type's Id, so a second Open of
        /// the same row activates the existing editor.
        /// </summary>
        private void OpenItemCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Resources.ExternalJobReferenceOpenTitle,
                    Resources.ExternalJobReferenceOpenMessage,
                    Resources.ExternalJobReferenceOpenExplanation);
                return;
            }

            IExternalJobReferenceType selectedRow = selectedRows[0];
            string viewName = string.Format("view://externalJobReferenceType//{0}", selectedRow.Id);
            var subRegion = m_ChildFormsRegion.GetView(viewName);
            if (subRegion != null)
            {
                m_ChildFormsRegion.Activate(subRegion);
                return;
            }
            var externalJobReferenceViewPresenter = m_UnityContainer.Resolve<IExternalJobReferenceEditorPresenter>();
            // The view is registered under that name before Open loads the selected row into it,
            // so later lookups by name can find it.
            m_ChildFormsRegion.Add(externalJobReferenceViewPresenter.View, viewName);
            externalJobReferenceViewPresenter.Open(selectedRow);
        }

        private void BindEvents()
        {
            m_ExternalJobReferenceTypeSavedSubscriptionToken =
                m_EventAggregator.GetEvent<ExternalJobReferenceSavedEvent>().Subscribe(
                    ExternalJobReferenceSavedEventHandler);
            m_ExternalJobReferenceTypeDeletedSubscriptionToken =
                m_EventAggregator.GetEvent<ExternalJobReferenceDeletedEvent>().Subscribe(
                    ExternalJobReferenceDeletedEventHandler);
        }

        /// <summary>
        /// The payload is ignored; any deletion reloads the full list.
        /// </summary>
        private void ExternalJobReferenceDeletedEventHandler(Common.Domain.Events.IEntityIdentifier obj)
        {
            RefreshData();
        }

        /// <summary>
        /// The untyped payload is ignored; any save reloads the full list.
        /// </summary>
        private void ExternalJobReferenceSavedEventHandler(object obj)
        {
            RefreshData();
        }

        /// <summary>
        /// Marks the grid busy and fetches every external job reference through the service on a
        /// background worker. The completion callback copies the result into the bound list or
        /// shows the error view.
        /// </summary>
        private void RefreshData()
        {
            m_ListPresenter.IsBusy = true;
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (s, e) => { e.Result = m_JobServiceClient.GetAllExternalJobReferences(); },
                (s, e) =>
                {
                    try
                    {
                        var externalJobReferenceTypes = (System.Collections.Generic.IList<IExternalJobReferenceType>)e.Result;
                        
                        // The list is cleared and refilled item by item, so the grid sees the new
                        // contents without its data source being rebound.
                        m_ExternalJobReferenceTypes.Clear();
                        foreach (var externalJobReferenceType in externalJobReferenceTypes)
                        {
                            m_ExternalJobReferenceTypes.Add(externalJobReferenceType);
                        }

                        if (m_FirstLoading)
                        {
                            m_ListPresenter.MoveFirst();
                            m_FirstLoading = false;
                        }
                        // After a failure has swapped in the error view, a later success puts the
                        // grid back and clears the flag.
                        if (m_ErrorShown)
                        {
                            View.SetListView(m_ListPresenter.View as Control);
                            m_ErrorShown = false;
                        }
                        // Busy is cleared only on this success path; the catch block below does
                        // not change it.
                        m_ListPresenter.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        // Any exception raised while reading or copying the result replaces the
                        // grid with the error view, which shows the message and offers
                        // RetryCommand.
                        m_ErrorShown = true;
                        m_ErrorView.ActivityName = "fetching data";
                        m_ErrorView.ErrorCode = ErrorCodes.ExternalJobReferenceTypeFetchDataError;
                        m_ErrorView.RetryCommand = RetryCommand;
                        m_ErrorView.ErrorMessage = ex.Message;
                        View.SetListView((System.Windows.Forms.Control)m_ErrorView);
                    }
                }).RunWorkerAsync();
        }
    }
}
