/*
 * User control whose constructor runs InitializeComponent to build the export value editors and
 * their table layout.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    using System.Windows.Forms;

    public partial class AncilliaryCharges : UserControl
    {
        #region Constructors

        public AncilliaryCharges()
        {
            InitializeComponent();
        }

        #endregion
    }
}
