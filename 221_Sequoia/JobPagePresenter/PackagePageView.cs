/*
 * User control showing only a centred "Package" label filling its area.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public partial class PackagePageView : UserControl
    {
        public PackagePageView()
        {
            InitializeComponent();
        }
    }
}
