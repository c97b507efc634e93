/*
 * A modal dialog that collects the cancellation reason for an NCTS declaration and closes with OK
 * only once the text passes validation. Reason gives the caller the editor's text, and
 * MessageBoxService shows the validation alerts.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Controls.WinForms;


namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.DeleteController
{
    public partial class ReasonForCancellationForm : BaseForm
    {
        public string Reason
        {
            get { return edtReasonForCancellation.Text; }
            set { edtReasonForCancellation.Text = value; }
        }

        public IMessageBoxService MessageBoxService { get; set; }
        public ReasonForCancellationForm()
        {
            InitializeComponent();
        }

        public ReasonForCancellationForm(string caption, string description, IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
            InitializeComponent();
            // Runs after InitializeComponent so that the given caption and description replace the
            // designer's defaults.
            UpdateCaption(caption, description);
        }

        private void UpdateCaption(string caption, string description)
        {
            Text = caption;
            dtbReasonForCancellation.Title = caption;
            dtbReasonForCancellation.Description = description;
        }

        private void OnBtnOkClick(object sender, System.EventArgs e)
        {
            // Empty text gets its own message before the pattern check, which would also reject
            // it.
            if (string.IsNullOrEmpty(edtReasonForCancellation.Text))
            {
                MessageBoxService.Alert(Resources.ReasonForCancellationCaption, Resources.MissingReasonForCancellationMessage, Resources.ReasonForCancellationMissingDescription);
                return;
            }

            // Allows letters, digits, space and the listed punctuation, from 1 to 512 characters.
            // For example, a line break, an '@' or 513 characters fails.
            if (!RegexLibrary.TestValid("^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,512}$", edtReasonForCancellation.Text))
            {
                MessageBoxService.Alert(Resources.ReasonForCancellationCaption, Resources.ReasonForCancellationInvalidMessage, Resources.ReasonForCancellationInvalidDesciption);
                return;
            }

            // Setting DialogResult to OK is what makes ShowDialog return OK; the Cancel button
            // returns Cancel through its own DialogResult.
            DialogResult = DialogResult.OK;
            Hide();
        }
    }
}
