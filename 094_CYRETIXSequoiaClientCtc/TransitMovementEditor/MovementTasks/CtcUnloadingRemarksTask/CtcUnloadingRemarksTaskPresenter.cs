/*
 * Shows the unloading-remarks task for one transit movement inside a task host view. It hosts
 * either a create sub-view, when the movement has no unloading remarks summary, or a summary
 * sub-view when it has one. The constructor subscribes to the saved and deleted events on the
 * event aggregator. SetupPresenter supplies the movement and picks the first sub-view. Until it
 * runs, both event handlers ignore events. Matching events update the summary on the view object
 * and swap sub-views on the UI thread. The commands publish open and create events built from the
 * same view object, and TearDown releases the hosted sub-view and both subscriptions.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcUnloadingRemarksTask
{
    /// <summary>
    /// Default implementation of the <see cref="ICtcUnloadingRemarksTaskPresenter"/> interface.
    /// </summary>
    internal class CtcUnloadingRemarksTaskPresenter : ICtcUnloadingRemarksTaskPresenter
    {

        /// <summary>
        /// One logger is shared by all instances, keyed by the declaring type found through
        /// reflection.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Movement event subscription tokens
        
        /// <summary>
        /// The tokens are kept so TearDown can unsubscribe exactly these two subscriptions from the
        /// shared event aggregator.
        /// </summary>
        private SubscriptionToken m_AfterCtcUnloadingRemarksSavedToken;
        private SubscriptionToken m_CtcUnloadingRemarksDeletedToken;

        #endregion

        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Holds whichever sub-view is hosted now, create or summary, so TearDown can call
        /// HostClosed on it.
        /// </summary>
        private ICtcUnloadingRemarksTaskView m_HostedView;

        private CtcMovementViewObject m_ViewObject;
        /// <summary>
        /// True while the summary sub-view is hosted. The handlers check it so they rebuild the
        /// hosted control only when the shown sub-view has to change.
        /// </summary>
        private bool m_SummaryViewShown;

        /// <summary>
        /// The task title
        /// </summary>
        public string Title
        {
            get { return "Unloading Remarks"; }
        }

        /// <summary>
        /// Gets a reference to the view.
        /// </summary>
        public ICtcTaskHostView View { get; set; }

        /// <summary>
        /// The display order of the task.
        /// </summary>
        public int DisplayOrder
        {
            get { return 30; }
        }

        /// <summary>
        /// The create Unloading Remarks command.
        /// </summary>
        /// <value>The create unloading remarks command.</value>
        public ICommand CreateCtcUnloadingRemarksCommand { get; private set; }

        /// <summary>
        /// Gets the open unloading remarks command.
        /// </summary>
        /// <value>The open Unloading Remarks command.</value>
        public ICommand OpenUnloadingRemarksCommand { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CtcUnloadingRemarksTaskPresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="unityContainer">The unity container.</param>
        public CtcUnloadingRemarksTaskPresenter(ICtcTaskHostView view, IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IUnityContainer unityContainer)
        {
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;

            m_UnityContainer = unityContainer;

            View = view;
            // Subscribing here means events can arrive before SetupPresenter; the handlers'
            // m_ViewObject null checks drop those.
            BindEvents();
            CreateCommands(delegateCommandFactory);
        }

        /// <summary>
        /// Setups the presenter.
        /// </summary>
        /// <param name="ctcMovementViewObject">The Ctc Movement view object.</param>
        public void SetupPresenter(CtcMovementViewObject ctcMovementViewObject)
        {
            m_ViewObject = ctcMovementViewObject;
            // For example, a movement with a null summary gets the create sub-view with its create
            // button, and any other movement gets the summary sub-view.
            if (m_ViewObject.UnloadingRemarksSummary == null)
                SetupCtcUnloadingRemarksTaskView();
            else
                SetupCtcUnloadingRemarksSummaryTaskView();
        }

        /// <summary>
        /// Tears down.
        /// </summary>
        public void TearDown()
        {
            // The null check covers TearDown called before SetupPresenter ever hosted a sub-view.
            // HostClosed lets the sub-view unbind its button command before the subscriptions go.
            if (m_HostedView != null)
                m_HostedView.HostClosed();
            if (m_AfterCtcUnloadingRemarksSavedToken != null)
                m_EventAggregator.GetEvent<AfterCtcUnloadingRemarksSavedEvent>().Unsubscribe(m_AfterCtcUnloadingRemarksSavedToken);

            if (m_CtcUnloadingRemarksDeletedToken != null)
                m_EventAggregator.GetEvent<CtcUnloadingRemarksDeletedEvent>().Unsubscribe(m_CtcUnloadingRemarksDeletedToken);
        }
        /// <summary>
        /// Binds the movement events.
        /// </summary>
        private void BindEvents()
        {
            m_AfterCtcUnloadingRemarksSavedToken = m_EventAggregator.GetEvent<AfterCtcUnloadingRemarksSavedEvent>().Subscribe(AfterCtcUnloadingRemarksSavedEventHandler);
            m_CtcUnloadingRemarksDeletedToken = m_EventAggregator.GetEvent<CtcUnloadingRemarksDeletedEvent>().Subscribe(CtcUnloadingRemarksDeletedEventHandler);
        }

        private void CtcUnloadingRemarksDeletedEventHandler(CtcUnloadingRemarksDeletedEventArgs eventArgs)
        {
            if (m_ViewObject == null) return;
            // Deletions are filtered first by trader reference, ignoring case. The movement
            // reference number is compared inside the UI-thread block.
            if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase)) return;
            ((ISynchronizeInvoke)View).SafeInvokeSync(() =>
            {
                // The reference check here uses ==, which is ordinal and case-sensitive, unlike
                // the trader check. Example: with matching trader reference and reference number,
                // the summary is cleared. If the summary sub-view was shown, the create sub-view
                // replaces it so remarks can be created again.
                if (m_ViewObject.UnloadingRemarksSummary != null &&
                    m_ViewObject.UnloadingRemarksSummary.MovementReferenceNumber ==
                    eventArgs.MovementReferenceNumber)
                {
                    m_ViewObject.UnloadingRemarksSummary = null;
                    if (m_SummaryViewShown)
                        SetupCtcUnloadingRemarksTaskView();
                }
            });
        }

        private void AfterCtcUnloadingRemarksSavedEventHandler(AfterCtcUnloadingRemarksSavedEventArgs eventArgs)
        {
            if (m_ViewObject == null) return;
            // Saves are matched only on the movement reference number, ignoring case. The trader
            // reference plays no part here.
            if (!eventArgs.MovementReferenceNumber.Equals(m_ViewObject.MovementReferenceNumber, StringComparison.OrdinalIgnoreCase)) return;
            ((ISynchronizeInvoke)View).SafeInvokeSync(() =>
            {
                // The first save builds a new summary from the event args. Later saves update the
                // existing object instead, so the instance already handed to the summary sub-view
                // through SetBindingSource stays the one it is bound to.
                if (m_ViewObject.UnloadingRemarksSummary == null)
                {
                    m_ViewObject.UnloadingRemarksSummary = new CtcUnloadingRemarksSummaryViewObject(eventArgs);
                }
                else
                {
                    m_ViewObject.UnloadingRemarksSummary.UpdateViewObjectFromEventArgs(eventArgs);
                }
                // When the summary sub-view is already shown, it is left in place and keeps its
                // binding to the updated summary.
                if (!m_SummaryViewShown)
                    SetupCtcUnloadingRemarksSummaryTaskView();
            });

        }


        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Both commands take an object parameter that their handlers ignore.
            CreateCtcUnloadingRemarksCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateUnloadingRemarksTaskCommandHandler);

            OpenUnloadingRemarksCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenUnloadingRemarksCommandHandler);
        }

        /// <summary>
        /// Handles the open Unloading Remarks command.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void OpenUnloadingRemarksCommandHandler(object obj)
        {
            // Both command handlers read m_ViewObject, so SetupPresenter must have run before
            // either command fires.
            Logger.Debug(x => x.Message("Publishing Event to open CTC Unloading Remarks with Trader Reference Number:[{0}].", m_ViewObject.TraderReference));
            // The event carries the movement reference number and the trader reference from the
            // current view object.
            m_EventAggregator.GetEvent<OpenCtcUnloadingRemarksEvent>().Publish(new OpenCtcUnloadingRemarksEventArgs { MovementReferenceNumber = m_ViewObject.MovementReferenceNumber, TraderReference = m_ViewObject.TraderReference });
        }

        /// <summary>
        /// Handles the create Unloading Remarks command.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void CreateUnloadingRemarksTaskCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Publishing Event to create CTC Unloading Remarks with Trader Reference Number:[{0}].", m_ViewObject.TraderReference));
            m_EventAggregator.GetEvent<CreateCtcUnloadingRemarksEvent>().Publish(new CreateCtcUnloadingRemarksEventArgs { MovementReferenceNumber = m_ViewObject.MovementReferenceNumber, TraderReference = m_ViewObject.TraderReference });
        }


        private void SetupCtcUnloadingRemarksTaskView()
        {
            // The sub-view is resolved from the container on each switch. SetPresenter runs before
            // hosting so the title and the create-button command binding are in place when it
            // appears.
            var hostedView = m_UnityContainer.Resolve<ICtcUnloadingRemarksTaskView>();
            hostedView.SetPresenter(this);
            m_HostedView = hostedView;
            View.SetHostedControl(hostedView);
            // The flag is reset here so a later saved event brings the summary sub-view back.
            m_SummaryViewShown = false;
        }

        private void SetupCtcUnloadingRemarksSummaryTaskView()
        {
            var hostedView = m_UnityContainer.Resolve<ICtcUnloadingRemarksSummaryTaskView>();
            hostedView.SetPresenter(this);
            // The summary sub-view binds to the very summary object held by the view object. This
            // is why the saved handler updates that object rather than replacing it while the
            // summary sub-view is shown.
            hostedView.SetBindingSource(m_ViewObject.UnloadingRemarksSummary);
            View.SetHostedControl(hostedView);
            m_HostedView = hostedView;
            m_SummaryViewShown = true;
        }
    }
}
