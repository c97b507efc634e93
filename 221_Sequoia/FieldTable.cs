// Written for the build: the two-column layout (caption, control) that the job module's views written for the build lay
// their fields out in (their designer files are not in the source).
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job
{
    internal class FieldTable : TableLayoutPanel
    {
        public FieldTable()
        {
            ColumnCount = 2;
            AutoSize = true;
            Dock = DockStyle.Top;
            ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        }

        /// <summary>Adds a row: the caption, then the control filling the second column.</summary>
        public T Add<T>(string caption, T control) where T : Control
        {
            RowCount++;
            Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, RowCount - 1);
            control.Dock = DockStyle.Fill;
            Controls.Add(control, 1, RowCount - 1);
            return control;
        }

        /// <summary>Adds a row showing a value as text.</summary>
        public Label AddValue(string caption, object value)
        {
            return Add(caption, new Label { Text = value == null ? string.Empty : value.ToString(), AutoSize = true });
        }
    }
}
