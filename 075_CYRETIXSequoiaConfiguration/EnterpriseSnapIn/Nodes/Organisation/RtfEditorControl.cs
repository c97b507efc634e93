using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Edits rich text (trading conditions); RtfText is the text in RTF.
    /// </summary>
    public class RtfEditorControl : UserControl
    {
        private readonly RichTextBox rteRichText;

        public RtfEditorControl()
        {
            rteRichText = new RichTextBox { Dock = DockStyle.Fill };
            Controls.Add(rteRichText);
        }

        /// <summary>The most characters the text may hold; 0 for no limit.</summary>
        public int MaxCharacters
        {
            get { return rteRichText.MaxLength == int.MaxValue ? 0 : rteRichText.MaxLength; }
            set { rteRichText.MaxLength = value > 0 ? value : int.MaxValue; }
        }

        /// <summary>The text without formatting.</summary>
        public string PlainText
        {
            get { return rteRichText.Text; }
            set { rteRichText.Text = value ?? string.Empty; }
        }

        public string RtfText
        {
            get { return rteRichText.Rtf; }
            set
            {
                if (value != null && value.StartsWith(@"{\rtf", StringComparison.Ordinal))
                {
                    rteRichText.Rtf = value;
                }
                else
                {
                    rteRichText.Text = value ?? string.Empty;
                }
            }
        }
    }
}
