/*
 * Hosts the CFSP start date picker inside an MMC form view and passes saving to the presenter.
 * Initialize takes the organisation from the view description tag and creates the presenter, which
 * calls SetupView back with the stored date. When a date is already stored, or once a save
 * succeeds, the picker and the save button are disabled.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.Properties;
using Microsoft.ManagementConsole;
using Resources = CYRETIX.Sequoia.Configuration.Properties.Resources;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.CfspStartDateConfiguration
{
    public partial class CfspStartDateConfigurationUserControl : UserControl, IFormViewControl
    {
        private CfspStartDateConfigurationPresenter m_Presenter;

        public CfspStartDateConfigurationUserControl()
        {
            InitializeComponent();
        }

        private void SaveClickedHandler(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(Resources.CfspStartDateWarningMessage, CYRETIX.Sequoia.Configuration.Properties.Resources.CfspStartDateCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The picker text is parsed with the current culture. The controls lock only when
                // the presenter reports success, so a failed save leaves them editable for another
                // try.
                if (m_Presenter.SaveChanges(DateTime.Parse(dteCfspStartDate.Text, CultureInfo.CurrentCulture)))
                {
                    btnSave.Enabled = dteCfspStartDate.Enabled = false;
                }
            }
        }

        public void Initialize(FormView view)
        {
            Dock = DockStyle.Fill;
            m_Presenter = new CfspStartDateConfigurationPresenter(this, (view as Microsoft.ManagementConsole.View).ViewDescriptionTag as CYRETIX.Sequoia.SecurityObjectModel.Organisation);
        }

        internal void ShowSaveFailed()
        {
            MessageBox.Show(Resources.SaveFailedMessage);
        }

        internal void SetupView(DateTime? cfspStartDate)
        {
            // With no stored date, editing is enabled and today's date is shown. With a stored
            // date, that date is shown and editing is locked.
            var isSaveEnabled = !cfspStartDate.HasValue;
            dteCfspStartDate.Text = cfspStartDate.HasValue ? cfspStartDate.ToString() : DateTime.Now.ToLongDateString();
            btnSave.Enabled = isSaveEnabled;
            dteCfspStartDate.Enabled = isSaveEnabled;
        }
    }
}
