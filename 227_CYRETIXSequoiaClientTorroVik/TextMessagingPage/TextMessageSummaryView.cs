// Written for the build: the summary pane of the CCS-UK text message page that TorroVikModule registers for ITextMessageSummaryView;
// no file of the commit declares it. It shows the sender, recipient, status and text of the message selected in the list (the
// page hands it the list's binding source, so the current row follows the list).
namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TextMessageSummaryView : UserControl, ITextMessageSummaryView
    {
        private readonly Label lblSender = new Label { Dock = DockStyle.Top, Height = 20, Name = "lblSender" };
        private readonly Label lblRecipient = new Label { Dock = DockStyle.Top, Height = 20, Name = "lblRecipient" };
        private readonly Label lblStatus = new Label { Dock = DockStyle.Top, Height = 20, Name = "lblStatus" };
        private readonly TextBox txtMessage = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "txtMessage" };
        private IBindingList m_DataSource;

        public TextMessageSummaryView()
        {
            Controls.Add(txtMessage);
            Controls.Add(lblStatus);
            Controls.Add(lblRecipient);
            Controls.Add(lblSender);
            Size = new Size(600, 160);
            Name = "TextMessageSummaryView";
        }

        public ITextMessageSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                foreach (Control control in new Control[] { lblSender, lblRecipient, lblStatus, txtMessage })
                    control.DataBindings.Clear();
                if (value == null)
                    return;
                lblSender.DataBindings.Add("Text", value, "Sender", true);
                lblRecipient.DataBindings.Add("Text", value, "Recipient", true);
                lblStatus.DataBindings.Add("Text", value, "Status", true);
                txtMessage.DataBindings.Add("Text", value, "Message", true);
            }
        }
    }
}
