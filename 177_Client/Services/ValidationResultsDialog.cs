// Written for the build: the dialog that the validation dialog service shows when a save fails validation: the caption
// (and message, and a help link) over the list of failed rules, each with its kind and message.
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    /// <summary>
    /// Callers fill it through a SetValidationResults overload before showing it; the OK button, as
    /// AcceptButton with DialogResult.OK, is pressed by Enter and closes the dialog when it is
    /// shown modally.
    /// </summary>
    public class ValidationResultsDialog : Form
    {
        private readonly Label m_MessageLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
        private readonly LinkLabel m_Link = new LinkLabel { Dock = DockStyle.Top, AutoSize = true, Visible = false, Padding = new Padding(6) };
        /// <summary>
        /// Details view with two columns, Type then Message, which match the two strings each row
        /// is built from.
        /// </summary>
        private readonly ListView m_Results = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public ValidationResultsDialog()
        {
            Width = 500;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            m_Results.Columns.Add("Type", 80);
            m_Results.Columns.Add("Message", 380);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = ok;
            // Docking is laid out from the last-added control back to the first, so the OK button
            // takes the bottom edge and the message label the top, with the link under it; the
            // list, added first, fills what is left.
            Controls.Add(m_Results);
            Controls.Add(m_Link);
            Controls.Add(m_MessageLabel);
            Controls.Add(ok);
            // Opens the link text through the shell; the link is only visible when a non-empty
            // hyperlink was given.
            m_Link.LinkClicked += (sender, e) => Process.Start(m_Link.Text);
        }

        public void SetValidationResults(IEnumerable<IFailedValidationResult> validationResults)
        {
            // Passes the form's current Text as the caption, so the title stays and the message
            // label repeats it.
            SetValidationResults(validationResults, Text, null, null);
        }

        public void SetValidationResults(IEnumerable<IFailedValidationResult> validationResults, string caption)
        {
            SetValidationResults(validationResults, caption, null, null);
        }

        public void SetValidationResults(IEnumerable<IFailedValidationResult> validationResults, string caption, string message)
        {
            SetValidationResults(validationResults, caption, message, null);
        }

        public void SetValidationResults(IEnumerable<IFailedValidationResult> validationResults, string caption, string message, string hyperlink)
        {
            Text = caption;
            m_MessageLabel.Text = message ?? caption;
            m_Link.Text = hyperlink;
            m_Link.Visible = !string.IsNullOrEmpty(hyperlink);
            // Cleared first so that a repeated call replaces the rows instead of appending to
            // them.
            m_Results.Items.Clear();
            foreach (var result in validationResults)
            {
                m_Results.Items.Add(new ListViewItem(new[] { result.ErrorType.ToString(), result.ErrorMessage }));
            }
        }
    }
}
