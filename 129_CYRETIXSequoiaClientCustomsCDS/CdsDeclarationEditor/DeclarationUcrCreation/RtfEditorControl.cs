/*
 * Wraps a designer-built rich text control and exposes its RTF content as a string property that
 * reads and writes straight through to it.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    public partial class RtfEditorControl : UserControl
    {
        public RtfEditorControl()
        {
            InitializeComponent();
        }

        public string RtfText
        {
            get { return rteRichText.RtfText; }
            set { rteRichText.RtfText = value; }
        }
    }
}
