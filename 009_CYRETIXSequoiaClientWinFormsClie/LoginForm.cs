/*
 * Defines a bare 398x222 form titled LoginForm with no controls. InitializeComponent sets only its
 * size, font scaling and name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    public class LoginForm : Form
    {
        private System.ComponentModel.IContainer components;

        public LoginForm()
        {
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 222);
            this.Name = "LoginForm";
            this.Text = "LoginForm";
            this.ResumeLayout(false);
        }
    }
}
