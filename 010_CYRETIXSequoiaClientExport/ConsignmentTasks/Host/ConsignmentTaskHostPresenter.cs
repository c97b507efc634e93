/*
 * Loads the task list of a shipment or consolidation from the server on a background worker and
 * shows one ICS declaration task presenter's view per task in the host view. SetupPresenter stores
 * the identifier and starts the first load; the retry command and ConsignmentLinksUpdatedEvent run
 * the same RefreshView again. m_ConsignmentTasks is shared by the background fetch, its completion
 * callback and the add-task command, which appends to it. The event subscription made in the
 * constructor stays active until HostClosed removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.ConsignmentTasks.Host
{
    /// <summary>
    /// Consignment task host presenter.
    /// </summary>
    public class ConsignmentTaskHostPresenter : IConsignmentTaskHostPresenter
    {
        #region class members

        /// <summary>
        /// Logger instance.
        /// </summary>
        private static readonly ILoggingService m_Logger =
            new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The unity container.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The message box service.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The consignment tasks.
        /// </summary>
        private IList<IConsignmentTaskStatus> m_ConsignmentTasks;

        /// <summary>
        /// The consignment identifier.
        /// </summary>
        private IEntityIdentifier m_ConsignmentIdentifier;

        /// <summary>
        /// The consignment links updated event.
        /// </summary>
        private SubscriptionToken m_ConsignmentLinksUpdatedEvent;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets ConsignmentTaskHostView.
        /// </summary>
        public IConsignmentTaskHostView View { get; set; }

        /// <summary>
        /// Gets or sets the add new ics task command.
        /// </summary>
        public ICommand AddTaskCommand { get; private set; }

        /// <summary>
        /// Gets or sets the retry command.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsignmentTaskHostPresenter"/> class.
        /// </summary>
        /// <param name="unityContainer">
        /// The unity container.
        /// </param>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="eventAggregator">
        /// The event aggregator.
        /// </param>
        /// <param name="messageBoxService">
        /// The message box service.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain Entities Provider.
        /// </param>
        public ConsignmentTaskHostPresenter(
            IUnityContainer unityContainer,
            IConsignmentTaskHostView view,
            IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            View = view;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The command factory comes from the container rather than the constructor arguments,
            // and the commands exist before the event subscription starts.
            var delegateCommandFactory = m_UnityContainer.SafeResolve<IDelegateCommandFactory>();
            CreateCommands(delegateCommandFactory);
            // The token kept by this call is what HostClosed later uses to unsubscribe, so the
            // handler keeps receiving events until then.
            SubscribeToEvents();
        }

        #endregion

        #region public methods
        /// <summary>
        /// The Load method.
        /// </summary>
        /// <param name="consignmentIdentifier">
        /// The consignment identifier.
        /// </param>
        public void SetupPresenter(IEntityIdentifier consignmentIdentifier)
        {
            // The view receives its presenter before any refresh touches it.
            View.SetPresenter(this);
            // The field must be set before RefreshView, because the background lambdas read
            // m_ConsignmentIdentifier for the entity type, and the consolidation branch also reads
            // it for the ID.
            m_ConsignmentIdentifier = consignmentIdentifier;
            RefreshView(consignmentIdentifier);
        }

        /// <summary>
        /// The dispose method.
        /// </summary>
        public void HostClosed()
        {
            // Unsubscribe is only attempted when a subscription token was stored.
            if (m_ConsignmentLinksUpdatedEvent != null)
            {
                m_EventAggregator.GetEvent<ConsignmentLinksUpdatedEvent>().Unsubscribe(m_ConsignmentLinksUpdatedEvent);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The subscribe to events.
        /// </summary>
        private void SubscribeToEvents()
        {
            m_ConsignmentLinksUpdatedEvent =
                m_EventAggregator.GetEvent<ConsignmentLinksUpdatedEvent>().Subscribe(ConsignmentLinksUpdatedEventHandler);
        }

        /// <summary>
        /// The consignment links updated event handler.
        /// </summary>
        /// <param name="parentEntityIdentifier">
        /// The parent entity identifier.
        /// </param>
        private void ConsignmentLinksUpdatedEventHandler(IEntityIdentifier parentEntityIdentifier)
        {
            // A refresh happens either when the event names this host's own entity, or when it
            // names a consolidation that this host's shipment belongs to. For example, a shipment
            // host receiving an event for consolidation 7 asks the server for its shipment's
            // consolidation and refreshes only if the answer is 7.
            if (parentEntityIdentifier.Id == m_ConsignmentIdentifier.Id)
            {
                RefreshView(m_ConsignmentIdentifier);
            }
            else if (parentEntityIdentifier.EntityType == "IConsolidation"
                && m_ConsignmentIdentifier.EntityType == "IShipment")
            {
                // The linking service is called synchronously inside the handler, once for each
                // consolidation event that reaches this branch.
                var serviceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                m_Logger.Debug(x => x.Message("Calling EntityLinkingServiceClient GetConsolidationAssociatedToShipment for Consolidation ID  [{0}].", this.m_ConsignmentIdentifier.Id));
                var consolidationId = serviceClient.GetConsolidationAssociatedToShipment(
                    m_ConsignmentIdentifier);

                // A shipment not linked to any consolidation yields null and causes no refresh.
                if (consolidationId != null
                    && consolidationId.Id == parentEntityIdentifier.Id)
                {
                    RefreshView(m_ConsignmentIdentifier);
                }
            }
        }

        /// <summary>
        /// The create commands.
        /// </summary>
        /// <param name="delegateCommandFactory">
        /// The delegate command factory.
        /// </param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Both commands ignore their object parameter, so the view can execute them with any
            // argument.
            AddTaskCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddTaskCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// The retry command handler method.
        /// </summary>
        /// <param name="obj">
        /// The param obj.
        /// </param>
        private void RetryCommandHandler(object obj)
        {
            // Retrying repeats the whole fetch with the stored identifier, clearing and rebuilding
            // every task view.
            RefreshView(m_ConsignmentIdentifier);
        }

        /// <summary>
        /// The add task command event handler method.
        /// </summary>
        /// <param name="obj">
        /// The param obj.
        /// </param>
        private void AddTaskCommandHandler(object obj)
        {
            // Either a new ICS task is added, or the user is warned that the consignment already
            // has one.
            if (CanAddIcsTask())
            {
                var consignmentTaskStatus =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IConsignmentTaskStatus>();
                // The new entity is appended to the shared list, so later CanAddIcsTask checks
                // include it.
                m_ConsignmentTasks.Add(consignmentTaskStatus);
                AddNewIcsConsignmentTask(consignmentTaskStatus);
            }
            else
            {
                // Dropping the first character and lower-casing turns "IShipment" into "shipment"
                // and "IConsolidation" into "consolidation" for the warning text.
                var stringTaskType = m_ConsignmentIdentifier.EntityType.Substring(1).ToLower();
                m_MessageBoxService.Alert(Resources.ConsignmentTaskHostPresenterAddTaskFailureCaption,
                    Resources.ConsignmentTaskHostPresenterAddTaskFailureMessage,
                    string.Format(Resources.ConsignmentTaskHostPresenterAddTaskFailureExplanation, stringTaskType),
                    DialogIcon.Warning);
            }
        }

        /// <summary>
        /// Adds new ICS task.
        /// </summary>
        /// <param name="consignmentTaskStatus">
        /// The consignment Task Status.
        /// </param>
        private void AddNewIcsConsignmentTask(IConsignmentTaskStatus consignmentTaskStatus)
        {
            // A presenter is resolved by the ICS declaration registration name on each call, and
            // one is used for each task shown.
            var icsPresenter = m_UnityContainer.Resolve<IConsignmentTaskPresenter>(
                ConsignmentTaskTypeNames.IcsDeclarationTaskName);
            // Every task presenter is tied to the same host consignment identifier, whatever task
            // status it receives.
            icsPresenter.SetupPresenter(consignmentTaskStatus, m_ConsignmentIdentifier);
            // The task view's height is passed along with the view.
            View.AddActionTask(icsPresenter.View, icsPresenter.Height);
        }

        /// <summary>
        /// Gets a bool value indicating whether an ICS task can be added to the consolidation.
        /// </summary>
        /// <returns>
        /// Returns a bool value.
        /// </returns>
        private bool CanAddIcsTask()
        {
            // Adding is blocked when any task has an ICS consignment whose Status is not exactly
            // "Cancelled" (case-sensitive), or has no ICS consignment but a TaskType containing
            // "icsCustomsAction" in any case. For example, a single task with a "Cancelled"
            // consignment allows adding, one with any other status blocks it, and an empty list
            // allows it.
            return !m_ConsignmentTasks.Any(
                x => (x.IcsConsignment != null && !x.IcsConsignment.Status.Equals("Cancelled"))
                     || (x.IcsConsignment == null
                         && x.TaskType.Contains("icsCustomsAction",
                             StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Refresh the view.
        /// </summary>
        /// <param name="consignmentIdentifier">The consignment Identifier.</param>
        private void RefreshView(IEntityIdentifier consignmentIdentifier)
        {
            // DoWork fetches into m_ConsignmentTasks, and the completion callback rebuilds the
            // view from that field.
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker =
                backgroundWorkerProvider.GetBackgroundWorker(
                    (obj, e) =>
                        {
                            // An entity type that is neither "IShipment" nor "IConsolidation"
                            // makes no call and leaves the list from any earlier fetch in place.
                            if (m_ConsignmentIdentifier.EntityType == "IShipment")
                            {
                                m_Logger.Debug(x => x.Message("Calling ShipmentServiceClient GetShipmentTasks for Shipment ID  [{0}].", this.m_ConsignmentIdentifier.Id));
                                var serviceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                                // The shipment branch uses the parameter, while the consolidation
                                // branch uses the field; every caller in this class passes the
                                // field, so both hold the same identifier.
                                m_ConsignmentTasks = serviceClient.GetShipmentTasks(consignmentIdentifier);
                            }
                            else if (m_ConsignmentIdentifier.EntityType == "IConsolidation")
                            {
                                m_Logger.Debug(x => x.Message("Calling Consolidation ServiceClient GetConsolidationTasks for Consolidation ID  [{0}].", this.m_ConsignmentIdentifier.Id));
                                var serviceClient =
                                    m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                                m_ConsignmentTasks = serviceClient.GetConsolidationTasks(m_ConsignmentIdentifier);
                            }

                            // The result is also set on the event args, but the completion
                            // callback reads the field instead.
                            e.Result = m_ConsignmentTasks;
                        },
                    (obj, e) =>
                        {
                            try
                            {
                                // e.Error is set when DoWork threw, for example when a service
                                // call failed; the view then shows the fetch error with a "Retry"
                                // option instead of task views.
                                if (e.Error == null)
                                {
                                    // Existing task views are cleared first, so repeated refreshes
                                    // from retry or link events don't duplicate them.
                                    View.ClearAllTask();
                                    // With no tasks on the server, a blank status is created and
                                    // shown, so the host still displays one task view. Its type
                                    // URI is the shipment one for "IShipment" and the
                                    // consolidation one for any other entity type.
                                    if (!m_ConsignmentTasks.Any())
                                    {
                                        m_Logger.Debug(x => x.Message("No existing tasks found for the shipment, creating empty consignment task."));
                                        var consignmentTaskStatus =
                                            m_DomainEntitiesProvider
                                            .CreateSequoiaEntity<IConsignmentTaskStatus>();
                                        consignmentTaskStatus.TaskType =
                                            m_ConsignmentIdentifier.EntityType == "IShipment"
                                                ? ConsignmentTaskTypeConstants.shipmentTaskTypeUri
                                                : ConsignmentTaskTypeConstants.consolidationTaskTypeUri;
                                        // The placeholder also goes into the shared list, so
                                        // CanAddIcsTask evaluates it as well.
                                        m_ConsignmentTasks.Add(consignmentTaskStatus);
                                        AddNewIcsConsignmentTask(consignmentTaskStatus);
                                    }
                                    else
                                    {
                                        // Each fetched task gets its own ICS presenter, in list
                                        // order.
                                        foreach (var consignmentTask in m_ConsignmentTasks)
                                        {
                                            AddNewIcsConsignmentTask(consignmentTask);
                                        }
                                    }

                                    // The busy flag is cleared only on the success path.
                                    View.IsBusy = false;
                                }
                                else
                                {
                                    View.ShowError(
                                        ErrorCodes.ConsignmentTaskFetchErrorCode,
                                        Resources.ConsignmentTaskHostPresenterFetchErrorCaption,
                                        Resources.ConsignmentTaskHostPresenterFetchErrorDescription,
                                        "Retry");
                                }
                            }
                            catch (Exception ex)
                            {
                                // This catches exceptions thrown while building the task views,
                                // shows the same error as a failed fetch, and logs the exception.
                                View.ShowError(
                                    ErrorCodes.ConsignmentTaskFetchErrorCode,
                                    Resources.ConsignmentTaskHostPresenterFetchErrorCaption,
                                    Resources.ConsignmentTaskHostPresenterFetchErrorDescription,
                                    "Retry");

                                // Exception handling
                                m_Logger.Error(
                                    x =>
                                    x.Message(
                                        "An unexpected exception occured whilst setting up consignment task.")
                                    .Exception(ex));
                            }
                        });

            // The busy flag is set and the worker started inside SafeInvokeSync on the view,
            // before any task work begins.
            View.SafeInvokeSync(
                () =>
                    {
                        View.IsBusy = true;
                        backgroundWorker.RunWorkerAsync();
                    });
        }
        #endregion
    }
}
