/*
 * Creates or loads one unloading-remarks header, binds it and its discrepancy and seal lists to an
 * editor view, and saves, validates and sends it. A new header is built on a background worker
 * from a movement summary, while an existing one is fetched asynchronously through the persistence
 * controller. Both paths end in SetupPresenter, which builds the bindings and the two child grids.
 * The header is shared through m_UnloadingRemarks, and stale fetch failures are filtered with
 * m_SyncId. Closing the host first prompts for unsaved changes, and HostClosed then releases the
 * grids, the bindings and the persistence controller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;

using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;

using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

using CYRETIX.Sequoia.Client.Ncts.UnloadingRemarksErrors;

using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Events;

using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;

using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.UserService;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using FensaFen.Persistence;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks
{
    /// <summary>
    /// Presenter behind the unloading-remarks editor view; one instance owns one persistence
    /// controller and at most one edited header.
    /// </summary>
    public class UnloadingRemarksEditorPresenter : BaseAsynchronousDataViewPresenter, IUnloadingRemarksEditorPresenter, INctsEditorPresenter<NctsUnloadingRemarksHeader>
    {
        /// <summary>
        /// Carries the movement summary from Create to the worker thread through RunWorkerAsync's
        /// argument.
        /// </summary>
        private class BackgroundCreationArguments
        {
            public BusinessObjectSummary NctsMovementSummary { get; set; }
        }

        #region Fields

        /// <summary>
        /// Header passed to OpenEntity or OpenUnloadingRemarks; FetchData queries only while this
        /// is non-null, and a successful fetch clears it.
        /// </summary>
        private NctsUnloadingRemarksHeader m_NctsUnloadingRemarksToUseForInitialFetch;

        /// <summary>
        /// Marker regenerated on every FetchData; the failure callback compares it so only the
        /// latest fetch can report an error.
        /// </summary>
        private Guid m_SyncId;

        /// <summary>
        /// The header being edited, set by background creation or by the fetch callback and cleared
        /// in HostClosed.
        /// </summary>
        private NctsUnloadingRemarksHeader m_UnloadingRemarks;
        /// <summary>
        /// First bound to a one-element list as the parent of m_ItemsBindingSource, then replaced
        /// by a source over the wrapper that the view binds to.
        /// </summary>
        private BindingSource m_MainBindingSource;
        private BindingSource m_ItemsBindingSource;

        /// <summary>
        /// Held only while a creation runs; the completion handler sets it back to null.
        /// </summary>
        private IBackgroundWorker m_BackGroundWorker;
        private IGridPresenter<NctsUnloadingRemarksSeal> m_SealsListPresenter;
        private IGridPresenter<NctsUnloadingRemarksDiscrepancy> m_UnloadingRemarksListPresenter;
        private INctsUnloadingRemarksErrorsPresenter m_ErrorsPresenter;
        
        private readonly IUserInfoService m_UserInfoService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields

        #region Properties

        public ICommand SaveCommand { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand ErrorsCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }
        public IUnloadingRemarksEditorView UnloadingRemarksEditorView { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Resolved from the factory on each access rather than cached.
        /// </summary>
        private INctsMessageProcessingServiceClient NctsMessageProcessingServiceClient { get { return m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>(); } }
        private IUserServiceClient UserServiceClient { get { return m_ServiceClientFactory.GetServiceClient<IUserServiceClient>(); } }

        public INctsEditorPresenterView<NctsUnloadingRemarksHeader> EditorView { get { return UnloadingRemarksEditorView; } }

        #endregion Properties

        #region Constructors Etc...

        public UnloadingRemarksEditorPresenter(IUnityContainer unityContainer, IUnloadingRemarksEditorView unloadingRemarksEditorView,
                                                IMessageBoxService messageBoxService, IPersistenceControllerService persistenceControllerService,
                                                IValidationDialogService validationDialogService, IEventAggregator eventAggregator, INctsUnloadingRemarksErrorsPresenter errorPresenter,
                                                IUserInfoService userInfoService, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
            : base(unloadingRemarksEditorView, unityContainer)
        {
            UnityContainer = unityContainer;
            UnloadingRemarksEditorView = unloadingRemarksEditorView;
            MessageBoxService = messageBoxService;
            ValidationDialogService = validationDialogService;
            EventAggregator = eventAggregator;
            // The controller created here handles creation, fetching and saving for this presenter
            // and is disposed in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_ErrorsPresenter = errorPresenter;
            m_UserInfoService = userInfoService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            CreateCommands();
        }

        /// <summary>
        /// Save and Send get action identifiers; the Errors command is created without one.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://ncts/unloadingRemarks/save");
            SendCommand = commandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://ncts/unloadingRemarks/send");
            ErrorsCommand = commandFactory.CreateDelegateCommand<object>(ErrorsCommandHandler);
        }

        #endregion Constructors Etc...

        #region Methods

        #region Command Handlers
        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// The view is validated before saving, so invalid input never reaches SaveChanges; false
        /// from either step tells callers to stop.
        /// </summary>
        private bool DoSave()
        {
            if (!UnloadingRemarksEditorView.Validate())
            {
                return false;
            }

            if (!PersistenceController.SaveChanges())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stored errors are deleted before the entity rules run, so the results reflect only the
        /// current state.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            m_UnloadingRemarks.DeleteErrors();
            var validationResults = m_UnloadingRemarks.ValidateThis();

            // Because of &&, the save runs first and the validation dialog appears only if the
            // save succeeded; the message is sent and the view closed only when both pass.
            if (DoSave() && ValidationDialogService.CheckAndNotify(validationResults))
            {
                SendUnloadingRemarks(m_UnloadingRemarks.NctsUnloadingRemarksHeaderID);
                EventAggregator.GetEvent<CloseViewEvent>().Publish(UnloadingRemarksEditorView);
            }
        }

        /// <summary>
        /// The header ID is turned into an entity identifier and sent with the current user's
        /// details; a failure is logged and rethrown with its stack intact.
        /// </summary>
        private void SendUnloadingRemarks(Guid unloadingRemarksHeaderId)
        {
            IEntityIdentifier id = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsUnloadingRemarks>(unloadingRemarksHeaderId);
            // Called outside the try, so a user-service failure is logged by GetUserInformation
            // rather than here.
            IUserInformation userInformation = GetUserInformation();
            try
            {
                NctsMessageProcessingServiceClient.SendNctsUnloadingRemarks(id, userInformation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to Invoke the NCTS MPE service to send unloading remarks").Exception(ex));
                throw;
            }
        }

        #endregion Command Handlers

        /// <summary>
        /// The view stays busy until the completion handler sets it up; on error it shows the error
        /// state instead.
        /// </summary>
        public void Create(BusinessObjectSummary nctsMovementSummary)
        {
            UnloadingRemarksEditorView.IsBusy = true;

            // Create a background thread to load the new object so we dont hang the UI
            m_BackGroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
            m_BackGroundWorker.DoWork += OnBackGroundWorkerDoWork;
            m_BackGroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
            m_BackGroundWorker.RunWorkerAsync(new BackgroundCreationArguments { NctsMovementSummary = nctsMovementSummary });
        }

        /// <summary>
        /// Only records the header; nothing is fetched until FetchData is called.
        /// </summary>
        public void OpenUnloadingRemarks(NctsUnloadingRemarksHeader nctsUnloadingRemarksHeader)
        {
            m_NctsUnloadingRemarksToUseForInitialFetch = nctsUnloadingRemarksHeader;
        }

        /// <summary>
        /// Marks the view busy and starts the asynchronous fetch, whose callbacks set up the view
        /// or show the error.
        /// </summary>
        public void OpenEntity(NctsUnloadingRemarksHeader entityToView)
        {
            m_NctsUnloadingRemarksToUseForInitialFetch = entityToView;
            UnloadingRemarksEditorView.IsBusy = true;

            FetchData();
        }

        /// <summary>
        /// A cancel already set by another handler is kept without prompting; otherwise true from
        /// CheckForChanges keeps the host open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (cancel) return;
            cancel = CheckForChanges();
        }

        /// <summary>
        /// Returns true to cancel closing: Cancel stays open, Save stays open only if the save
        /// fails, and any other prompt result falls through to false, so the host closes without
        /// saving.
        /// </summary>
        private bool CheckForChanges()
        {
            // Validate the View before saving.
            UnloadingRemarksEditorView.Validate();

            // The prompt names the movement reference of the header's movement.
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave(m_UnloadingRemarks.NctsMovement.MovementReference))
                {
                    case PromptSaveResult.Save: // Save and Close
                        return (DoSave() == false);

                    case PromptSaveResult.Cancel: // Stay in App
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the errors dialog for the current header.
        /// </summary>
        private void ErrorsCommandHandler(object obj)
        {
            m_ErrorsPresenter.ShowDialog(m_UnloadingRemarks);
        }

        /// <summary>
        /// Each part is released only if it was created, so closing before setup finished does not
        /// touch null grids or bindings.
        /// </summary>
        public void HostClosed()
        {
            if (m_SealsListPresenter != null)
            {
                m_SealsListPresenter.HostClosed();
            }

            if (m_UnloadingRemarksListPresenter != null)
            {
                m_UnloadingRemarksListPresenter.HostClosed();
            }

            if (m_UnloadingRemarks != null)
            {
                m_MainBindingSource.Dispose();
                m_MainBindingSource = null;
                m_UnloadingRemarks = null;
            }

            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
            }
        }

        #region Background Operations
        /// <summary>
        /// Runs on the worker thread. The movement is created in the controller from the summary's
        /// business object, and a new unloading-remarks header is added to it. An exception here
        /// reaches the completion handler as e.Error.
        /// </summary>
        private void OnBackGroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = (BackgroundCreationArguments)e.Argument;

            NctsMovement nctsMovement = PersistenceController.CreateEntity<NctsMovement>(
                    pm => arguments.NctsMovementSummary.GetBusinessObject((PersistenceManager)pm) as NctsMovement);

            // Stored in the field so that SetupPresenter, run after completion, can read it.
            m_UnloadingRemarks = nctsMovement.AddUnloadingRemarks();
        }

        /// <summary>
        /// On error the view gets the message and activity name and switches to its error state,
        /// and setup is skipped.
        /// </summary>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_BackGroundWorker = null;

            if (e.Error != null)
            {
                Exception error = e.Error;
                Logger.Error(x => x.Message("An unexpected error occurred when creating Ncts unloading remarks").Exception(error));
                UnloadingRemarksEditorView.ErrorMessage = error.Message;
                UnloadingRemarksEditorView.ActivityName = "Creating Ncts unloading remarks data.";
                UnloadingRemarksEditorView.IsError = true;
                return;
            }

            // The background worker has completed so continue on the UI thread.
            SetupPresenter();
        }

        #endregion Background Operations

        #region FetchData

        /// <summary>
        /// If the stored header is a business-object null, the query is built from
        /// m_UnloadingRemarks instead. A query is issued only when the stored header is non-null,
        /// and it goes to the data source only, with the spans the query includes.
        /// </summary>
        public override void FetchData()
        {
            NctsUnloadingRemarksHeader nctsUnloadingRemarks = 
                (m_NctsUnloadingRemarksToUseForInitialFetch.IsBusinessObjectNull())
                    ? m_UnloadingRemarks
                    : m_NctsUnloadingRemarksToUseForInitialFetch;
            
                m_SyncId = Guid.NewGuid();

                if (m_NctsUnloadingRemarksToUseForInitialFetch != null)
                {
                    PersistenceController.FetchEntitiesAsync<NctsUnloadingRemarksHeader>(
                            NctsUnloadingRemarksQueries.GetFullUnloadingRemarksWithSpans(nctsUnloadingRemarks),
                            m_SyncId,
                            OnInitialFetchSuccess, OnInitialFetchFailure, QueryStrategy.DataSourceOnly);
                }
        }

        /// <summary>
        /// A failure whose marker differs from m_SyncId belongs to an older fetch and is ignored.
        /// </summary>
        private void OnInitialFetchFailure(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
                return;

            UnloadingRemarksEditorView.ErrorMessage = error.Message;
            // Fixed error code shown by the view for this fetch failure.
            UnloadingRemarksEditorView.ErrorCode = "61023";
            UnloadingRemarksEditorView.ActivityName = "Fetching Ncts unloading remarks data.";
            UnloadingRemarksEditorView.IsError = true;
        }

        /// <summary>
        /// Takes the first returned header, and First throws if the list is empty. Clearing the
        /// stored header means a later FetchData issues no query. A null business object stops
        /// setup, so the view is left as it was.
        /// </summary>
        private void OnInitialFetchSuccess(IList entities, Guid marker)
        {
            m_UnloadingRemarks = entities.Cast<NctsUnloadingRemarksHeader>().First();
            m_NctsUnloadingRemarksToUseForInitialFetch = null;

            if (m_UnloadingRemarks.IsBusinessObjectNull()) return;

            SetupPresenter();
        }

        #endregion FetchData

        /// <summary>
        /// The view gets its presenter before bindings are built.
        /// </summary>
        private void SetupPresenter()
        {
            UnloadingRemarksEditorView.Presenter = this;
            SetupView();
        }

        /// <summary>
        /// Wraps the header in a one-element list so the items source can bind to the discrepancies
        /// collection through its property path. The movement gets its own source, and the seal
        /// collection is bound directly.
        /// </summary>
        private void SetupView()
        {
            var nctsMovements = new List<NctsUnloadingRemarksHeader> { m_UnloadingRemarks };
            m_MainBindingSource = new BindingSource { DataSource = nctsMovements };
            m_ItemsBindingSource = new BindingSource(m_MainBindingSource, EntityPropertyDescriptors.NctsUnloadingRemarksHeader.NctsUnloadingRemarksDiscrepancies.PropertyPath);

            var convertsBindingSource = new BindingSource { DataSource = m_UnloadingRemarks.NctsMovement };

            m_UnloadingRemarksListPresenter = UnityContainer.Resolve<IGridPresenter<NctsUnloadingRemarksDiscrepancy>>();
            m_UnloadingRemarksListPresenter.BuildGrid(Constants.GridBuilderNames.NctsUnloadingItemGridBuilder);
            m_UnloadingRemarksListPresenter.DataSource = m_ItemsBindingSource;
            UnloadingRemarksEditorView.AddGridToPanel(UnloadingGridType.Items, m_UnloadingRemarksListPresenter.View as Control);

            m_SealsListPresenter = UnityContainer.Resolve<IGridPresenter<NctsUnloadingRemarksSeal>>();
            m_SealsListPresenter.BuildGrid(Constants.GridBuilderNames.NctsUnloadingSealsGridBuilder);
            m_SealsListPresenter.DataSource = new BindingSource(m_UnloadingRemarks.NctsUnloadingRemarksSeals, string.Empty);
            UnloadingRemarksEditorView.AddGridToPanel(UnloadingGridType.Seals, m_SealsListPresenter.View as Control);

            // The view binds through this wrapper; the main source is later replaced with one over
            // it.
            var wrapper = new UnloadingRemarksWrapper(m_UnloadingRemarks);

            // Only Conform changes are acted on by this handler.
            m_UnloadingRemarks.PropertyChanged += OnViewObjectPropertyChanged;

            m_MainBindingSource = new BindingSource { DataSource = wrapper };

            UnloadingRemarksEditorView.SetupBindings(convertsBindingSource, m_MainBindingSource, wrapper, m_ItemsBindingSource);
            // Clearing busy and signalling readiness come after all bindings exist, so the view
            // never sees them half built.
            UnloadingRemarksEditorView.IsBusy = false;
            UnloadingRemarksEditorView.OnPresenterReady();

            // Read-only state follows the header's Conform value from the start.
            UnloadingRemarksEditorView.SetReadOnlyStatus(m_UnloadingRemarks.Conform);
        }

        /// <summary>
        /// Re-applies read-only status when Conform changes; every other property change returns
        /// early.
        /// </summary>
        void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != Utilities.GetMemberName<NctsUnloadingRemarksHeader>(x => x.Conform))
            {
                return;
            }

            UnloadingRemarksEditorView.SetReadOnlyStatus(m_UnloadingRemarks.Conform);
        }

        /// <summary>
        /// Looks up the current user's details by ID through the user service; failures are logged
        /// and rethrown.
        /// </summary>
        private IUserInformation GetUserInformation()
        {
            try
            {
                return UserServiceClient.GetUserInformationById(m_UserInfoService.UserId);
            }
            catch (Exception ex)
            {
                Logger.Error(x =>
                             x.Message(
                                 "An unexpected error occurred when attempting to Invoke the User Service to GetUserInfo")
                                 .Exception(ex));
                throw;
            }
        }

        #endregion Methods
    }
}
