// Written for the build (no file of the first commit holds it): the dialog HostView shows when the user closes the
// installer while an installation is in progress; Cancel keeps the installer open.
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Host
{
    public class CloseWarningView : Form
    {
        public CloseWarningView()
        {
            Text = "Installation in progress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 110);

            var message = new Label
            {
                Text = "Sequoia is being installed. Closing the installer now may leave the installation incomplete. Close it anyway?",
                Location = new Point(12, 12),
                Size = new Size(336, 48)
            };
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(192, 72) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 72) };
            Controls.AddRange(new Control[] { message, close, cancel });
            AcceptButton = cancel;
            CancelButton = cancel;
        }
    }
}
