// Written for the build: the monthly counterpart of WeeklyControls that ScheduledReportView shows when a report is sent monthly;
// it binds the day of the month (ScheduledReportViewObject.DayOfMonth) as WeeklyControls binds the week days.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    public class MonthlyControls : UserControl
    {
        private readonly LabelControl lblDayOfMonth;
        private readonly SpinEdit spnDayOfMonth;

        public MonthlyControls()
        {
            lblDayOfMonth = new LabelControl { Text = "Day of month", AutoSize = true, Dock = DockStyle.Left };
            spnDayOfMonth = new SpinEdit { Dock = DockStyle.Left, Width = 60 };
            spnDayOfMonth.Properties.IsFloatValue = false;
            spnDayOfMonth.Properties.MinValue = 1;
            spnDayOfMonth.Properties.MaxValue = 31;
            Controls.Add(spnDayOfMonth);
            Controls.Add(lblDayOfMonth);
            Height = 24;
        }

        public void SetBindingSource(object bindingSource)
        {
            spnDayOfMonth.DataBindings.Add("EditValue", bindingSource, "DayOfMonth", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public void UnbindControls()
        {
            spnDayOfMonth.DataBindings.Clear();
        }

        public void SetReadOnlyState(bool isReadOnly)
        {
            spnDayOfMonth.Properties.ReadOnly = isReadOnly;
        }
    }
}
