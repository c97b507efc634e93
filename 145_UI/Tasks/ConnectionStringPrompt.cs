// Written for the build (no file of the first commit holds it): the dialog the database deployment view opens to edit
// a connection string; OK stores the edited string in the provider.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.DataConfiguration;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    public static class ConnectionStringPrompt
    {
        /// <summary>
        /// Shows the provider's connection string for editing; true (and the provider holds the edited string) when the user chose OK.
        /// </summary>
        public static bool Show(IConnectionStringProvider connectionStringProvider)
        {
            using (var form = new Form
            {
                Text = "Connection String",
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false,
                ClientSize = new Size(480, 80)
            })
            {
                var text = new TextBox { Text = connectionStringProvider.ConnectionString, Location = new Point(12, 12), Width = 456 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(312, 44) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(393, 44) };
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                connectionStringProvider.ConnectionString = text.Text;
                return true;
            }
        }
    }
}
