/*
 * Backs the journal tab of the reprocess page. SetFilter loads journal messages of the
 * orchestration engine's inbound queue into the view. Selecting one re-reads the journal,
 * remembers the message and publishes it as a MessageSelectedEvent for the rest of the page. The
 * save command writes the remembered message's body to a file the user picks.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Properties;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    /// <summary>
    /// Lists the messages in the journal of the orchestration engine's inbound queue, so that one can be posted again
    /// or saved to a file
    /// </summary>
    public class JournalMessageReprocessPagePresenter : IJournalMessageReprocessPagePresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISaveFileDialogService m_SaveFileDialogService;
        private readonly IStreamWriterService m_StreamWriterService;
        private readonly IJournalMessageProvider m_JournalMessageProvider;
        /// <summary>
        /// Holds the last message found by OnJournalMessageSelected. It stays null until a
        /// selection succeeds, and while it is null the save command does nothing.
        /// </summary>
        private JournalMessageInformation m_SelectedMessage;

        public JournalMessageReprocessPagePresenter(IJournalMessageReprocessPageView journalPageView, IEventAggregator eventAggregator,
            ISaveFileDialogService saveFileDialogService, IStreamWriterService streamWriterService)
        {
            JournalMessageReprocessView = journalPageView;
            m_EventAggregator = eventAggregator;
            m_SaveFileDialogService = saveFileDialogService;
            m_StreamWriterService = streamWriterService;
            // The journal provider is fixed to the queue name in the settings at construction and
            // is never rebuilt.
            m_JournalMessageProvider = new JournalMessageProvider(Settings.Default.OrchestrationEngineInboundMessageQueueName);

            JournalMessageSelected = new DelegateCommand<string>(OnJournalMessageSelected);
            SaveMessageCommand = new DelegateCommand<object>(OnSaveMessage);

            // This call comes last because the view binds SaveMessageCommand during it, so the
            // commands must already exist.
            journalPageView.SetJournalPresenter(this);
        }

        public IJournalMessageReprocessPageView JournalMessageReprocessView { get; private set; }

        public ICommand JournalMessageSelected { get; private set; }

        public ICommand SaveMessageCommand { get; private set; }

        public Control View
        {
            get { return (Control)JournalMessageReprocessView; }
        }

        public string Identifier
        {
            get { return MessageReprocessConstants.JournalName; }
        }

        public string DisplayName
        {
            get { return Resources.Journal; }
        }

        public void SetFilter(IQueryString queryString)
        {
            // When the query string has no "filter" key, the empty string matches none of the
            // branches below and the view gets an empty list.
            string filter = queryString.ContainsKey("filter") ? queryString["filter"] : string.Empty;

            // Matching ignores case, so filter=TODAY selects today's messages just as filter=today
            // does.
            if (filter.Equals(Resources.FilterLastHours, StringComparison.CurrentCultureIgnoreCase))
                JournalMessageReprocessView.SetJournalMessages(m_JournalMessageProvider.LastHours());
            else if (filter.Equals(Resources.FilterToday, StringComparison.CurrentCultureIgnoreCase))
                JournalMessageReprocessView.SetJournalMessages(m_JournalMessageProvider.Today());
            else if (filter.Equals(Resources.FilterAll, StringComparison.CurrentCultureIgnoreCase))
                JournalMessageReprocessView.SetJournalMessages(m_JournalMessageProvider.All());
            else
                JournalMessageReprocessView.SetJournalMessages(m_JournalMessageProvider.Empty());
        }

        public void UpdateMessageQueueName()
        {
            // Publishes the inbound queue name from the settings, not the name typed in the view.
            m_EventAggregator.GetEvent<MessageQueueChanged>().Publish(Settings.Default.OrchestrationEngineInboundMessageQueueName);
        }

        private void OnJournalMessageSelected(string messageId)
        {
            // Reads the whole journal again and looks the id up. A message that has left the
            // journal since the list was shown gives null, and nothing is published.
            m_SelectedMessage = m_JournalMessageProvider.GetMessageByMessageId(messageId);

            if (m_SelectedMessage == null)
            {
                return;
            }

            var messageReprocessInformation = new MessageReprocessInformation
                                                  {
                                                      MessageBody = m_SelectedMessage.MessageBody,
                                                      MessageName = m_SelectedMessage.Label,
                                                      MsmqMessage = m_SelectedMessage.MsmqMessage,
                                                      CanReprocessMessage = true
                                                  };
            var cargoMessage = messageReprocessInformation.JournalCargoMessage;
            // Gateway is never null: when the cargo message, or its Gateway, cannot be had, an
            // empty string is used.
            messageReprocessInformation.Gateway = cargoMessage != null && cargoMessage.Gateway != null ? cargoMessage.Gateway : string.Empty;

            m_EventAggregator.GetEvent<MessageSelectedEvent>().Publish(messageReprocessInformation);
        }

        private void OnSaveMessage(object obj)
        {
            if (m_SelectedMessage == null)
            {
                return;
            }

            // A cancelled dialog gives null and an empty name gives an empty string. Both stop the
            // save below.
            var fileName = m_SaveFileDialogService.SaveFileService();

            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // FileName must be set before WriteMessage, which writes to whatever FileName holds at
            // that moment.
            m_StreamWriterService.FileName = fileName;
            m_StreamWriterService.WriteMessage(m_SelectedMessage.MessageBody);
        }
    }
}
