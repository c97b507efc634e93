/*
 * Hosts the reprocess page, which switches between child presenters by identifier and resends
 * whichever message a child reports as selected. Children publish MessageSelectedEvent, which
 * stores the selection here and re-evaluates the reprocess command, while MessageQueueChanged
 * replaces the target queue name. The gateway of the selection chooses the path: Helios gateways
 * go to settings-defined queues, and others go to the queue named in the view. Order matters:
 * QueryString must be set and Initialise called before ChangeReprocessMethodCommand runs, because
 * it reads both the children and the query.
 */
namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    using System;
    using System.Data.Linq;
    using System.IO;
    using System.Linq;
    using System.Messaging;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Msmq;

    using CYRETIX.Sequoia.Composite.WinForms;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Toolbox.Api;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;

    using global::Microsoft.Practices.Composite.Events;
    using global::Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Composite.WinForms.Commands;

    public class MessageReprocessPagePresenter : IToolboxPage, IMessageReprocessPagePresenter
    {
        /// <summary>
        /// Recreated for the target queue on every non-Helios or CTC/CCS-UK resend; it holds only
        /// the latest wrapper.
        /// </summary>
        private MessageQueueWrapper<CargoMessage> m_ReceiveMessageQueue;
        /// <summary>
        /// Recreated on each general Helios resend for the Helios inbound queue.
        /// </summary>
        private MessageQueueWrapper<HeliosMessagePayload> m_ReceiveHeliosMessageQueue;
        private readonly IDialogService m_Dialogservice;
        private readonly IUnityContainer m_UnityContainer;

        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Identifier of the child shown last. It starts at the message log, and Initialise
        /// reapplies it so a revisit keeps the chosen method.
        /// </summary>
        private string m_ChildPresenterIdentifier;

        /// <summary>
        /// Null until the first MessageSelectedEvent, which is why CanReprocessMessage tests it
        /// first.
        /// </summary>
        private MessageReprocessInformation m_MessageReprocessInformation;
        private IMessageReprocessControlPresenter m_CurrentPresenter;
        private IMessageReprocessControlPresenter[] m_ChildControlPresenters;
        /// <summary>
        /// Empty until the first Initialise or a queue change; once set, later Initialise calls
        /// keep it.
        /// </summary>
        private string m_MessageQueueName;

        public IQueryString QueryString { get; set; }

        Control IToolboxPage.View
        {
            get { return this.MessageReprocessPageView as Control; }
        }

        public IMessageReprocessPageView MessageReprocessPageView { get; set; }

        public ICommand MessageReprocessCommand { get; private set; }

        public ICommand ChangeReprocessMethodCommand { get; private set; }

        public MessageReprocessPagePresenter(IMessageReprocessPageView view, IDialogService dialogService, IUnityContainer unityContainer, IEventAggregator eventAggregator)
        {
            this.MessageReprocessPageView = view;
            this.m_Dialogservice = dialogService;
            this.m_UnityContainer = unityContainer;
            this.m_EventAggregator = eventAggregator;
            view.Text = Properties.Resources.MessageReprocess;

            this.SubscribeToEvents();

            CreateCommands();

            // Commands exist before the view receives the presenter, so any command the view reads
            // from it is already set.
            view.SetMessageReprocessPresenter(this);
            this.m_ChildPresenterIdentifier = MessageReprocessConstants.MessageLogName;
        }

        public void Initialise()
        {
            // On the first call the queue name comes from settings. Later calls push the stored
            // name back into the view, so a name set through MessageQueueChanged survives
            // navigation.
            if (string.IsNullOrEmpty(this.m_MessageQueueName))
            {
                this.MessageReprocessPageView.MessageQueueName = Properties.Settings.Default.OrchestrationEngineInboundMessageQueueName;
                this.m_MessageQueueName = this.MessageReprocessPageView.MessageQueueName;
            }
            else
            {
                this.MessageReprocessPageView.MessageQueueName = this.m_MessageQueueName;
            }

            // Children are resolved and hosted only once per presenter instance; later calls reuse
            // the array.
            if (m_ChildControlPresenters == null)
            {
                m_ChildControlPresenters = m_UnityContainer.ResolveAll<IMessageReprocessControlPresenter>().ToArray();
                foreach (var childControlPresenter in m_ChildControlPresenters)
                {
                    MessageReprocessPageView.HostReprocessControl(childControlPresenter.View, childControlPresenter.DisplayName, childControlPresenter.Identifier);
                }
            }

            // Reselecting the last child also reapplies the current QueryString, so a new link's
            // filter reaches the child.
            this.ChangeReprocessMethodCommand.Execute(this.m_ChildPresenterIdentifier);
        }

        private void CreateCommands()
        {
            ChangeReprocessMethodCommand = new DelegateCommand<string>(OnChangeReprocessMethodCommandHandler);
            // The reprocess command is guarded by CanReprocessMessage, and OnMessageSelected
            // re-evaluates it whenever the selection changes.
            MessageReprocessCommand = new DelegateCommand<object>(OnMessageLogReprocessedCommandHandler, CanReprocessMessage);
        }

        private void OnChangeReprocessMethodCommandHandler(string reprocessName)
        {
            SetActiveContoller(reprocessName);
        }

        /// <summary>
        /// All four conditions must hold. For example, a selection with a body but an empty name
        /// keeps the command disabled.
        /// </summary>
        private bool CanReprocessMessage(object arg)
        {
            return m_MessageReprocessInformation != null &&
                   m_MessageReprocessInformation.CanReprocessMessage &&
                   !string.IsNullOrEmpty(m_MessageReprocessInformation.MessageBody) &&
                   !string.IsNullOrEmpty(m_MessageReprocessInformation.MessageName);
        }

        private void OnMessageLogReprocessedCommandHandler(object obj)
        {
            // A gateway containing "Helios" in any case, such as "CTC via Helios", takes this
            // branch and never posts to the queue named in the view.
            if(m_MessageReprocessInformation.Gateway.Contains("Helios", StringComparison.CurrentCultureIgnoreCase))
            {
                if(string.IsNullOrEmpty(m_MessageReprocessInformation.MessageBody))
                {
                    return;
                }

                // The success dialog appears only on true. Failures have already shown their own
                // message box.
                if (ReprocessHeliosMessage())
                {
                    this.m_Dialogservice.ShowMessageBox(Properties.Resources.MessageTitle, Properties.Resources.MessageInformation);
                }

                return;
            }

            // Non-Helios messages go to the queue name currently shown in the view, which
            // OnMessageQueuechanged and Initialise keep in step with m_MessageQueueName.
            m_ReceiveMessageQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(this.MessageReprocessPageView.MessageQueueName);
            // An attached MSMQ message is resent unchanged and takes precedence over the body and
            // journal message.
            if (m_MessageReprocessInformation.MsmqMessage != null)
            {
                m_ReceiveMessageQueue.Send(m_MessageReprocessInformation.MsmqMessage);
                this.m_Dialogservice.ShowMessageBox(Properties.Resources.MessageTitle, Properties.Resources.MessageInformation);

                return;
            }

            // If there is no MSMQ message and the body or name is empty, nothing is sent and no
            // dialog appears.
            if (!string.IsNullOrEmpty(m_MessageReprocessInformation.MessageBody) && !string.IsNullOrEmpty(m_MessageReprocessInformation.MessageName))
            {
                CargoMessage cargoMessage;

                // A journal cargo message is resent whole. Otherwise one is built from the body,
                // and the selection's gateway is copied onto it.
                if (m_MessageReprocessInformation.JournalCargoMessage != null)
                {
                    cargoMessage = m_MessageReprocessInformation.JournalCargoMessage;
                }
                else
                {
                    cargoMessage = CargoMessage.Create(m_MessageReprocessInformation.MessageBody);

                    cargoMessage.Gateway = m_MessageReprocessInformation.Gateway;
                }

                m_ReceiveMessageQueue.Send(cargoMessage, m_MessageReprocessInformation.MessageName);
                this.m_Dialogservice.ShowMessageBox(Properties.Resources.MessageTitle, Properties.Resources.MessageInformation);
            }
        }

        /// <summary>
        /// Checks run in order: inbound CTC, then inbound CCS-UK, then the general Helios payload.
        /// For example, gateway "CTC via Helios", direction "in" and name "MPE Failure" fail both
        /// checks and fall through to the Helios payload path.
        /// </summary>
        private bool ReprocessHeliosMessage()
        {
            var stringReader = new StringReader(m_MessageReprocessInformation.MessageBody);

            // The reader is consumed only by this path or the general Helios path; the CCS-UK path
            // reads the body string directly.
            if(IsSuccessfullyProcessedInboundCtcMessage())
            {
                return ReProcessInboundNctsCtcMessage(stringReader);
            }

            if (IsSuccessfullyProcessedInboundCcsUkViaHeliosMessage())
            {
                return ReProcessInboundCcsUkViaHeliosMessage();
            }

            try
            {
                // This path posts to the Helios inbound queue from settings, regardless of the
                // queue shown in the view.
                m_ReceiveHeliosMessageQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Properties.Settings.Default.HeliosInboundMessageQueueName);

                var xmlSerializer = new XmlSerializer(typeof(HeliosMessagePayload));
                var heliosMessagePayload = xmlSerializer.Deserialize(stringReader) as HeliosMessagePayload;

                m_ReceiveHeliosMessageQueue.Send(heliosMessagePayload);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(string.Format(string.Format(@"Unable to reprocess Helios message." +
                                              "\n\n{0}", ex.ToString())));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deserializes the body as CargoMessage XML and posts it to the orchestration inbound
        /// queue from settings. Any exception shows a box and returns false.
        /// </summary>
        private bool ReProcessInboundNctsCtcMessage(StringReader stringReader)
        {
            try
            {
                m_ReceiveMessageQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(Properties.Settings.Default.OrchestrationEngineInboundMessageQueueName);

                var xmlSerializer = new XmlSerializer(typeof(CargoMessage));
                var cargoMessage = xmlSerializer.Deserialize(stringReader) as CargoMessage;

                m_ReceiveMessageQueue.Send(cargoMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(string.Format(@"Unable to reprocess Helios message." +
                                              "\n\n{0}", ex.ToString())));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the cargo message the same way as the non-Helios branch, but posts to the
        /// orchestration inbound queue from settings instead of the view's queue.
        /// </summary>
        private bool ReProcessInboundCcsUkViaHeliosMessage()
        {
            try
            {
                var cargoMessage = CargoMessage.Create(m_MessageReprocessInformation.MessageBody);
                cargoMessage.Gateway = m_MessageReprocessInformation.Gateway;

                m_ReceiveMessageQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(Properties.Settings.Default.OrchestrationEngineInboundMessageQueueName);
                m_ReceiveMessageQueue.Send(cargoMessage, m_MessageReprocessInformation.MessageName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(string.Format(@"Unable to reprocess CCS-UK via Helios message." +
                                              "\n\n{0}", ex.ToString())));
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only when the direction is "IN" in any case and the gateway equals "CTC via Helios"
        /// as a whole string. A name of "MPE Failure" always gives false.
        /// </summary>
        private bool IsSuccessfullyProcessedInboundCtcMessage()
        {
            if ("MPE Failure".Equals(m_MessageReprocessInformation.MessageName, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if ("IN".Equals(m_MessageReprocessInformation.MessageDirection, StringComparison.InvariantCultureIgnoreCase) &&
                "CTC via Helios".Equals(m_MessageReprocessInformation.Gateway, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule as the CTC check, applied to the exact gateway "CCS-UK via Helios".
        /// </summary>
        private bool IsSuccessfullyProcessedInboundCcsUkViaHeliosMessage()
        {
            if ("MPE Failure".Equals(m_MessageReprocessInformation.MessageName, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if ("IN".Equals(m_MessageReprocessInformation.MessageDirection, StringComparison.InvariantCultureIgnoreCase) &&
                "CCS-UK via Helios".Equals(m_MessageReprocessInformation.Gateway, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        private void SubscribeToEvents()
        {
            // Subscribed in the constructor, so selections and queue changes arrive from the first
            // moment the presenter exists.
            m_EventAggregator.GetEvent<MessageSelectedEvent>().Subscribe(OnMessageSelected);
            m_EventAggregator.GetEvent<MessageQueueChanged>().Subscribe(OnMessageQueuechanged);
        }

        /// <summary>
        /// Updates both the view and the field, so a later Initialise restores this name rather
        /// than the settings default.
        /// </summary>
        private void OnMessageQueuechanged(string obj)
        {
            this.MessageReprocessPageView.MessageQueueName = obj;
            this.m_MessageQueueName = obj;
        }

        /// <summary>
        /// Stores the selection first so that CanReprocessMessage sees it when the command is
        /// re-evaluated.
        /// </summary>
        private void OnMessageSelected(MessageReprocessInformation messageReprocessInformation)
        {
            this.m_MessageReprocessInformation = messageReprocessInformation;

            ((DelegateCommand<object>)this.MessageReprocessCommand).RaiseCanExecuteChanged();
            this.MessageReprocessPageView.ShowMessageInformation(messageReprocessInformation);
        }

        private void SetActiveContoller(string activeControllerName)
        {
            // Identifiers are matched with exact string equality. An unknown name leaves the view
            // as it was, but m_CurrentPresenter becomes null.
            m_CurrentPresenter = m_ChildControlPresenters.FirstOrDefault(activeController => activeController.Identifier == activeControllerName);

            if (m_CurrentPresenter == null)
            {
                return;
            }

            // Clears the shown details with an empty object. The stored selection stays until a
            // new MessageSelectedEvent arrives.
            this.MessageReprocessPageView.ShowMessageInformation(new MessageReprocessInformation());
            this.MessageReprocessPageView.SetActiveControl(activeControllerName);

            // With "filter=today" the caption becomes "Today". A missing or unknown filter leaves
            // the caption unchanged.
            var FilterCondition = QueryString.ContainsKey("filter") ? QueryString["filter"] : string.Empty;
            foreach (var keyValuePair in MessageReprocessConstants.dictionaryFilter.Where(keyValuePair => FilterCondition == keyValuePair.Key))
            {
                this.MessageReprocessPageView.Caption = keyValuePair.Value;
            }

            // The child receives the whole query, then refreshes its queue name, and its
            // identifier is remembered for the next Initialise.
            this.m_CurrentPresenter.SetFilter(QueryString);
            this.m_CurrentPresenter.UpdateMessageQueueName();
            this.m_ChildPresenterIdentifier = this.m_CurrentPresenter.Identifier;
        }
    }
}
