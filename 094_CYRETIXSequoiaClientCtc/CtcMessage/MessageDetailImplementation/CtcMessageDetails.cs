// Written for the build: the message detail presenters and views that CtcModule registers per CTC message type (no file of the
// first commit holds them). Each presenter resolves the view registered for its message type, hands it the message summary, and
// fetches the message's response (ICtcServiceClient.GetMessageById) for the view to show; the presenters of the rejection
// messages (051, 055, 056, 057) show the rejection's errors through the CTC error dialog manager. Each view shows the summary and
// the part of the response it is given in a read-only property grid.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message009;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message025;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message035;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message043;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message051;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message055;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message056;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message057;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message060;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message182;
using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Unity;
using ICtcMessageSummary = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary;

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation
{
    /// <summary>
    /// Shows a CTC message's details. A presenter resolves from the Unity container the view
    /// registered under its message type. Initialise hands the view the summary, then asks the CTC
    /// service client for the message's response. A failed fetch is logged and the summary stays;
    /// otherwise ShowResponse passes the response, or the part its message type carries, to the
    /// view, which puts it in a property grid. Rejection presenters (051, 055, 056, 057) add a
    /// command that sends the message to the error dialog manager, and their views wire it to a
    /// button in SetPresenter.
    /// </summary>
    public abstract class CtcMessageDetailPresenterBase<TView> : ICtcMessageDetailPresenter where TView : ICtcMessageDetailView
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Unity's Resolve by name throws if no view is registered under messageType, so each
        /// presenter needs its view registered under its code. Derived constructors run after this
        /// one, which is why they can already use TypedView.
        /// </summary>
        protected CtcMessageDetailPresenterBase(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, string messageType)
        {
            m_ServiceClientFactory = serviceClientFactory;
            TypedView = unityContainer.Resolve<TView>(messageType);
        }

        /// <summary>
        /// Resolved once in the constructor and kept for the presenter's lifetime.
        /// </summary>
        protected TView TypedView { get; }

        public ICtcMessageDetailView View => TypedView;

        /// <summary>
        /// Null until Initialise runs.
        /// </summary>
        protected ICtcMessageSummary Message { get; private set; }

        /// <summary>
        /// Also set by Initialise; TraderReference and the entity type sent with the errors are
        /// worked out from it.
        /// </summary>
        protected ISequoiaEntity RelatedEntity { get; private set; }

        /// <summary>
        /// The first non-null trader reference among a declaration, an arrival or unloading
        /// remarks; any other entity, or a declaration whose TraderReference is null, gives null.
        /// </summary>
        protected string TraderReference =>
            (RelatedEntity as ICtcDeclaration)?.TraderReference ?? (RelatedEntity as ICtcArrival)?.TraderReference ?? (RelatedEntity as ICtcUnloadingRemarks)?.TraderReference;

        /// <summary>
        /// Message and RelatedEntity are set before the fetch because TraderReference reads
        /// RelatedEntity. The summary goes to the view first, so it is shown even when no response
        /// arrives.
        /// </summary>
        public void Initialise(ICtcMessageSummary message, ISequoiaEntity sequoiaEntity)
        {
            Message = message;
            RelatedEntity = sequoiaEntity;
            TypedView.SetDataSource(message, sequoiaEntity);

            ICtcResponse response = null;
            try
            {
                // Any exception from getting the client or fetching the message is logged and
                // swallowed, leaving response null.
                response = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>().GetMessageById(message.MessageLogId, TraderReference);
            }
            catch (Exception ex)
            {
                // The log names the message type and log id so a failed fetch can be traced.
                Logger.Error(x => x.Message("Unable to fetch CTC message {0} [{1}]", message.MessageType, message.MessageLogId).Exception(ex));
            }

            // A null response leaves the summary showing.
            if (response != null) ShowResponse(response);
        }

        /// <summary>Hands the part of the response that this message type carries to the view.</summary>
        protected virtual void ShowResponse(ICtcResponse response)
        {
            (TypedView as CtcMessageDetailViewBase)?.ShowDetails(response);
        }

        /// <summary>
        /// Does nothing here; the rejection presenters override it to clear their view's grid.
        /// </summary>
        public virtual void TearDown()
        {
        }
    }

    /// <summary>The presenter of a rejection message: its errors are shown by the CTC error dialog manager.</summary>
    public abstract class CtcRejectionMessageDetailPresenterBase : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        private readonly IShowCtcErrorDialogManager m_ShowErrorDialogManager;

        protected CtcRejectionMessageDetailPresenterBase(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory,
                                                          IShowCtcErrorDialogManager showErrorDialogManager, IDelegateCommandFactory commandFactory, string messageType)
            : base(unityContainer, serviceClientFactory, messageType)
        {
            m_ShowErrorDialogManager = showErrorDialogManager;
            // The command ignores its parameter; the view's button executes it with null.
            ShowErrorsCommand = commandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
        }

        /// <summary>
        /// Created once per presenter; the matching view reads it in SetPresenter.
        /// </summary>
        public ICommand ShowErrorsCommand { get; }

        private void ShowErrorsCommandHandler(object obj)
        {
            // Arrival and unloading remarks map to their own entity types; anything else, whether
            // a declaration, another entity or null, is treated as Departure.
            var entityType = RelatedEntity is ICtcArrival ? CtcEntityTypeEnum.Arrival
                           : RelatedEntity is ICtcUnloadingRemarks ? CtcEntityTypeEnum.UnloadingRemarks
                           : CtcEntityTypeEnum.Departure;
            // Only this one message is passed, with the trader reference worked out from
            // RelatedEntity.
            m_ShowErrorDialogManager.ShowMostRecentErrors(new List<ICtcMessageSummary> { Message }, TraderReference, entityType);
        }

        /// <summary>
        /// Clears the view's grid only when the resolved view derives from
        /// CtcMessageDetailViewBase.
        /// </summary>
        public override void TearDown()
        {
            (TypedView as CtcMessageDetailViewBase)?.TearDown();
        }
    }

    /// <summary>
    /// Presenters like this one only name their message type, which selects the view. They keep the
    /// base ShowResponse, so their view shows the whole response in place of the summary.
    /// </summary>
    public class CtcMessageDetailPresenter007 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter007(IUnityContainer c, IServiceClientFactory f) : base(c, f, "007") { }
    }

    /// <summary>
    /// The typed view interface lets this presenter call the view's own setters without casting.
    /// </summary>
    public class CtcMessageDetailPresenter009 : CtcMessageDetailPresenterBase<I009CtcMessageDetailView>, I009CtcMessageDetailPresenter
    {
        /// <summary>
        /// SetPresenter is called here, after the base has resolved the view, so the view is linked
        /// before Initialise.
        /// </summary>
        public CtcMessageDetailPresenter009(IUnityContainer c, IServiceClientFactory f) : base(c, f, "009") { TypedView.SetPresenter(this); }
        /// <summary>
        /// Only the invalidation decision is shown; when it is null the view's grid is emptied and
        /// disabled.
        /// </summary>
        protected override void ShowResponse(ICtcResponse response) { TypedView.Set009NotificationDetails(response.InvalidationDecision); }
    }

    public class CtcMessageDetailPresenter014 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter014(IUnityContainer c, IServiceClientFactory f) : base(c, f, "014") { }
    }

    public class CtcMessageDetailPresenter015 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter015(IUnityContainer c, IServiceClientFactory f) : base(c, f, "015") { }
    }

    public class CtcMessageDetailPresenter019 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter019(IUnityContainer c, IServiceClientFactory f) : base(c, f, "019") { }
    }

    public class CtcMessageDetailPresenter025 : CtcMessageDetailPresenterBase<I025CtcMessageDetailView>, I025CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter025(IUnityContainer c, IServiceClientFactory f) : base(c, f, "025") { TypedView.SetPresenter(this); }
        /// <summary>
        /// The view picks the goods release notification out of the response.
        /// </summary>
        protected override void ShowResponse(ICtcResponse response) { TypedView.SetNotificationDetails(response); }
    }

    public class CtcMessageDetailPresenter028 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter028(IUnityContainer c, IServiceClientFactory f) : base(c, f, "028") { }
    }

    public class CtcMessageDetailPresenter029 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter029(IUnityContainer c, IServiceClientFactory f) : base(c, f, "029") { }
    }

    public class CtcMessageDetailPresenter035 : CtcMessageDetailPresenterBase<I035CtcMessageDetailView>, I035CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter035(IUnityContainer c, IServiceClientFactory f) : base(c, f, "035") { TypedView.SetPresenter(this); }
        /// <summary>
        /// The view shows only the recovery notification.
        /// </summary>
        protected override void ShowResponse(ICtcResponse response) { TypedView.SetNotificationDetails(response); }
    }

    public class CtcMessageDetailPresenter043 : CtcMessageDetailPresenterBase<I043CtcMessageDetailView>, I043CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter043(IUnityContainer c, IServiceClientFactory f) : base(c, f, "043") { TypedView.SetPresenter(this); }
        /// <summary>
        /// The view shows only the unloading permission.
        /// </summary>
        protected override void ShowResponse(ICtcResponse response) { TypedView.SetNotificationDetails(response); }
    }

    public class CtcMessageDetailPresenter044 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter044(IUnityContainer c, IServiceClientFactory f) : base(c, f, "044") { }
    }

    public class CtcMessageDetailPresenter045 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter045(IUnityContainer c, IServiceClientFactory f) : base(c, f, "045") { }
    }

    public class CtcMessageDetailPresenter051 : CtcRejectionMessageDetailPresenterBase, I051CtcMessageDetailPresenter
    {
        /// <summary>
        /// The base view type is ICtcMessageDetailView, so the presenter is handed over only if the
        /// resolved view implements I051CtcMessageDetailView; otherwise the view gets no
        /// show-errors command. The rejection presenters keep the base ShowResponse and show the
        /// whole response.
        /// </summary>
        public CtcMessageDetailPresenter051(IUnityContainer c, IServiceClientFactory f, IShowCtcErrorDialogManager m, IDelegateCommandFactory d) : base(c, f, m, d, "051") { (TypedView as I051CtcMessageDetailView)?.SetPresenter(this); }
    }

    public class CtcMessageDetailPresenter055 : CtcRejectionMessageDetailPresenterBase, I055CtcMessageDetailPresenter
    {
        /// <summary>
        /// Same wiring as 051, with the view resolved under "055".
        /// </summary>
        public CtcMessageDetailPresenter055(IUnityContainer c, IServiceClientFactory f, IShowCtcErrorDialogManager m, IDelegateCommandFactory d) : base(c, f, m, d, "055") { (TypedView as I055CtcMessageDetailView)?.SetPresenter(this); }
    }

    public class CtcMessageDetailPresenter056 : CtcRejectionMessageDetailPresenterBase, I056CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter056(IUnityContainer c, IServiceClientFactory f, IShowCtcErrorDialogManager m, IDelegateCommandFactory d) : base(c, f, m, d, "056") { (TypedView as I056CtcMessageDetailView)?.SetPresenter(this); }
    }

    public class CtcMessageDetailPresenter057 : CtcRejectionMessageDetailPresenterBase, I057CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter057(IUnityContainer c, IServiceClientFactory f, IShowCtcErrorDialogManager m, IDelegateCommandFactory d) : base(c, f, m, d, "057") { (TypedView as I057CtcMessageDetailView)?.SetPresenter(this); }
    }

    public class CtcMessageDetailPresenter060 : CtcMessageDetailPresenterBase<I060CtcMessageDetailView>, I060CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter060(IUnityContainer c, IServiceClientFactory f) : base(c, f, "060") { TypedView.SetPresenter(this); }
        protected override void ShowResponse(ICtcResponse response)
        {
            // ControlDecisionNotification may be null; the ?. then passes a null type as well, and
            // the grid is emptied and disabled.
            var notification = response.ControlDecisionNotification;
            TypedView.Set060NotificationDetails(notification, notification?.NotificationType);
        }
    }

    public class CtcMessageDetailPresenter182 : CtcMessageDetailPresenterBase<I182CtcMessageDetailView>, I182CtcMessageDetailPresenter
    {
        public CtcMessageDetailPresenter182(IUnityContainer c, IServiceClientFactory f) : base(c, f, "182") { TypedView.SetPresenter(this); }
        /// <summary>
        /// The view shows only the forwarded incident notification.
        /// </summary>
        protected override void ShowResponse(ICtcResponse response) { TypedView.SetNotificationDetails(response); }
    }

    public class CtcMessageDetailPresenter928 : CtcMessageDetailPresenterBase<ICtcMessageDetailView>
    {
        public CtcMessageDetailPresenter928(IUnityContainer c, IServiceClientFactory f) : base(c, f, "928") { }
    }

    /// <summary>Shows a message summary and then the message's details in a read-only property grid.</summary>
    public class CtcMessageDetailViewBase : BaseAsynchronousDataView, ICtcMessageDetailView
    {
        /// <summary>
        /// Filling the control, with its help pane and toolbar hidden, the grid lists the
        /// properties of whatever object it is given.
        /// </summary>
        private readonly PropertyGrid m_DetailsGrid = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false };

        /// <summary>
        /// The base constructor adds the grid first; derived views add their controls after it.
        /// </summary>
        public CtcMessageDetailViewBase()
        {
            Controls.Add(m_DetailsGrid);
            // When the grid receives focus, the item already selected in it is selected again.
            m_DetailsGrid.Enter += (sender, e) => m_DetailsGrid.SelectedGridItem?.Select();
        }

        /// <summary>
        /// The related entity is not used by the view; the summary fills the grid until a response
        /// replaces it.
        /// </summary>
        public void SetDataSource(ICtcMessageSummary dataSource, ISequoiaEntity sequoiaEntity)
        {
            ShowDetails(dataSource);
        }

        /// <summary>
        /// Public so presenters can put a response, or part of one, in place of the summary.
        /// </summary>
        public void ShowDetails(object details)
        {
            m_DetailsGrid.SelectedObject = details;
            // A null object disables the grid: a 025 response without a goods release notification
            // leaves an empty, disabled grid.
            m_DetailsGrid.Enabled = details != null;
        }

        public void TearDown()
        {
            // Drops the grid's reference to the shown object.
            m_DetailsGrid.SelectedObject = null;
        }
    }

    /// <summary>
    /// These views add nothing to the base and show whatever object they are given.
    /// </summary>
    public class Ctc007MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc014MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc015MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc019MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc028MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc029MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc044MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc045MessageDetailView : CtcMessageDetailViewBase { }
    public class Ctc928MessageDetailView : CtcMessageDetailViewBase { }

    public class Ctc009MessageDetailView : CtcMessageDetailViewBase, I009CtcMessageDetailView
    {
        /// <summary>
        /// The presenter is not kept; the view only shows what the presenter passes it.
        /// </summary>
        public void SetPresenter(I009CtcMessageDetailPresenter presenter) { }
        public void Set009NotificationDetails(ICtcResponse009 response009) { ShowDetails(response009); }
    }

    public class Ctc025MessageDetailView : CtcMessageDetailViewBase, I025CtcMessageDetailView
    {
        public void SetPresenter(I025CtcMessageDetailPresenter presenter) { }
        public void SetNotificationDetails(ICtcResponse response) { ShowDetails(response.GoodsReleaseNotification); }
    }

    public class Ctc035MessageDetailView : CtcMessageDetailViewBase, I035CtcMessageDetailView
    {
        public void SetPresenter(I035CtcMessageDetailPresenter presenter) { }
        public void SetNotificationDetails(ICtcResponse ctcResponse) { ShowDetails(ctcResponse.RecoveryNotification); }
    }

    public class Ctc043MessageDetailView : CtcMessageDetailViewBase, I043CtcMessageDetailView
    {
        public void SetPresenter(I043CtcMessageDetailPresenter presenter) { }
        public void SetNotificationDetails(ICtcResponse response) { ShowDetails(response.UnloadingPermission); }
    }

    public class Ctc060MessageDetailView : CtcMessageDetailViewBase, I060CtcMessageDetailView
    {
        public void SetPresenter(I060CtcMessageDetailPresenter presenter) { }
        /// <summary>
        /// The notification type description is not shown.
        /// </summary>
        public void Set060NotificationDetails(ICtcResponse060 response060, string notificationTypeDescription) { ShowDetails(response060); }
    }

    public class Ctc182MessageDetailView : CtcMessageDetailViewBase, I182CtcMessageDetailView
    {
        public void SetPresenter(I182CtcMessageDetailPresenter presenter) { }
        public void SetNotificationDetails(ICtcResponse ctcResponse) { ShowDetails(ctcResponse.ForwardedIncidentNotification); }
    }

    /// <summary>A rejection message's view: the summary, the rejection, and a button that shows its errors.</summary>
    public class CtcRejectionMessageDetailView : CtcMessageDetailViewBase
    {
        /// <summary>
        /// Added after the grid, so WinForms docks this button at the bottom first and the filling
        /// grid takes the space above it.
        /// </summary>
        private readonly Button m_ShowErrorsButton = new Button { Text = "Show errors", Dock = DockStyle.Bottom };
        private ICommand m_ShowErrorsCommand;

        public CtcRejectionMessageDetailView()
        {
            Controls.Add(m_ShowErrorsButton);
            // The click runs the command with null as its parameter; until SetPresenter supplies a
            // command, clicking does nothing.
            m_ShowErrorsButton.Click += (sender, e) => m_ShowErrorsCommand?.Execute(null);
        }

        /// <summary>
        /// Protected, so only the numbered rejection views set the command, from their
        /// SetPresenter.
        /// </summary>
        protected void SetShowErrorsCommand(ICommand command) { m_ShowErrorsCommand = command; }
    }

    public class Ctc051MessageDetailView : CtcRejectionMessageDetailView, I051CtcMessageDetailView
    {
        /// <summary>
        /// Hands the button the presenter's ShowErrorsCommand.
        /// </summary>
        public void SetPresenter(I051CtcMessageDetailPresenter presenter) { SetShowErrorsCommand(presenter.ShowErrorsCommand); }
    }

    public class Ctc055MessageDetailView : CtcRejectionMessageDetailView, I055CtcMessageDetailView
    {
        public void SetPresenter(I055CtcMessageDetailPresenter presenter) { SetShowErrorsCommand(presenter.ShowErrorsCommand); }
    }

    public class Ctc056MessageDetailView : CtcRejectionMessageDetailView, I056CtcMessageDetailView
    {
        public void SetPresenter(I056CtcMessageDetailPresenter presenter) { SetShowErrorsCommand(presenter.ShowErrorsCommand); }
    }

    public class Ctc057MessageDetailView : CtcRejectionMessageDetailView, I057CtcMessageDetailView
    {
        public void SetPresenter(I057CtcMessageDetailPresenter presenter) { SetShowErrorsCommand(presenter.ShowErrorsCommand); }
    }
}
