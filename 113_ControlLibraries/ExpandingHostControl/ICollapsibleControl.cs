using System.Windows.Forms;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl
{
    public enum ExpandControlDirection
    {
        Up,
        Down,
        Top = Up, Buttom = Down, // the names the CTC client module's designer files set (written for the build)
        VerticalDown = Down, Bottom = Down, Below = Down, Both = Down // the names the CDS client module's designer files set (written for the build)
    }

    public interface ICollapsibleControl
    {
        void HostControlCollapsed();
    }
}
