/*
 * Opens an arrival response declaration for display in a host view, fetching it in the background
 * and then handing it to header and item sub-presenters. OpenArrivalResponseDeclaration stores the
 * trader reference and arrival id, records a retry action and starts the fetch. The worker gets
 * the declaration from the CTC service client, wraps it in a view object, runs every populator on
 * it and loads the data element condition lookups. The completion handler builds the
 * sub-presenters from that result and binds the view, or shows an error whose Retry repeats the
 * whole open. Closing, reports and teardown work through the event aggregator and the
 * sub-presenters.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor
{
    public class CtcDeclarationResponseEditorHostPresenter : ICtcDeclarationResponseEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned only when a fetch completes without error, so it stays null until then; the
        /// sub-presenters and the reports command read it.
        /// </summary>
        CtcDeclarationViewObject m_ViewObject;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Filled lazily by the CtcServiceClient property; it is not created in the constructor.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by OpenArrivalResponseDeclaration. RetryCommandHandler invokes it without a null
        /// check, so a retry needs an earlier open call.
        /// </summary>
        private Action m_RetryCommandAction;
        private readonly IEventAggregator m_EventAggregator;
        ICtcDeclarationItemPresenter m_CtcDeclarationItemPresenter;
        ICtcDeclarationHeaderPresenter m_CtcDeclarationHeaderPresenter;
        private readonly IViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Cache behind the CtcMovement property; read it through that property so the first access
        /// triggers the fetch.
        /// </summary>
        private ICtcMovement m_CtcMovementDoNotUseDirectly;
        private string m_TraderReference;
        /// <summary>
        /// Kept only so the reports command can build the arrival's entity identifier.
        /// </summary>
        private Guid m_ArrivalId;

        public ICommand RetryCommand { get; private set; }
        public ICtcDeclarationResponseEditorHostView View { get; }
        public ICommand DisplayReportsCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        private ICtcServiceClient CtcServiceClient
        {
            // The first call asks the factory for a client, and later calls reuse the cached one.
            // The first call can happen on the background worker inside DataFetchDoWork.
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
        }

        public ICtcMovement CtcMovement
        {
            // The first access fetches the movement using m_TraderReference, so it relies on an
            // earlier OpenArrivalResponseDeclaration call. Once cached, a later open with a
            // different trader reference does not refresh it.
            get { return m_CtcMovementDoNotUseDirectly ?? (m_CtcMovementDoNotUseDirectly = CtcServiceClient.GetCtcMovement(m_TraderReference).CtcMovement); }
        }

        public CtcDeclarationResponseEditorHostPresenter(
            ICtcDeclarationResponseEditorHostView view, 
            IServiceClientFactory serviceClientFactory, 
            IDelegateCommandFactory delegateCommand, 
            IEventAggregator eventAggregator, 
            IUnityContainer unityContainer,
            IViewObjectPopulatorFactory viewObjectPopulatorFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService)
        {
            View = view;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_UnityContainer = unityContainer;
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            // Commands are created before View.SetPresenter so they already exist when the view
            // receives this presenter.
            CreateCommands(delegateCommand);
            View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            DisplayReportsCommand = delegateCommandFactory.CreateDelegateCommand<object>(DisplayReportsCommandHandler);
            CloseCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void CloseCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void RetryCommandHandler(object obj)
        {
            // Replays the last open call with its original arguments.
            m_RetryCommandAction.Invoke();
        }

        private void SetupSubordinatePresenters(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            // Both sub-presenters share m_ViewObject, so this must run only after the completion
            // handler has assigned it.
            SetupHeaderPresenter(ctcDataElementConditionLookups);
            SetupItemsPresenter(ctcDataElementConditionLookups);
        }

        private void SetupItemsPresenter(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            // The item presenter receives the same view object and condition lookups as the
            // header, and its view is then placed on the host's item page.
            m_CtcDeclarationItemPresenter = m_UnityContainer.Resolve<ICtcDeclarationItemPresenter>();
            m_CtcDeclarationItemPresenter.SetupPresenter(m_ViewObject);
            m_CtcDeclarationItemPresenter.SetupDataElementConditions(ctcDataElementConditionLookups);
            View.SetItemPage(m_CtcDeclarationItemPresenter.View);
        }

        private void SetupHeaderPresenter(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            // Mirrors SetupItemsPresenter for the header page.
            m_CtcDeclarationHeaderPresenter = m_UnityContainer.Resolve<ICtcDeclarationHeaderPresenter>();
            m_CtcDeclarationHeaderPresenter.SetupPresenter(m_ViewObject);
            m_CtcDeclarationHeaderPresenter.SetupDataElementConditions(ctcDataElementConditionLookups);
            View.SetHeaderPage(m_CtcDeclarationHeaderPresenter.View);
        }

        public void OpenArrivalResponseDeclaration(string traderReference, Guid arrivalId, Guid messageId)
        {
            m_TraderReference = traderReference;
            m_ArrivalId = arrivalId;
            // The closure captures the original arguments, so Retry repeats the full open,
            // including a new service fetch.
            m_RetryCommandAction = () => OpenArrivalResponseDeclaration(traderReference, arrivalId, messageId);
            FetchCtcDeclarationAsync(traderReference, messageId);
        }
        private void FetchCtcDeclarationAsync(string traderReference, Guid messageId)
        {
            // DataFetchDoWork runs as the worker's DoWork with the captured arguments, and its
            // result or exception reaches DataFetchDataFetchRunWorkerCompleted.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, e) => DataFetchDoWork(traderReference, messageId, e), DataFetchDataFetchRunWorkerCompleted);
            // Busy is cleared only on the success path. On failure the error view is shown
            // instead.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        void DataFetchDataFetchRunWorkerCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Error is set when DataFetchDoWork throws, and in that case e.Result is not
                // read.
                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                }
                else
                {
                    var result = (DeclarationEditorHostPresenterResult) e.Result;
                    // m_ViewObject is assigned before SetupSubordinatePresenters because both
                    // sub-presenters read it.
                    m_ViewObject = result.ViewObject;
                    SetupSubordinatePresenters(result.DataElementConditions);
                    View.SetBindingSource(m_ViewObject);
                    // The dirty flag is reset after binding, so the freshly loaded declaration
                    // starts out unmodified.
                    m_ViewObject.IsDirty = false;
                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                // This catch covers failures while building sub-presenters or binding. Those
                // failures get the same "Opening" error view as a failed fetch.
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the CTC Declaration Response Editor Host View").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        /// <summary>
        /// Carries both results of the background work back to the completion handler through
        /// e.Result.
        /// </summary>
        class DeclarationEditorHostPresenterResult
        {
            public IList<ICtcDataElementConditionLookup> DataElementConditions { get; }
            public CtcDeclarationViewObject ViewObject { get; }

            public DeclarationEditorHostPresenterResult(
                CtcDeclarationViewObject viewObject,
                IList<ICtcDataElementConditionLookup> dataElementConditions)
            {
                ViewObject = viewObject;
                DataElementConditions = dataElementConditions;
            }
        }

        void DataFetchDoWork(string traderReference, Guid messageId, DoWorkEventArgs e)
        {
            // Runs on the background worker, and any exception thrown here surfaces as e.Error in
            // the completion handler.
            var declaration = CtcServiceClient.GetUnloadingPermissionArrivedDeclaration(traderReference, messageId);

            var viewObject = new CtcDeclarationViewObject(declaration);
            // Populators run before the object leaves the worker, so the completion handler
            // receives a fully populated view object.
            BuildViewObject(viewObject);

            // The query string is empty. Every returned item is cast to
            // ICtcDataElementConditionLookup, and Cast throws if any item is another type.
            IList<ICtcDataElementConditionLookup> dataElementConditionLookups = m_LookupService
                .Lookup(typeof(ICtcDataElementConditionLookup), new SequoiaQuery(""))
                .Cast<ICtcDataElementConditionLookup>()
                .ToList();

            // An empty lookup list is not treated as a failure: a warning is logged and the editor
            // still opens with no conditions.
            if (!dataElementConditionLookups.Any())
            {
                Logger.Warn(x => x.Message("No CtcDataElementConditionLookup data found in lookup cache when opening CTC arrival response declaration matching Trader Reference: [{0}]", viewObject.TraderReference));
            }

            e.Result = new DeclarationEditorHostPresenterResult(viewObject, dataElementConditionLookups);
        }

        private void BuildViewObject(CtcDeclarationViewObject viewObject)
        {
            // Populators run in the order the factory returns them, and each one mutates the same
            // view object.
            foreach (var viewObjectPopulator in m_ViewObjectPopulatorFactory.GetViewObjectPopulators())
            {
                viewObjectPopulator.PopulateViewObject(viewObject);
            }
        }

        private void ShowErrorView(string action)
        {
            // The action word is placed in both title and message. For example, "Opening" yields
            // the title "Opening CTC Declaration" and the message "...when Opening a CTC
            // Declaration...".
            View.ShowError(ErrorCodes.CtcDeclarationFetchDataError, $"{action} CTC Declaration", $"An unexpected error occurred when {action} a CTC Declaration. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        /// <summary>
        /// Leaves cancel unchanged, so closing the host is never blocked here.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Null-conditional calls are used because the sub-presenters exist only after a
            // successful load.
            m_CtcDeclarationHeaderPresenter?.TearDown();
            m_CtcDeclarationItemPresenter?.TearDown();
        }

        private void DisplayReportsCommandHandler(object obj)
        {
            // m_ArrivalId comes from the last OpenArrivalResponseDeclaration call.
            var arrivalEntity = m_DomainEntitiesProvider.MakeEntityIdentifier<ICtcArrival>(m_ArrivalId);
            // The null-conditional reads leave both reference numbers null if reports are
            // requested before the declaration has loaded.
            var payload = new ShowCtcDeclarationReportDialogEventPayload
            {
                RelatedEntityIdentifier = arrivalEntity,
                LocalReferenceNumber = m_ViewObject?.WrappedEntity.LocalReferenceNumber,
                TraderReferenceNumber = m_ViewObject?.WrappedEntity.TraderReference,
                ShowNewTadButton = false
            };
            m_EventAggregator.GetEvent<ShowCtcDeclarationReportsDialogEvent>().Publish(payload);
        }
    }
}
