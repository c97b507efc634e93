using System.Windows.Forms;

namespace CYRETIX.Common.Winforms.Dialogs
{
  /// <summary>
  /// The account (user name and password) entered in a <see cref="UserPasswordDialog"/>.
  /// </summary>
  public class UserPasswordDialogCredential
  {
    public string UserName { get; set; }
    public string Password { get; set; }
  }

  /// <summary>
  /// Asks the user for an account's user name and password.
  /// </summary>
  public class UserPasswordDialog : Form
  {
    private readonly TextBox m_UserName = new TextBox { Left = 100, Top = 12, Width = 200 };
    private readonly TextBox m_Password = new TextBox { Left = 100, Top = 40, Width = 200, UseSystemPasswordChar = true };

    public UserPasswordDialog()
    {
      Text = "Service Account";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = false;
      ClientSize = new System.Drawing.Size(315, 105);
      var ok = new Button { Text = "OK", Left = 144, Top = 70, DialogResult = DialogResult.OK };
      var cancel = new Button { Text = "Cancel", Left = 225, Top = 70, DialogResult = DialogResult.Cancel };
      Controls.AddRange(new Control[]
      {
        new Label { Text = "User name:", Left = 12, Top = 15, Width = 85 }, m_UserName,
        new Label { Text = "Password:", Left = 12, Top = 43, Width = 85 }, m_Password, ok, cancel
      });
      AcceptButton = ok;
      CancelButton = cancel;
    }

    /// <summary>
    /// Shows the dialog; returns the entered account, or null when the user cancelled.
    /// </summary>
    public static UserPasswordDialogCredential GetAccountDetails(IWin32Window owner)
    {
      using (var dialog = new UserPasswordDialog())
      {
        if (dialog.ShowDialog(owner) != DialogResult.OK)
        {
          return null;
        }
        return new UserPasswordDialogCredential { UserName = dialog.m_UserName.Text, Password = dialog.m_Password.Text };
      }
    }
  }
}
