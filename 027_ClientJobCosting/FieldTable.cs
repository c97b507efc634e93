// Written for the build: the two-column layout (caption, editor) that the job costing views written for the build lay their
// fields out in (their designer files are not in the source).
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.JobCosting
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

        /// <summary>Adds a row: the caption, then the editor filling the second column.</summary>
        public T Add<T>(string caption, T editor) where T : Control
        {
            RowCount++;
            Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, RowCount - 1);
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor, 1, RowCount - 1);
            return editor;
        }
    }
}
