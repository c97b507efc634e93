/*
 * A user control that lays out the scheduled-report screen: it hosts grid controls handed in by
 * the presenter, binds the output-settings editors to a binding source, and shows or hides fields
 * to match the current choices. SetPresenter wires the information button to a presenter command,
 * and HostClosed removes that command binding and every data binding. SetBindingSource rebinds the
 * editors and both frequency sub-controls, and InitialiseBindings then syncs visibility and the
 * frequency panel with the checkbox and radio values. The weekly and monthly panels are created
 * once and swapped in and out of the settings table, with two flags recording which one is
 * present.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledDeclarationReport;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    public partial class ScheduledReportView : BaseAsynchronousDataView, IScheduledReportView
    {
        /// <summary>
        /// Defaults to false, which matches the editable state the designer leaves the editors in.
        /// </summary>
        private bool m_CurrentStateIsReadOnly;
        
        // Variables to store the monthly and weekly frequency based controls
        private readonly MonthlyControls m_MonthlyControls;
        /// <summary>
        /// Only one of these two panels sits in tlpEmailSettings at a time; the flags below record
        /// which one, and both start false so the first reset always adds a panel.
        /// </summary>
        private readonly WeeklyControls m_WeeklyControls;
        private bool m_WeeklyControlShown;
        private bool m_MonthlyControlShown;

        public ScheduledReportView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // InitializeComponent must run before the panels are built, because the settings table
            // they are later added to is created there; TabIndex 6 places either panel after the
            // frequency radio group (5).
            InitializeComponent();
            m_MonthlyControls = new MonthlyControls { TabIndex = 6 };
            m_WeeklyControls = new WeeklyControls { TabIndex = 6};
        }

        #region IScheduledReportView Members

        public void SetPresenter(IScheduledReportPresenter presenter)
        {
            BaseHostPresenter = presenter;

            // Clicking the information button runs the presenter's command until HostClosed
            // unbinds it.
            SimpleButtonClickCommandBinder.Bind(presenter.ShowOutputToFileInformationCommand, btnOutputToFileInformation);
        }

        public void SetScheduledReportGridControl(object control)
        {
            // The cast throws InvalidCastException for anything that is not a Control; clearing
            // first means a later call replaces the hosted grid instead of stacking a second one.
            var ctrl = (System.Windows.Forms.Control)control;

            pnlScheduleReportGridPanel.Controls.Clear();
            pnlScheduleReportGridPanel.Controls.Add(ctrl);
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void SetScheduledReportColumnGridControl(object control)
        {
            var ctrl = (System.Windows.Forms.Control)control;

            pnlSearchResultsColumnChooserPanel.Controls.Clear();
            pnlSearchResultsColumnChooserPanel.Controls.Add(ctrl);
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void SetSecondaryColumnChooserGridControl(object control, string gridLabelText)
        {
            // The label is hidden by the designer and only appears once a secondary grid is
            // supplied, taking the caller's caption.
            lblDeclarationReportColumnChooser.Text = gridLabelText;
            lblDeclarationReportColumnChooser.Visible = true;

            var ctrl = (System.Windows.Forms.Control)control;

            pnlSecondaryColumnChooserPanel.Controls.Clear();
            pnlSecondaryColumnChooserPanel.Controls.Add(ctrl);
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void SetBindingSource(object bindingSource)
        {
            // Unbinding first is required because DataBindings.Add throws when a property is
            // already bound, so a second binding source would otherwise fail.
            UnbindControls();
            BindControls(bindingSource);
        }

        public void SetReportConfigurationReadOnlyState(bool isReadOnly)
        {
            // A repeat of the current state returns early; for example, a first call with false
            // does nothing, since the field already holds false.
            if (isReadOnly == m_CurrentStateIsReadOnly)
            {
                return;
            }

            txtEmailRecipients.Properties.ReadOnly = isReadOnly;
            txtEmailSubject.Properties.ReadOnly = isReadOnly;
            txtEmailAttachmentName.Properties.ReadOnly = isReadOnly;
            memEmailBodyText.Properties.ReadOnly = isReadOnly;

            dtpStartDate.Properties.ReadOnly = isReadOnly;
            radWeeklyMonthly.Properties.ReadOnly = isReadOnly;
            dtpExpiryDate.Properties.ReadOnly = isReadOnly;

            chkOutputToFileSystem.Properties.ReadOnly = isReadOnly;
            chkSendAsEmail.Properties.ReadOnly = isReadOnly;
            chkCompressFile.Properties.ReadOnly = isReadOnly;


            // Both frequency panels get the new state, including the one not currently shown, so
            // swapping panels later keeps them consistent.
            m_MonthlyControls.SetReadOnlyState(isReadOnly);
            m_WeeklyControls.SetReadOnlyState(isReadOnly);

            m_CurrentStateIsReadOnly = isReadOnly;
        }

        public void HostClosed()
        {
            UnbindControls();
            SimpleButtonClickCommandBinder.Unbind(btnOutputToFileInformation);
        }

        #endregion

        private void UnbindControls()
        {
            txtEmailRecipients.DataBindings.Clear();
            txtEmailSubject.DataBindings.Clear();
            txtEmailAttachmentName.DataBindings.Clear();
            memEmailBodyText.DataBindings.Clear();

            dtpStartDate.DataBindings.Clear();
            radWeeklyMonthly.DataBindings.Clear();
            dtpExpiryDate.DataBindings.Clear();

            chkCompressFile.DataBindings.Clear();
            chkOutputToFileSystem.DataBindings.Clear();
            chkSendAsEmail.DataBindings.Clear();

            m_MonthlyControls.UnbindControls();
            m_WeeklyControls.UnbindControls();
        }

        private void BindControls(object bindingSource)
        {
            // OnPropertyChanged pushes every edit into the source at once rather than when the
            // editor loses focus.
            txtEmailRecipients.DataBindings.Add("EditValue", bindingSource, "EmailRecipients", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEmailSubject.DataBindings.Add("EditValue", bindingSource, "EmailSubject", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEmailAttachmentName.DataBindings.Add("EditValue", bindingSource, "Filename", false, DataSourceUpdateMode.OnPropertyChanged);
            memEmailBodyText.DataBindings.Add("EditValue", bindingSource, "EmailBody", false, DataSourceUpdateMode.OnPropertyChanged);

            // Only the two date editors enable formatting, so their values pass through format and
            // parse conversion; the other bindings pass values unchanged.
            dtpStartDate.DataBindings.Add("EditValue", bindingSource, "StartDate", true, DataSourceUpdateMode.OnPropertyChanged);
            // The index follows the designer's item order, with 0 for Weekly and 1 for Monthly.
            radWeeklyMonthly.DataBindings.Add("SelectedIndex", bindingSource, "WeeklyMonthly", false, DataSourceUpdateMode.OnPropertyChanged);
            dtpExpiryDate.DataBindings.Add("EditValue", bindingSource, "ExpiryDate", true, DataSourceUpdateMode.OnPropertyChanged);

            chkCompressFile.DataBindings.Add("EditValue", bindingSource, "CompressFile", false, DataSourceUpdateMode.OnPropertyChanged);
            chkOutputToFileSystem.DataBindings.Add("EditValue", bindingSource, "OutputToFileSystem", false, DataSourceUpdateMode.OnPropertyChanged);
            chkSendAsEmail.DataBindings.Add("EditValue", bindingSource, "SendAsEmail", false, DataSourceUpdateMode.OnPropertyChanged);

            m_MonthlyControls.SetBindingSource(bindingSource);
            m_WeeklyControls.SetBindingSource(bindingSource);
        }


        /// <summary>
        /// The change handlers only react to later edits, so this applies the visibility rules and
        /// frequency panel for the values already bound.
        /// </summary>
        public void InitialiseBindings()
        {
            ResetFrequencyTypeControls();
            ToggleFileSystemSpecificControlsVisibility();
            ToggleEmailSpecificControlsVisibility();
        }

        private void OnSendAsEmailAttachmentCheckChanged(object sender, EventArgs e)
        {
            ToggleEmailSpecificControlsVisibility();
        }

        private void ToggleEmailSpecificControlsVisibility()
        {
            // The six email fields start hidden in the designer and follow the checkbox from here
            // on.
            bool visible = chkSendAsEmail.Checked;

            lblRecipients.Visible = visible;
            txtEmailRecipients.Visible = visible;
            lblSubject.Visible = visible;
            txtEmailSubject.Visible = visible;
            lblEmailBodyText.Visible = visible;
            memEmailBodyText.Visible = visible;
        }

        private void OutputToFileSystemCheckChanged(object sender, EventArgs e)
        {
            ToggleFileSystemSpecificControlsVisibility();
        }

        private void ToggleFileSystemSpecificControlsVisibility()
        {
            // The notice label and information button start hidden and show only while file-system
            // output is ticked.
            bool visible = chkOutputToFileSystem.Checked;

            lblOutputToFileSystemIabel.Visible = visible;
            btnOutputToFileInformation.Visible = visible;
        }

        private void FrequencyChanged(object sender, EventArgs e)
        {
            ResetFrequencyTypeControls();
        }

        private void ResetFrequencyTypeControls()
        {
            // Layout stays suspended while panels are swapped, and the finally block resumes it
            // even on the early returns.
            try
            {
                SuspendLayout();

                // Any index other than 0, including -1 for no selection, falls through to the
                // monthly branch.
                if (radWeeklyMonthly.SelectedIndex == 0)
                {
                    // The flag stops repeated events from re-adding a panel already in place; for
                    // example, SelectedIndex 0 with weekly shown returns at once.
                    if (m_WeeklyControlShown)
                    {
                        return;
                    }

                    if (tlpEmailSettings.Controls.Contains(m_MonthlyControls))
                    {
                        tlpEmailSettings.Controls.Remove(m_MonthlyControls);
                    }

                    // The weekly panel goes in row 2 at column 1 and spans 8 columns, beside the
                    // frequency label column.
                    tlpEmailSettings.Controls.Add(m_WeeklyControls, 1, 2);
                    tlpEmailSettings.SetColumnSpan(m_WeeklyControls, 8);
                    m_WeeklyControls.Dock = DockStyle.Fill;
                    m_WeeklyControls.Margin = new Padding(0);

                    m_WeeklyControlShown = true;
                    m_MonthlyControlShown = false;

                    return;
                }

                if (m_MonthlyControlShown)
                {
                    return;
                }

                if (tlpEmailSettings.Controls.Contains(m_WeeklyControls))
                {
                    tlpEmailSettings.Controls.Remove(m_WeeklyControls);
                }

                // The monthly panel starts at column 0 and spans only 2 columns; switching from
                // index 0 to 1 removes the weekly panel, adds this one and flips both flags.
                tlpEmailSettings.Controls.Add(m_MonthlyControls, 0, 2);
                tlpEmailSettings.SetColumnSpan(m_MonthlyControls, 2);
                m_MonthlyControls.Dock = DockStyle.Fill;
                m_MonthlyControls.Margin = new Padding(0);

                m_MonthlyControlShown = true;
                m_WeeklyControlShown = false;
            }
            finally
            {
                ResumeLayout();
            }

        }

        bool IScheduledReportView.Validate()
        {
            // The explicit interface member forwards to the Validate inherited by the view, so
            // callers holding IScheduledReportView reach the control's own validation.
            return Validate();
        }
    }
}
