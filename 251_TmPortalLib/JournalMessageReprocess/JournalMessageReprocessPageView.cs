/*
 * Shows journal messages in a single-selection list and lets the user save the selected one. Each
 * row's Name is the message id, and that id is what the selection event hands to the presenter's
 * JournalMessageSelected command. SetJournalPresenter must run before SetJournalMessages, because
 * filling the list selects the first row and that selection calls into the presenter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess
{
    /// <summary>
    /// The journal messages in a list, with a button to save the selected one to a file
    /// </summary>
    public class JournalMessageReprocessPageView : XtraUserControl, IJournalMessageReprocessPageView
    {
        private readonly ListView lvwJournalMessages;
        private readonly SimpleButton btnSaveMessage;
        private IJournalMessageReprocessPagePresenter m_JournalPresenter;

        public JournalMessageReprocessPageView()
        {
            lvwJournalMessages = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            lvwJournalMessages.Columns.Add("Label", 200);
            lvwJournalMessages.Columns.Add("Arrived", 140);
            lvwJournalMessages.Columns.Add("Message Id", 300);
            lvwJournalMessages.SelectedIndexChanged += (sender, e) =>
            {
                // SelectedIndexChanged also fires when the old row is deselected and nothing is
                // selected yet, so the count is checked first.
                if (lvwJournalMessages.SelectedItems.Count > 0)
                    m_JournalPresenter.JournalMessageSelected.Execute(lvwJournalMessages.SelectedItems[0].Name);
            };

            btnSaveMessage = new SimpleButton { Text = "Save Message", Dock = DockStyle.Bottom };

            Controls.Add(lvwJournalMessages);
            Controls.Add(btnSaveMessage);
        }

        public void SetJournalPresenter(IJournalMessageReprocessPagePresenter journalPagePresenter)
        {
            m_JournalPresenter = journalPagePresenter;
            // The save button runs the presenter's SaveMessageCommand through the binder.
            SimpleButtonClickCommandBinder.Bind(m_JournalPresenter.SaveMessageCommand, btnSaveMessage);
        }

        public void SetJournalMessages(List<JournalMessageInformation> listJournalMessage)
        {
            lvwJournalMessages.Items.Clear();

            foreach (var journalMessage in listJournalMessage)
            {
                // Columns hold the label, the arrival time as text and the id. The id is also
                // stored as the item's Name, so it can be read back on selection.
                lvwJournalMessages.Items.Add(new ListViewItem(new[] { journalMessage.Label, journalMessage.ArrivedTime.ToString(), journalMessage.MessageId }) { Name = journalMessage.MessageId });
            }

            if (lvwJournalMessages.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, so the presenter publishes
                // that message straight away.
                lvwJournalMessages.Items[0].Selected = true;
            }
        }
    }
}
