/*
 * Lays out the reprocess page: a caption, a toolbar with the queue name and the Reprocess button,
 * one tab per way of finding a message and a read-only box showing the selected message. The
 * presenter gives it tab controls through HostReprocessControl, each named by an identifier.
 * Switching tabs sends that identifier to ChangeReprocessMethodCommand, and SetActiveControl
 * selects a tab by the same identifier. Clicking Reprocess runs MessageReprocessCommand.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    /// <summary>
    /// The message reprocess page: the queue to post to, one tab per way of finding a message (message log, folder,
    /// journal), the selected message and the button that posts it again
    /// </summary>
    public class MessageReprocessPageView : XtraUserControl, IMessageReprocessPageView
    {
        private readonly LabelControl lblCaption;
        private readonly TextEdit txtMessageQueueName;
        private readonly SimpleButton btnReprocess;
        private readonly XtraTabControl tabReprocessControls;
        private readonly TextBox txtMessage;
        private IMessageReprocessPagePresenter m_MessageReprocessPagePresenter;

        public MessageReprocessPageView()
        {
            lblCaption = new LabelControl { Dock = DockStyle.Top };
            txtMessageQueueName = new TextEdit { Dock = DockStyle.Fill };
            btnReprocess = new SimpleButton { Text = "Reprocess", Dock = DockStyle.Right };
            var toolbar = new Panel { Dock = DockStyle.Top, Height = 24 };
            toolbar.Controls.Add(txtMessageQueueName);
            toolbar.Controls.Add(btnReprocess);
            // Docked controls are laid out from the last one added to the first. The label takes
            // the left edge, the button the right, and the text box, added first, fills what
            // remains.
            toolbar.Controls.Add(new Label { Text = "Message Queue:", Dock = DockStyle.Left, AutoSize = true });

            tabReprocessControls = new XtraTabControl { Dock = DockStyle.Fill };
            txtMessage = new TextBox { Dock = DockStyle.Bottom, Height = 160, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

            // The same docking order applies here: caption on top, toolbar under it, message box
            // at the bottom, and the tab control, added first, fills the middle.
            Controls.Add(tabReprocessControls);
            Controls.Add(txtMessage);
            Controls.Add(toolbar);
            Controls.Add(lblCaption);
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public string MessageQueueName
        {
            get { return txtMessageQueueName.Text; }
            set { txtMessageQueueName.Text = value; }
        }

        public void HostReprocessControl(Control control, string displayText, string pageIdentifier)
        {
            // The page Name carries the identifier. SetActiveControl looks pages up by this name,
            // and the tab-change handler sends it to the presenter.
            var page = new XtraTabPage { Text = displayText, Name = pageIdentifier };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabReprocessControls.TabPages.Add(page);
        }

        public void SetMessageReprocessPresenter(IMessageReprocessPagePresenter messageReprocessPagePresenter)
        {
            m_MessageReprocessPagePresenter = messageReprocessPagePresenter;
            SimpleButtonClickCommandBinder.Bind(m_MessageReprocessPagePresenter.MessageReprocessCommand, btnReprocess);
            tabReprocessControls.SelectedPageChanged += (sender, e) =>
            {
                // The command receives the tab's identifier, not its display text.
                if (e.Page != null)
                    m_MessageReprocessPagePresenter.ChangeReprocessMethodCommand.Execute(e.Page.Name);
            };
        }

        public void SetActiveControl(string activeControlName)
        {
            // An identifier with no matching page leaves the current tab selected.
            var page = tabReprocessControls.TabPages[activeControlName] as XtraTabPage;

            if (page != null)
            {
                tabReprocessControls.SelectedTabPage = page;
            }
        }

        public void ShowMessageInformation(MessageReprocessInformation messageReprocessInformation)
        {
            // Shows ConvertedMessageBody, not the raw MessageBody.
            txtMessage.Text = messageReprocessInformation.ConvertedMessageBody;
        }
    }
}
