/*
 * Drives the customs arrival panel of a transit movement editor. It hosts one of two controls
 * inside the host view: a task view that can start an arrival, or a summary view bound to an
 * existing arrival. It switches between them when arrival saved or deleted events arrive through
 * the event aggregator. Those subscriptions are made in the constructor and released only by
 * TearDown. SetupPresenter supplies the movement view object that the event handlers and command
 * handlers read. Each command answers by publishing an event or showing an alert rather than
 * changing the movement itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ctc.Enums;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcArrivalTask
{
    internal class CtcArrivalTaskPresenter : ICtcArrivalTaskPresenter
    {
        /// <summary>
        /// One static logger, shared by every instance and named after the declaring type.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Subscription tokens are kept so that TearDown can unsubscribe, which stops the
        /// aggregator from calling this presenter after it closes.
        /// </summary>
        private SubscriptionToken m_AfterCtcArrivalSavedToken;

        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// True while the summary control is hosted. The event handlers use it to rebuild the
        /// hosted control only when the shown view has to change.
        /// </summary>
        private bool m_SummaryViewShown;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Null until SetupPresenter runs, so both event handlers return early if an event arrives
        /// before setup.
        /// </summary>
        private CtcMovementViewObject m_ViewObject;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// The control currently hosted, replaced by each Setup method. TearDown notifies it that
        /// its host is closing.
        /// </summary>
        private ICtcArrivalTaskView m_HostedView;
        private SubscriptionToken m_CtcArrivalDeletedToken;
        /// <summary>
        /// Cache behind the CtcServiceClient property. Never assign it directly.
        /// </summary>
        private ICtcServiceClient m_CtcServiceClient;

        public string Title
        {
            get
            {
                return "Customs Arrival";
            }
        }

        public ICtcTaskHostView View { get; set; }
        public int DisplayOrder
        {
            get { return 20; }
        }

        public ICommand CreateCtcArrivalCommand { get; private set; }
        public ICommand OpenArrivalCommand { get; private set; }
        public ICommand ViewArrivedDeclarationCommand { get; private set; }

        private readonly ISequoiaEntityLookupService m_LookupService;

        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                // Asks the factory for a client on first use only, then reuses the cached one for
                // later calls.
                return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>());
            }
        }

        public ICommand AddUnloadingRemarksTaskCommand { get; private set; }

        /// <summary>
        /// The event subscriptions are made here, before SetupPresenter, so handlers may run while
        /// m_ViewObject is still null.
        /// </summary>
        public CtcArrivalTaskPresenter(ICtcTaskHostView view, IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IUnityContainer unityContainer,
            ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory)
        {
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            View = view;
            BindEvents();
            CreateCommands(delegateCommandFactory);
        }

        /// <summary>
        /// A movement that already has an arrival summary gets the summary view; otherwise it gets
        /// the task view for creating an arrival.
        /// </summary>
        public void SetupPresenter(CtcMovementViewObject ctcMovementViewObject)
        {
            m_ViewObject = ctcMovementViewObject;
            if (m_ViewObject.ArrivalSummary != null)
            {
                SetupCtcArrivalSummaryTaskView();
                return;
            }
            SetupCtcArrivalTaskView();
        }

        /// <summary>
        /// Each step is null-guarded, so TearDown works even if SetupPresenter was never called.
        /// </summary>
        public void TearDown()
        {
            if (m_HostedView != null)
            {
                m_HostedView.HostClosed();
            }
            if (m_AfterCtcArrivalSavedToken != null)
            {
                m_EventAggregator.GetEvent<AfterCtcArrivalSavedEvent>().Unsubscribe(m_AfterCtcArrivalSavedToken);
            }
            if (m_CtcArrivalDeletedToken != null)
            {
                m_EventAggregator.GetEvent<CtcArrivalDeletedEvent>().Unsubscribe(m_CtcArrivalDeletedToken);
            }
        }

        private void BindEvents()
        {
            m_AfterCtcArrivalSavedToken = m_EventAggregator.GetEvent<AfterCtcArrivalSavedEvent>().Subscribe(AfterCtcArrivalSavedEventHandler);
            m_CtcArrivalDeletedToken = m_EventAggregator.GetEvent<CtcArrivalDeletedEvent>().Subscribe(CtcArrivalDeletedEventHandler);
        }

        /// <summary>
        /// Filters by trader reference, ignoring case, and then by movement reference number inside
        /// the UI callback. The cast throws if View does not implement ISynchronizeInvoke.
        /// </summary>
        private void CtcArrivalDeletedEventHandler(CtcArrivalDeletedEventArgs eventArgs)
        {
            if (m_ViewObject == null)
            {
                return;
            }
            if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            ((ISynchronizeInvoke)View).SafeInvokeSync(() =>
                                    {
                                        // Clears the summary only for the deleted arrival's MRN.
                                        // It swaps back to the task view only if the summary is
                                        // showing, so an already shown task view is not rebuilt.
                                        if (m_ViewObject.ArrivalSummary != null && m_ViewObject.ArrivalSummary.MovementReferenceNumber == eventArgs.MovementReferenceNumber)
                                        {
                                            m_ViewObject.ArrivalSummary = null;
                                            if (m_SummaryViewShown)
                                            {
                                                SetupCtcArrivalTaskView();
                                            }
                                        }
                                    });
        }

        /// <summary>
        /// Events are matched by movement reference number, ignoring case. Work runs through
        /// SafeInvokeSync on the view's ISynchronizeInvoke, because hosted controls are replaced
        /// inside the callback.
        /// </summary>
        private void AfterCtcArrivalSavedEventHandler(AfterCtcArrivalSavedEventArgs eventArgs)
        {
            if (m_ViewObject == null)
            {
                return;
            }
            if (!eventArgs.MovementReferenceNumber.Equals(m_ViewObject.MovementReferenceNumber, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            ((ISynchronizeInvoke)View).SafeInvokeSync(() =>
                                    {
                                        // A first save creates the summary object. A later save
                                        // updates the existing object in place, so an already
                                        // bound summary view picks up the new values without being
                                        // rebuilt.
                                        if (m_ViewObject.ArrivalSummary == null)
                                        {
                                            m_ViewObject.ArrivalSummary = new CtcArrivalSummaryViewObject(eventArgs);
                                        }
                                        else
                                        {
                                            m_ViewObject.ArrivalSummary.UpdateViewObjectFromEventArgs(eventArgs);
                                        }
                                        if (!m_SummaryViewShown)
                                        {
                                            SetupCtcArrivalSummaryTaskView();
                                        }
                                    });
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Three commands get a second string argument from the factory;
            // ViewArrivedDeclarationCommand is created without one.
            CreateCtcArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateCtcArrivalCommandHandler, "action://ncts/arrival/create");
            OpenArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCtcArrivalCommandHandler, "action://ncts/arrival/open");
            ViewArrivedDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewArrivedDeclarationCommandHandler);
            AddUnloadingRemarksTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddUnloadingRemarksTaskCommandHandler, "action://ncts/unloadingRemarks/create");
        }

        /// <summary>
        /// Fetches the arrival for this trader and MRN, then publishes a view event for its first
        /// message summary of type "043". If nothing matches, it shows an alert instead.
        /// </summary>
        private void ViewArrivedDeclarationCommandHandler(object obj)
        {
            try
            {
                Logger.Debug(x => x.Message("Calling CTC service client to get arrival with Trader Reference: [{0}] and Movement Reference: [{1}]", m_ViewObject.TraderReference, m_ViewObject.MovementReferenceNumber));
                var ctcArrival = CtcServiceClient.GetCtcArrival(m_ViewObject.TraderReference, m_ViewObject.MovementReferenceNumber);
                if (ctcArrival != null && ctcArrival.MessagesSummary != null && ctcArrival.MessagesSummary.Any())
                {
                    // Putting the literal first means a summary whose MessageType is null simply
                    // fails to match and does not throw.
                    var messageSummary = ctcArrival.MessagesSummary.FirstOrDefault(x => "043".Equals(x.MessageType));
                    if (messageSummary != null)
                    {
                        m_EventAggregator.GetEvent<ViewArrivedDeclarationEvent>().Publish(new ViewArrivedDeclarationEventArgs
                        {
                            TraderReference = m_ViewObject.TraderReference,
                            MessageId = messageSummary.MessageLogId,
                            ArrivalId = ctcArrival.Id
                        });
                        return;
                    }
                }

                // Reached when the arrival is null, has no message summaries, or has none of type
                // "043".
                Logger.Debug(x => x.Message("There is no associated message 043 for arrival with local reference number :[{0}] and trader reference: [{1}].", m_ViewObject.LocalReferenceNumber, m_ViewObject.TraderReference));           
                m_MessageBoxService.Alert(Resources.CtcArrivalTaskPresenterDeclarationDataUnavailableCaption,
                                          Resources.CtcArrivalTaskPresenterDeclarationDataUnavailableMessage,
                                          Resources.CtcArrivalTaskPresenterDeclarationDataUnavailableDetails);
            }
            catch (Exception ex)
            {
                // The exception is logged and shown to the user as an error alert, then swallowed;
                // nothing is rethrown to the command caller.
                Logger.Error(x=>x.Message("An unexpected exception occurred when retrieving an NCTS CTC Arrival").Exception(ex));
                m_MessageBoxService.Alert("Get CTC Arrival", "An unexpected error occurred",
                                          "An unexpected error occurred when trying to Get CTC Arrival. If this problem persists, please contact the CYRETIX Helpdesk",
                                          DialogIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Needs m_ViewObject.ArrivalSummary to be non-null, since Status is read from it
        /// unguarded. Only a status containing "Permission to unload", ignoring case, publishes the
        /// unloading remarks event; any other status, or an empty one, gets an alert.
        /// </summary>
        private void AddUnloadingRemarksTaskCommandHandler(object obj)
        {
            if (!string.IsNullOrEmpty(m_ViewObject.ArrivalSummary.Status) && m_ViewObject.ArrivalSummary.Status.Contains("Permission to unload", StringComparison.OrdinalIgnoreCase))
            {
                m_EventAggregator.GetEvent<AddUnloadingRemarksForCtcArrivalEvent>().Publish(new AddUnloadingRemarksForCtcArrivalEventArgs
                                                                                            {
                                                                                                MovementReferenceNumber = m_ViewObject.MovementReferenceNumber,
                                                                                                CtcArrivalSummaryViewObject = m_ViewObject.ArrivalSummary,                                                                   
                                                                                                TraderReference = m_ViewObject.TraderReference
                                                                                            });
            }
            else
            {              
                m_MessageBoxService.Alert(Resources.UnableToCreateUnloadingRemarksCaption, Resources.UnableToCreateUnloadingRemarksMessage, Resources.UnableToCreateUnloadingRemarksInstruction);
            }
        }

        private void OpenCtcArrivalCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Open arrival with Lrn: [{0}] and Trader Ref: [{1}] .", m_ViewObject.LocalReferenceNumber, m_ViewObject.TraderReference));
            // Passes the wrapped movement entity itself, not the view object, to whoever handles
            // opening the arrival.
            m_EventAggregator.GetEvent<OpenCtcArrivalEvent>().Publish(new OpenCtcArrivalEventArgs
                                                                                    {
                                                                                        CtcMovement = m_ViewObject.WrappedEntity
                                                                                    });
        }

        /// <summary>
        /// Checks first that every external reference type marked mandatory for transit movements
        /// is present on the movement. If any are missing, it alerts and stops before publishing
        /// the create event.
        /// </summary>
        private void CreateCtcArrivalCommandHandler(object obj)
        {
            var missingCodes = GetMissingMandatoryExternalReferenceCodes();
            if (missingCodes.Any())
            {
                m_MessageBoxService.Alert(Resources.MissingExternalReferencesCaption,
                                          FormatMissingCodesMessage(missingCodes),
                                          Resources.MissingExternalReferencesForArrivalExplanation);
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Publishing Event to create CTC Arrival task with Trader Reference Number:[{0}].", m_ViewObject.TraderReference));
                var eventArgs = new CreateCtcMovementTaskEventArgs { MovementType = MovementSaveTypeEnum.CreateArrival, TraderReference = m_ViewObject.TraderReference };
                m_EventAggregator.GetEvent<CreateCtcTaskEvent>().Publish(eventArgs);
            }
            catch (Exception e)
            {
                // Unlike the declaration command, a failure here is logged and then rethrown to
                // the command caller.
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to CreateCtcArrival").Exception(e));
                throw;
            }
        }

        private IList<string> GetMissingMandatoryExternalReferenceCodes()
        {
            // Queries the lookup types flagged mandatory and takes their codes, then removes the
            // codes already on the movement. Except uses default, case-sensitive string equality
            // and also drops duplicates. Example: mandatory {A, B, C} with references {B} gives
            // {A, C}.
            return m_LookupService.Lookup(typeof(IExternalJobReferenceTypeLookup), new SequoiaQuery("MandatoryForTransitMovements = true")).Cast<IExternalJobReferenceTypeLookup>()
                            .Select(m => m.Code).Except(m_ViewObject.ExternalReferences.Select(x => x.Code)).ToList();
        }

        private string FormatMissingCodesMessage(IList<string> missingCodes)
        {
            // A null or empty list yields an empty message. The only caller passes a non-empty
            // list.
            if (missingCodes == null || missingCodes.Count == 0)
            {
                return string.Empty;
            }
            if (missingCodes.Count == 1)
            {
                return string.Format("External reference {0} must be added to this transit movement.", missingCodes[0]);
            }
            // Several codes are joined with ", " into a plural sentence, for example ["A", "C"]
            // gives "External references A, C must be added to this transit movement."
            var missingCodesAsCommaSeparatedString = string.Join(", ", missingCodes);
            return string.Format("External references {0} must be added to this transit movement.", missingCodesAsCommaSeparatedString);
        }

        private void SetupCtcArrivalSummaryTaskView()
        {
            // Each call resolves a new control from the container, so switching views creates a
            // fresh instance rather than reusing the earlier one.
            var hostedControl = m_UnityContainer.Resolve<ICtcArrivalSummaryTaskView>();
            hostedControl.SetPresenter(this);
            // Binds the control to the current ArrivalSummary object. Later saves update that same
            // object, which keeps this binding current.
            hostedControl.SetBindingSource(m_ViewObject.ArrivalSummary);
            View.SetHostedControl(hostedControl);
            m_HostedView = hostedControl;
            m_SummaryViewShown = true;
        }

        /// <summary>
        /// The task view is given the presenter only, with no binding source, because no arrival
        /// summary exists yet.
        /// </summary>
        private void SetupCtcArrivalTaskView()
        {
            var hostedControl = m_UnityContainer.Resolve<ICtcArrivalTaskView>();
            hostedControl.SetPresenter(this);
            m_HostedView = hostedControl;
            View.SetHostedControl(hostedControl);
            m_SummaryViewShown = false;
        }
    }
}
