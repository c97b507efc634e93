// Written for the build: the flow panel that the query builder's host and group views stack their lines in, named by them.
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class StackPanel : FlowLayoutPanel
    {
        /// <summary>Space kept between stacked controls.</summary>
        public int CustomPadding { get; set; }

        public void AddControlToBottomOfStack(Control control)
        {
            control.Margin = new Padding(0, 0, 0, CustomPadding);
            Controls.Add(control);
        }

        public void RemoveControlFromStack(Control control)
        {
            Controls.Remove(control);
        }
    }
}
