/*
 * A user control that only shows a centred, fill-docked label saying that no warehouse removals
 * are linked to the declaration.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    public partial class EmptyRemovalsMessageControl : UserControl
    {
        public EmptyRemovalsMessageControl()
        {
            InitializeComponent();
        }
    }
}
