/*
 * Modal dialog that shows one row per fault in a grid, each with a checkbox. The caller fills
 * DisplayBindingSource before showing it, and ticks in the grid are written back into the bound
 * row objects.
 */
using System;
using System.Windows.Forms;
using FensaFen.UI.WinForms.DevExpressControls;

namespace CYRETIX.Sequoia.Client.Customs.UK.FecFailures
{
    public partial class FecConfirmationDialog : CYRETIX.Sequoia.Controls.WinForms.BaseForm, IFecConfirmationDialog
    {
        private readonly BindingSource m_FecFailureBindingSource = new BindingSource();
        public BindingSource DisplayBindingSource { get { return m_FecFailureBindingSource; } }
        
        public FecConfirmationDialog()
        {
            InitializeComponent();
            gbmFecFailures.BindingSource = m_FecFailureBindingSource;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // Commits any checkbox edit still pending, so the bound rows hold the final ticks
            // before the dialog closes.
            m_FecFailureBindingSource.EndEdit();
            DialogResult = DialogResult.OK;
        }
        
        DialogResult IFecConfirmationDialog.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
