// Name prompt behind NewBadgeDialog and NewRoleDialog (called by the badge and role presenters): their own
// copies are not in the source.
namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using System.Windows.Forms;

    /// <summary>
    /// Modal single-line prompt; the private constructor leaves GetName as the only entry point,
    /// and the caption and label let it serve any kind of name.
    /// </summary>
    internal class NameDialog : Form
    {
        /// <summary>
        /// Read by GetName after the dialog closes.
        /// </summary>
        private readonly TextBox txtName;

        private NameDialog(string caption, string label)
        {
            // OK closes the form through its DialogResult with no check, so blank input is
            // accepted.
            var btnOk = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK, Location = new System.Drawing.Point(185, 40), Size = new System.Drawing.Size(75, 23), Text = "&Ok" };
            var btnCancel = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(266, 40), Size = new System.Drawing.Size(75, 23), Text = "&Cancel" };
            this.txtName = new TextBox { Location = new System.Drawing.Point(87, 6), Size = new System.Drawing.Size(254, 21) };
            this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(4, 9), Text = label });
            this.Controls.Add(this.txtName);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            // Enter and Escape map to OK and Cancel.
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 70);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = caption;
        }

        /// <summary>
        /// Asks the user for a name; null when cancelled.
        /// </summary>
        internal static string GetName(IWin32Window owner, string caption, string label)
        {
            using (var aDialog = new NameDialog(caption, label))
            {
                // Example: "  A1 " comes back as "A1". Blank input gives an empty string, so
                // callers must tell an empty name from a cancelled null themselves.
                return aDialog.ShowDialog(owner) == DialogResult.OK ? aDialog.txtName.Text.Trim() : null;
            }
        }
    }
}
