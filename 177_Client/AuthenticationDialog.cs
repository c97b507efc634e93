/*
 * Shows a borderless, topmost login form over the splash image and hands the typed user name and
 * password back to the caller of PromptForCredentials. The password box keeps its text in a
 * SecureString, which GetPassword turns into an ordinary string only after the dialog closes with
 * OK. The Login and Cancel buttons carry DialogResult values and are the form's accept and cancel
 * buttons, so Enter and Escape also close the dialog.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    /// <summary>
    /// Prompts for user credentials.
    /// </summary>
    public class AuthenticationDialog : Form, IAuthenticationDialog
    {
        private IContainer components;
        private SecureTextBox txtPassword;
        private Label label1;
        private Label label2;
        private TextBox txtUserName;
        private SimpleButton btnLogin;
        private SimpleButton btnCancel;

        public AuthenticationDialog()
        {
            InitializeComponent();
        }

        #region Form Events

        /// <summary>
        /// Sets the initial focus of the form when the dialog is shown.
        /// </summary>
        /// <param name="e">Event Args</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            //Set the initial focus to the user name text box which requires a user fill-out.
            txtUserName.Focus();
        }

        #endregion

        #region Interface Members

        /// <summary>
        /// Prompts and returns the user credentials.
        /// </summary>
        /// <param name="userName">The user id of a specific user.</param>
        /// <param name="password">The password of a specific user.</param>
        /// <returns>
        /// Returns true when the user click the Login button; otherwise,
        /// false when the user cancels.
        /// </returns>
        public bool PromptForCredentials(out string userName, out string password)
        {
            // The first open form, if there is one, becomes the owner so the dialog stays in front
            // of it; with no open forms the dialog is shown without an owner.
            Form mainWindow = null;
            if (Application.OpenForms.Count > 0)
            {
                mainWindow = Application.OpenForms[0];
            }

            if (mainWindow == null)
            {
                if (ShowDialog() != DialogResult.OK)
                {
                    // On cancel both outputs are empty strings rather than null, so callers can
                    // use them without a null check.
                    userName = string.Empty;
                    password = string.Empty;
                    return false;
                }
            }
            else
            {
                if (ShowDialog(mainWindow) != DialogResult.OK)
                {
                    userName = string.Empty;
                    password = string.Empty;
                    return false;
                }
            }

            userName = txtUserName.Text;
            var pw = GetPassword();
            password = pw;
            return true;
        }

        #endregion

        #region Private Methods

        private string GetPassword()
        {
            // The SecureString is copied to an unmanaged BSTR and read into a managed string, and
            // the BSTR is zeroed before it is freed.
            var valuePtr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(txtPassword.SecureText);
            var password = System.Runtime.InteropServices.Marshal.PtrToStringAuto(valuePtr);
            System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(valuePtr);
            return password;
        }

        #endregion

        #region UI Events
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs user name, password, Login, Cancel; the labels take indices 0 and 2, so
        /// focus moves straight between the two boxes.
        /// </summary>
        private void InitializeComponent()
        {
            var secureString = new SecureString();
            txtPassword = new SecureTextBox();
            label1 = new Label();
            label2 = new Label();
            txtUserName = new TextBox();
            btnLogin = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(205, 211);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.SecureText = secureString;
            txtPassword.ShowDialogWhenPasting = false;
            txtPassword.Size = new Size(122, 20);
            txtPassword.TabIndex = 3;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(143, 214);
            label1.Name = "label1";
            label1.Size = new Size(56, 13);
            label1.TabIndex = 2;
            label1.Text = "Password:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(136, 188);
            label2.Name = "label2";
            label2.Size = new Size(63, 13);
            label2.TabIndex = 0;
            label2.Text = "User Name:";
            // 
            // txtUserName
            // 
            txtUserName.Location = new Point(205, 185);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(122, 20);
            txtUserName.TabIndex = 1;
            // 
            // btnLogin
            // 
            btnLogin.DialogResult = DialogResult.OK;
            btnLogin.Location = new Point(118, 253);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(107, 29);
            btnLogin.TabIndex = 4;
            btnLogin.Text = "L&ogin";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(276, 253);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(107, 29);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "&Cancel";
            btnCancel.Click += OnCancelButtonClick;
            // 
            // AuthenticationDialog
            // 
            AcceptButton = btnLogin;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.SplashScreen;
            CancelButton = btnCancel;
            ClientSize = new Size(464, 300);
            Controls.Add(btnCancel);
            Controls.Add(btnLogin);
            Controls.Add(label2);
            Controls.Add(txtUserName);
            Controls.Add(label1);
            Controls.Add(txtPassword);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AuthenticationDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
