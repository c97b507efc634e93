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
        private string m_LastText = string.Empty;

        /// <summary>Whether pasting into the box asks first (no dialog is shown here; pasted text is taken as typed).</summary>
        public bool ShowDialogWhenPasting { get; set; }

        /// <summary>The text typed into the box.</summary>
        public SecureString SecureText
        {
            get { return m_SecureText; }
            set
            {
                m_SecureText = value ?? new SecureString();
                m_LastText = new string(PasswordChar == '\0' ? '*' : PasswordChar, m_SecureText.Length);
                Text = m_LastText;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text != m_LastText)
            {
                var old = m_LastText;
                var text = Text;
                int prefix = 0;
                while (prefix < old.Length && prefix < text.Length && old[prefix] == text[prefix]) prefix++;
                int suffix = 0;
                while (suffix < old.Length - prefix && suffix < text.Length - prefix && old[old.Length - 1 - suffix] == text[text.Length - 1 - suffix]) suffix++;
                var updated = m_SecureText.Copy();
                for (int i = old.Length - prefix - suffix; i > 0; i--)
                {
                    updated.RemoveAt(prefix);
                }
                for (int i = prefix; i < text.Length - suffix; i++)
                {
                    updated.InsertAt(i, text[i]);
                }
                m_SecureText = updated;
            }
            m_LastText = Text;
            base.OnTextChanged(e);
        }
    }
}
