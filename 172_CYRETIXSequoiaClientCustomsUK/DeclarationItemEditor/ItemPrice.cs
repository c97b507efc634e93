/*
 * User control built entirely from its designer-made currency and price layout.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor {
    public partial class ItemPrice : UserControl {
        public ItemPrice() {
            InitializeComponent();
        }
    }
}
