// Written for the build (no file of the first commit holds it): the dialog the summary view shows with the
// organisation (installation) identifier, in a read-only box from which it can be copied.
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SummaryTask
{
    public class OrganisationIdentifier : Form
    {
        public OrganisationIdentifier(string organisationIdentifier)
        {
            Text = "Organisation Identifier";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 80);

            var identifier = new TextBox { Text = organisationIdentifier, ReadOnly = true, Location = new Point(12, 12), Width = 336 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 44) };
            Controls.AddRange(new Control[] { identifier, ok });
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
