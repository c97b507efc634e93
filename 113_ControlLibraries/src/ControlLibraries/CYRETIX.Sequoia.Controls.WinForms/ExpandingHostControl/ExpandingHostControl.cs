using System.Windows.Forms;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl
{
    public enum ExpandControlDirection
    {
        Up,
        Down
    }

    public interface ICollapsibleControl
    {
        void HostControlCollapsed();
    }
}
