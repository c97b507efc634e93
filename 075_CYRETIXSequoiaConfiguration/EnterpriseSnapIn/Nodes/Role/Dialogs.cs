/*
 * Four modal WinForms dialogs for the enterprise snap-in nodes. One moves users between a role's
 * members and the other users, one asks twice for a password and hashes it with a salt, one picks
 * a gateway and message address for a badge, and one asks for a footer currency code. Every form
 * builds its controls in code with docking, so the order in which controls are added decides where
 * they appear. The role and password dialogs are shown through static DialogShow methods that
 * dispose the form. Callers create the gateway and currency dialogs themselves and read the public
 * properties once the dialog closes.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    /// <summary>
    /// Moves users between a role's members and the other users of the role's type; OK keeps the two lists as moved.
    /// </summary>
    internal class AddRemoveUsersDialogBox : Form
    {
        /// <summary>
        /// Both boxes show each user's UserName, and the constructor sets their DataSource to the
        /// caller's own lists.
        /// </summary>
        private readonly ListBox lstInRole = new ListBox { Dock = DockStyle.Fill, DisplayMember = "UserName" };
        private readonly ListBox lstNotInRole = new ListBox { Dock = DockStyle.Fill, DisplayMember = "UserName" };

        private AddRemoveUsersDialogBox(EntityList<SecurityObjectModel.User> usersInRole, EntityList<SecurityObjectModel.User> usersNotInRole, string roleName)
        {
            Text = roleName;
            lstInRole.DataSource = usersInRole;
            lstNotInRole.DataSource = usersNotInRole;
            var btnAdd = new Button { Text = "< Add", Dock = DockStyle.Top };
            var btnRemove = new Button { Text = "Remove >", Dock = DockStyle.Top };
            // The handlers pass the caller's lists to Move, so each click changes usersInRole and
            // usersNotInRole directly. Those changes stay in the lists whichever button later
            // closes the dialog, so only DialogShow's return value tells OK from Cancel.
            btnAdd.Click += (sender, e) => Move(usersNotInRole, usersInRole, lstNotInRole.SelectedItem as SecurityObjectModel.User);
            btnRemove.Click += (sender, e) => Move(usersInRole, usersNotInRole, lstInRole.SelectedItem as SecurityObjectModel.User);
            // RightToLeft flow puts the first added button, Cancel, at the right edge and OK to
            // its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            buttons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel });
            buttons.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            var moveButtons = new Panel { Dock = DockStyle.Fill };
            // Docked controls are laid out from the last added to the first. btnAdd, added second,
            // therefore takes the top, and Remove sits below it.
            moveButtons.Controls.Add(btnRemove);
            moveButtons.Controls.Add(btnAdd);
            // Column 0 holds the role's members, column 1 the move buttons and column 2 the other
            // users, matching the arrows on the button captions.
            layout.Controls.Add(lstInRole, 0, 0);
            layout.Controls.Add(moveButtons, 1, 0);
            layout.Controls.Add(lstNotInRole, 2, 0);
            // The button bar is added after the table, so it is docked first along the bottom and
            // the filled table takes the space left above it.
            Controls.Add(layout);
            Controls.Add(buttons);
        }

        private static void Move(EntityList<SecurityObjectModel.User> from, EntityList<SecurityObjectModel.User> to, SecurityObjectModel.User user)
        {
            // A click with nothing selected, or with a selected item that is not a User, gives
            // null and changes neither list.
            if (user == null) return;
            from.Remove(user);
            to.Add(user);
        }

        /// <summary>Shows the dialog; true when the user pressed OK.</summary>
        internal static bool DialogShow(EntityList<SecurityObjectModel.User> usersInRole, EntityList<SecurityObjectModel.User> usersNotInRole, string roleName, Microsoft.ManagementConsole.ScopeNode node)
        {
            // The using block disposes the form once the console's modal call returns; the lists
            // passed in keep whatever moves were made.
            using (var dialog = new AddRemoveUsersDialogBox(usersInRole, usersNotInRole, roleName))
            {
                // The dialog is shown modally through the snap-in's console, reached from the
                // node, and only OK gives true.
                return node.SnapIn.Console.ShowDialog(dialog) == DialogResult.OK;
            }
        }
    }
}

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    /// <summary>
    /// Asks for a new password twice; gives its hash with the user's salt, or null when cancelled.
    /// </summary>
    internal class PasswordDialogBox : Form
    {
        private readonly TextBox txtPassword = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };
        private readonly TextBox txtConfirm = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };

        private PasswordDialogBox()
        {
            Text = "Set Password";
            var btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom };
            // OK closes the form only when the first box is non-empty and both boxes hold the same
            // text. Otherwise a message box titled with the form's caption appears and the form
            // stays open. For example, "abc" and "abd" keep it open, while "abc" twice sets
            // DialogResult to OK, which ends ShowDialog.
            btnOk.Click += (sender, e) =>
            {
                if (txtPassword.Text.Length == 0 || txtPassword.Text != txtConfirm.Text)
                {
                    MessageBox.Show("The passwords must be given and must match.", Text);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            // The last added control is docked first, so the Top controls are added in reverse.
            // Top to bottom the form reads: New password label, its box, Confirm password label,
            // its box, with OK along the bottom.
            Controls.Add(txtConfirm);
            Controls.Add(new Label { Text = "Confirm password", Dock = DockStyle.Top });
            Controls.Add(txtPassword);
            Controls.Add(new Label { Text = "New password", Dock = DockStyle.Top });
            Controls.Add(btnOk);
        }

        internal static string DialogShow(PropertySheet parentSheet, string salt)
        {
            using (var dialog = new PasswordDialogBox())
            {
                // Closing the form any way other than OK returns null. On OK, the trimmed first
                // password and the salt go to HashCompute.GetHash, and its result is returned.
                return dialog.ShowDialog() == DialogResult.OK ? new HashCompute().GetHash(dialog.txtPassword.Text.Trim(), salt) : null;
            }
        }
    }
}

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    /// <summary>
    /// Picks a gateway to add to a badge and the badge's message address at that gateway.
    /// </summary>
    public class CustomsBadgeAddGatewayDialogBox : Form
    {
        /// <summary>
        /// DropDownList limits the choice to the bound gateways, each shown by GatewayName.
        /// </summary>
        private readonly ComboBox cboGateway = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "GatewayName" };
        private readonly TextBox txtMessageAddress = new TextBox { Dock = DockStyle.Top };

        public CustomsBadgeAddGatewayDialogBox(EntityList<Gateway> gateways)
        {
            Text = "Add Gateway";
            cboGateway.DataSource = gateways;
            // OK closes the form through its DialogResult without any check, so callers reading
            // the properties must allow for no gateway and an empty address.
            var btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtMessageAddress);
            Controls.Add(new Label { Text = "Message address", Dock = DockStyle.Top });
            Controls.Add(cboGateway);
            Controls.Add(new Label { Text = "Gateway", Dock = DockStyle.Top });
            Controls.Add(btnOk);
        }

        /// <summary>
        /// Null when nothing is selected, for example when the gateway list is empty.
        /// </summary>
        public Gateway GatewayToAdd { get { return cboGateway.SelectedItem as Gateway; } }

        /// <summary>
        /// Trimmed, so an address of only spaces comes back empty.
        /// </summary>
        public string MessageAddress { get { return txtMessageAddress.Text.Trim(); } }
    }
}

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    /// <summary>
    /// Asks for the currency of a new sales invoice footer.
    /// </summary>
    public class SiteJobCostingConfigurationFooterCurrencyDialogView : Form
    {
        /// <summary>
        /// Input is capped at three characters and turned to upper case as it is typed, so "eur"
        /// reads EUR.
        /// </summary>
        private readonly TextBox txtCurrency = new TextBox { Dock = DockStyle.Top, MaxLength = 3, CharacterCasing = CharacterCasing.Upper };

        public SiteJobCostingConfigurationFooterCurrencyDialogView()
        {
            Text = "Footer Currency";
            Controls.Add(txtCurrency);
            Controls.Add(new Label { Text = "Currency", Dock = DockStyle.Top });
            Controls.Add(new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }

        /// <summary>
        /// Trimmed text of at most three characters; it may be shorter or empty, so callers must
        /// check it.
        /// </summary>
        public string Currency { get { return txtCurrency.Text.Trim(); } }
    }
}
