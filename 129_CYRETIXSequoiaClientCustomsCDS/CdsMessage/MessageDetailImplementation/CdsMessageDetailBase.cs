// Written for the build: the message detail presenter and view that the module registers for each CDS notification type
// (ACC, RCV, CLE, ...) and that no file held. They do what the one written pair (ALV) does: the presenter fetches the
// errors the message carries, resolves the view registered under its message type, shows the "view errors" button when
// there are errors and publishes ShowCdsDeclarationErrorsEvent for them; the view shows the notification's LRN, MRN,
// action time and description.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation
{
    /// <summary>
    /// Shared presenter for message details. SetMessage stores the message, fetches its errors,
    /// resolves the view registered under the subclass's message type, attaches itself to that view
    /// and hands it the message. ViewErrorsCommand then publishes those errors. Before SetMessage
    /// runs, the command does nothing, because the error list starts empty.
    /// </summary>
    public abstract class CdsMessageDetailPresenterBase : ICdsMessageDetailPresenter
    {
        /// <summary>
        /// Built once in a static initializer, where the declaring type of GetCurrentMethod is this
        /// base class, so every subclass logs under the base type.
        /// </summary>
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Name passed to the Unity container when resolving the view, such as "ACC" or "Failure".
        /// </summary>
        private readonly string m_MessageType;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IUnityContainer m_UnityContainer;
        private ICdsMessage m_Message;
        /// <summary>
        /// Starts empty and becomes null when fetching fails. Both the button visibility check and
        /// the command handler accept either value.
        /// </summary>
        private IList<ICdsError> m_Errors = new List<ICdsError>();

        protected CdsMessageDetailPresenterBase(string messageType, IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider, IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer)
        {
            m_MessageType = messageType;
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The service client is obtained once and reused for every SetMessage call on this
            // presenter.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            ViewErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewErrorsCommandHandler);
        }

        /// <summary>
        /// Null until SetMessage runs, and resolved again on each later call.
        /// </summary>
        public ICdsMessageDetailView View { get; private set; }

        public ICommand ViewErrorsCommand { get; private set; }

        /// <summary>
        /// Order matters here. m_Message must be set before FetchErrors reads its Id, and the
        /// errors must be fetched before the view is told whether to show the error button.
        /// </summary>
        public void SetMessage(ICdsMessage message)
        {
            m_Message = message;
            m_Errors = FetchErrors();

            View = m_UnityContainer.Resolve<ICdsMessageDetailView>(m_MessageType);
            // Only views that derive from CdsMessageDetailViewBase get the presenter and the
            // button setting; any other ICdsMessageDetailView receives just the data source.
            var view = View as CdsMessageDetailViewBase;
            if (view != null)
            {
                view.SetPresenter(this);
                // A failed fetch (null) or zero errors hides the button; for example, two errors
                // show it.
                view.ShowErrorButton(m_Errors != null && m_Errors.Any());
            }

            View.SetDataSource(message);
        }

        public void TearDown()
        {
        }

        /// <summary>
        /// Returns early when there are no errors, so the event is never published with an empty or
        /// null list. The MRN is taken from the notification and is null when there is no
        /// notification.
        /// </summary>
        private void ViewErrorsCommandHandler(object obj)
        {
            if (m_Errors == null || !m_Errors.Any())
                return;

            m_EventAggregator.GetEvent<ShowCdsDeclarationErrorsEvent>().Publish(new ShowCdsDeclarationErrorsEventPayload
            {
                CdsMessageId = m_Message.Id,
                Errors = m_Errors,
                LocalReferenceNumber = m_Message.LocalReferenceNumber,
                MovementReferenceNumber = m_Message.Notification == null ? null : m_Message.Notification.MovementReferenceNumber
            });
        }

        private IList<ICdsError> FetchErrors()
        {
            try
            {
                // The message Id is wrapped as an identifier typed to ICdsMessageNotification
                // before the service is asked for errors.
                var messageEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsMessageNotification>(m_Message.Id);
                return m_CdsDeclarationServiceClient.GetDeclarationErrorsFromMessage(messageEntityId);
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown. The detail still shows, with the error
                // button hidden, and the exception does not reach the caller.
                Logger.Error(x => x.Message("Unexpected error occurred on retrieving declaration messages").Exception(ex));
            }
            return null;
        }
    }

    /// <summary>
    /// Concrete view built in code: a table of five rows and two columns, with a fixed 120-pixel
    /// label column and a value column that fills the remaining width.
    /// </summary>
    public class CdsMessageDetailViewBase : UserControl, ICdsMessageDetailView
    {
        private readonly TextBox txtLrn = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly TextBox txtMrn = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly TextBox txtActionTime = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Label lblMessageDescription = new Label { AutoSize = true, Dock = DockStyle.Fill };
        /// <summary>
        /// Visible by default until the presenter calls ShowErrorButton.
        /// </summary>
        private readonly Button btnViewErrors = new Button { Text = "View Errors", AutoSize = true };
        private CdsMessageDetailPresenterBase m_Presenter;

        public CdsMessageDetailViewBase()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.Controls.Add(new Label { Text = "LRN", AutoSize = true }, 0, 0);
            layout.Controls.Add(txtLrn, 1, 0);
            layout.Controls.Add(new Label { Text = "MRN", AutoSize = true }, 0, 1);
            layout.Controls.Add(txtMrn, 1, 1);
            layout.Controls.Add(new Label { Text = "Action Time", AutoSize = true }, 0, 2);
            layout.Controls.Add(txtActionTime, 1, 2);
            layout.Controls.Add(lblMessageDescription, 1, 3);
            layout.Controls.Add(btnViewErrors, 1, 4);
            Controls.Add(layout);
            Size = new Size(420, 160);
            // Clicks before SetPresenter are ignored. After it, a click runs the presenter's
            // command with a null argument.
            btnViewErrors.Click += (s, e) => { if (m_Presenter != null) m_Presenter.ViewErrorsCommand.Execute(null); };
        }

        /// <summary>
        /// Prefers the notification's fields. When Notification is null it falls back to the
        /// message's own LRN, creation date and action, and the MRN is left empty. Dates use the
        /// current culture's short date and short time pattern.
        /// </summary>
        public void SetDataSource(ICdsMessage dataSource)
        {
            var notification = dataSource.Notification;
            txtLrn.Text = notification == null ? dataSource.LocalReferenceNumber : notification.LocalReferenceNumber;
            txtMrn.Text = notification == null ? string.Empty : notification.MovementReferenceNumber;
            // ActionDateUtc is formatted as stored, with no conversion to local time.
            txtActionTime.Text = notification == null ? dataSource.CreationDate.ToString("g") : notification.ActionDateUtc.ToString("g");
            lblMessageDescription.Text = notification == null ? dataSource.MessageAction : notification.NotificationDescription;
        }

        /// <summary>
        /// Internal, so only code in this assembly can attach a presenter. The typed public
        /// overloads on the ACC, RCV and REJ views forward here.
        /// </summary>
        internal void SetPresenter(CdsMessageDetailPresenterBase presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Called by the presenter in SetMessage after the errors are fetched.
        /// </summary>
        public void ShowErrorButton(bool showButton)
        {
            btnViewErrors.Visible = showButton;
        }
    }
}
