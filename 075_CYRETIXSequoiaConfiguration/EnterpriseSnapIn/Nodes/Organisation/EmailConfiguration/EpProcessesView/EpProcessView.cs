/*
 * Shows, in a modal dialog, a checked list of the EP processors that write e-mail, and passes the
 * ticked ones to the presenter when Apply is clicked. Each processor is an EpProcessorViewObject,
 * whose Selected flag sets its first check state and whose ToString gives the text shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.EpProcessesView
{
    /// <summary>
    /// An EP processor that writes e-mail; Selected when it uses (or is to use) the SMTP configuration being edited.
    /// </summary>
    public class EpProcessorViewObject
    {
        public EpProcessorViewObject(string epProcessorSmtpWriterConfigurationName, bool selected)
        {
            EpProcessorSmtpWriterConfigurationName = epProcessorSmtpWriterConfigurationName;
            Selected = selected;
        }

        public string EpProcessorSmtpWriterConfigurationName { get; private set; }

        public bool Selected { get; set; }

        /// <summary>
        /// The checked list box displays items by ToString, so this is the text of each entry.
        /// </summary>
        public override string ToString()
        {
            return EpProcessorSmtpWriterConfigurationName;
        }
    }

    /// <summary>
    /// Dialog listing the EP processors that write e-mail; Apply points the ticked ones at the SMTP configuration.
    /// </summary>
    public class EpProcessView : Form, IEpProcessesView
    {
        private readonly CheckedListBox lstProcesses = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private IEpProcessesPresenter m_Presenter;

        public EpProcessView()
        {
            Text = "Apply EP Processes";
            var btnApply = new Button { Text = "Apply", Dock = DockStyle.Bottom };
            // Apply hands over the checked items, and their Selected property is not updated from
            // the check boxes, so only the list carries the user's choice.
            btnApply.Click += (sender, e) => m_Presenter.UpdateSmptConfigurationFiles(
                lstProcesses.CheckedItems.Cast<EpProcessorViewObject>().ToList());
            Controls.Add(lstProcesses);
            Controls.Add(btnApply);
        }

        public void ShowAllSmptEpProcesses(IList<EpProcessorViewObject> epProcessViewObjects)
        {
            lstProcesses.Items.Clear();
            foreach (var viewObject in epProcessViewObjects)
            {
                // The list is cleared first, so calling again shows only the new list.
                lstProcesses.Items.Add(viewObject, viewObject.Selected);
            }
        }

        public void SetPresenter(IEpProcessesPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void ShowMessageBox(string message, string caption)
        {
            MessageBox.Show(message, caption);
        }

        /// <summary>
        /// ShowDialog blocks until CloseDialog runs or the user closes the form.
        /// </summary>
        public void ShowFrom()
        {
            ShowDialog();
        }

        public void CloseDialog()
        {
            Close();
        }
    }
}
