/*
 * Hosts the job reference format editor inside an MMC form view. Initialize creates the presenter,
 * which at once calls SetBindingSource. The designer's binding manager then ties the checkbox and
 * three text boxes to the entity's properties, and each PropertyChanged refreshes the read-only
 * example. The Save button hands control to the presenter, which calls back into
 * ShowValidationErrors or ShowSaveFailed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.UI.WinForms;
using Entity = FensaFen.Persistence.Entity;
using Resources = CYRETIX.Sequoia.Configuration.Properties.Resources;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.JobReference
{
    public partial class JobReferenceUserControl : UserControl, IFormViewControl
    {
        #region [ Fields ]

        private BindingSource m_BindingSource;
        /// <summary>
        /// Set by SetBindingSource; Save and GenerateExample both use it, so they depend on
        /// Initialize having run first.
        /// </summary>
        private SecurityObjectModel.JobReferenceFormat m_JobReferenceFormat;
        private JobReferencePresenter m_Presenter;

        #endregion [ Fields ]

        #region [ Constructors ]

        public JobReferenceUserControl()
        {
            InitializeComponent();
        }

        #endregion [ Constructors ]

        #region [ Public Setup Methods ]

        void IFormViewControl.Initialize(FormView view)
        {
            Dock = DockStyle.Fill;

            // The tag is the OrganisationNode that JobReferenceNode stored on its view
            // description; the presenter reads its Manager straight away.
            m_Presenter = new JobReferencePresenter(this, view.ViewDescriptionTag as OrganisationNode);
        }

        #endregion [ Public Setup Methods ]

        #region [ Internal Setup Methods ]

        internal void SetBindingSource(SecurityObjectModel.JobReferenceFormat jobReferenceFormat)
        {
            m_JobReferenceFormat = jobReferenceFormat;

            m_BindingSource = new BindingSource { DataSource = jobReferenceFormat };
            cbmJobReference.BindingSource = m_BindingSource;

            // Keeps the example in step with edits made through the bound controls.
            m_JobReferenceFormat.PropertyChanged += OnJobReferenceFormatPropertyChanged;

            // Fills the example once for the values just loaded.
            GenerateExample();
        }

        #endregion [ Internal Setup Methods ]

        #region [ Internal Methods ]

        internal void ShowValidationErrors(SecurityObjectModel.Validation.IFailedValidationDetail[] validationResults)
        {
            // Each failure message goes on its own line of a single message box.
            var s = new StringBuilder();

            foreach (var error in validationResults)
            {
                s.AppendLine(error.ErrorMessage);
            }

            MessageBox.Show(s.ToString(), Resources.JobReferenceFormatInvalidCaption);
        }

        internal void ShowSaveFailed()
        {
            MessageBox.Show(Resources.SaveFailedMessage);
        }
        
        #endregion [ Internal Methods ]

        #region [ Event Handlers ]

        private void SaveClickedHandler(object sender, EventArgs e)
        {
            // Detached around the save so property changes raised while validating or saving do
            // not rebuild the example. It is attached again afterwards whether the save succeeded
            // or not.
            m_JobReferenceFormat.PropertyChanged -= OnJobReferenceFormatPropertyChanged;

            m_Presenter.SaveChanges();

            m_JobReferenceFormat.PropertyChanged += OnJobReferenceFormatPropertyChanged;
        }

        private void OnJobReferenceFormatPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            GenerateExample();
        }

        #endregion Event Handlers

        #region [ Private Methods ]

        private void GenerateExample()
        {
            // Shows a reference built from fixed sample arguments only when AutoGenerate is on;
            // otherwise the box is cleared.
            txtExample.Text = m_JobReferenceFormat.AutoGenerate
                                  ? m_JobReferenceFormat.GenerateExampleJobReference("I", "LHR")
                                  : string.Empty;
        }

        #endregion
    }
}
