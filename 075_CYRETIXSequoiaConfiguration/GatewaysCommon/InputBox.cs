// Written for the build: the gateway snap-ins' input box (CNS 104, NCTS 032 and MCP 182 ask for three characters, Drabenix 014
// for six) that no file of the first commit holds; a modal dialog asking for a code of that length, in the namespace its callers name.
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.GatewaysCommon
{
    public static class InputBox
    {
        /// <summary>Asks for a three character code; returns it, or an empty string when cancelled.</summary>
        public static string GetThreeCharacterInput(string title, string message)
        {
            return GetInput(title, message, 3);
        }

        /// <summary>Asks for a six character code; returns it, or an empty string when cancelled.</summary>
        public static string GetSixCharacterInput(string title, string message)
        {
            return GetInput(title, message, 6);
        }

        private static string GetInput(string title, string message, int length)
        {
            using (var form = new Form())
            {
                var label = new Label { Text = message, Left = 10, Top = 10, Width = 260 };
                var textBox = new TextBox { Left = 10, Top = 35, Width = 260, MaxLength = length };
                var ok = new Button { Text = "OK", Left = 114, Top = 65, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Left = 195, Top = 65, DialogResult = DialogResult.Cancel };

                form.Text = title;
                form.ClientSize = new System.Drawing.Size(280, 100);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                return form.ShowDialog() == DialogResult.OK ? textBox.Text.Trim() : string.Empty;
            }
        }
    }
}
