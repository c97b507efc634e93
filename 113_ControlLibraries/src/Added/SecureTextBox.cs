// Written for the build: the password box of the client's authentication dialog, which hands its SecureText to
// Marshal.SecureStringToBSTR. The typed text is kept in a SecureString as well as in the box.
using System;
using System.Security;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public class SecureTextBox : TextBox
    {
        private SecureString m_SecureText = new SecureString();

        /// <summary>Whether pasting into the box asks first (no dialog is shown here; pasted text is taken as typed).</summary>
        public bool ShowDialogWhenPasting { get; set; }

        /// <summary>The text typed into the box.</summary>
        public SecureString SecureText
        {
            get { return m_SecureText; }
            set
            {
                m_SecureText = value ?? new SecureString();
                Text = new string(PasswordChar == '\0' ? '*' : PasswordChar, m_SecureText.Length);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Length != m_SecureText.Length || Text.IndexOf(PasswordChar == '\0' ? '*' : PasswordChar) < 0)
            {
                m_SecureText = new SecureString();
                foreach (var c in Text)
                {
                    m_SecureText.AppendChar(c);
                }
            }
            base.OnTextChanged(e);
        }
    }
}
