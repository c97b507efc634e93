/*
 * Shows seven day check boxes and binds each one's EditValue two-way to the matching Frequency day
 * property of the given source. Because of DataSourceUpdateMode.OnPropertyChanged, every toggle is
 * written back at once.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    public partial class WeeklyControls : UserControl
    {
        public WeeklyControls()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Properties are matched by name string, so the source must expose FrequencyMonday through
        /// FrequencySunday. WinForms rejects a second binding on the same EditValue, so
        /// UnbindControls must run before binding to another source.
        /// </summary>
        public void SetBindingSource(object bindingSource)
        {
            chkEmailMonday.DataBindings.Add("EditValue", bindingSource, "FrequencyMonday", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEmailTuesday.DataBindings.Add("EditValue", bindingSource, "FrequencyTuesday", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEmailWednesday.DataBindings.Add("EditValue", bindingSource, "FrequencyWednesday", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEmailThursday.DataBindings.Add("EditValue", bindingSource, "FrequencyThursday", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEmailFriday.DataBindings.Add("EditValue", bindingSource, "FrequencyFriday", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEmailSaturday.DataBindings.Add("EditValue", bindingSource, "FrequencySaturday", false, DataSourceUpdateMode.OnPropertyChanged);
            chkEmailSunday.DataBindings.Add("EditValue", bindingSource, "FrequencySunday", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Detaches each box from its source; the checked states already shown stay as they were.
        /// </summary>
        public void UnbindControls()
        {
            chkEmailMonday.DataBindings.Clear();
            chkEmailTuesday.DataBindings.Clear();
            chkEmailWednesday.DataBindings.Clear();
            chkEmailThursday.DataBindings.Clear();
            chkEmailFriday.DataBindings.Clear();
            chkEmailSaturday.DataBindings.Clear();
            chkEmailSunday.DataBindings.Clear();
        }

        /// <summary>
        /// Sets the read only state of the day check boxes.
        /// </summary>
        public void SetReadOnlyState(bool isReadOnly)
        {
            // Bindings stay attached while read-only, so changes made in the source still appear
            // in the boxes.
            chkEmailMonday.Properties.ReadOnly = isReadOnly;
            chkEmailTuesday.Properties.ReadOnly = isReadOnly;
            chkEmailWednesday.Properties.ReadOnly = isReadOnly;
            chkEmailThursday.Properties.ReadOnly = isReadOnly;
            chkEmailFriday.Properties.ReadOnly = isReadOnly;
            chkEmailSaturday.Properties.ReadOnly = isReadOnly;
            chkEmailSunday.Properties.ReadOnly = isReadOnly;
        }
    }
}
