/*
 * Shows a modal dialog that reports an unrecoverable error and collects free-text feedback from
 * the user. ShowFatalErrorDialog builds the form and shows it on the owner's UI thread with
 * Program.Shell as parent. It then copies the typed text into a UserFeedback before disposing the
 * form.
 */
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.WinFormsClient.Properties;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    public class FatalErrorDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picErrorIcon;
        private System.Windows.Forms.Label lblErrorInformation;
        private System.Windows.Forms.TextBox txtUserFeedback;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblFeedbackTitle;

        public FatalErrorDialog()
        {
            InitializeComponent();
        }

        public static UserFeedback ShowFatalErrorDialog(Form owner)
        {
            var result = new UserFeedback();
            using (var errorDialog = new FatalErrorDialog())
            {
                // The owner is used only to marshal onto its UI thread, and the dialog's parent
                // window is Program.Shell. The call runs synchronously, so the dialog has closed
                // before the text is read.
                owner.SafeInvokeSync(() => errorDialog.ShowDialog(Program.Shell));
                // ShowDialog hides a modal form instead of disposing it, so the text box is still
                // readable until the using block ends.
                result.InitialFeedback = errorDialog.txtUserFeedback.Text;
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button is also the form's CancelButton, so pressing Escape closes the dialog the
        /// same way as clicking OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FatalErrorDialog));
            this.picErrorIcon = new System.Windows.Forms.PictureBox();
            this.lblErrorInformation = new System.Windows.Forms.Label();
            this.txtUserFeedback = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblFeedbackTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picErrorIcon
            // 
            this.picErrorIcon.Image = global::CYRETIX.Sequoia.Client.WinFormsClient.Properties.Resources.Error64x64;
            this.picErrorIcon.Location = new System.Drawing.Point(8, 8);
            this.picErrorIcon.Name = "picErrorIcon";
            this.picErrorIcon.Size = new System.Drawing.Size(64, 64);
            this.picErrorIcon.TabIndex = 0;
            this.picErrorIcon.TabStop = false;
            // 
            // lblErrorInformation
            // 
            this.lblErrorInformation.Location = new System.Drawing.Point(81, 8);
            this.lblErrorInformation.Name = "lblErrorInformation";
            this.lblErrorInformation.Size = new System.Drawing.Size(317, 64);
            this.lblErrorInformation.TabIndex = 0;
            this.lblErrorInformation.Text = "Sequoia has experienced an unrecoverable error.  \r\nIf this error persists please" +
    " contact the CYRETIX Helpdesk. \r\n\r\nPlease close and reload the application to preserv" +
    "e data integrity.\r\n";
            // 
            // txtUserFeedback
            // 
            this.txtUserFeedback.Location = new System.Drawing.Point(8, 130);
            this.txtUserFeedback.Multiline = true;
            this.txtUserFeedback.Name = "txtUserFeedback";
            this.txtUserFeedback.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtUserFeedback.Size = new System.Drawing.Size(423, 100);
            this.txtUserFeedback.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(358, 236);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblFeedbackTitle
            // 
            this.lblFeedbackTitle.AutoSize = true;
            this.lblFeedbackTitle.Location = new System.Drawing.Point(8, 83);
            this.lblFeedbackTitle.Name = "lblFeedbackTitle";
            this.lblFeedbackTitle.Size = new System.Drawing.Size(388, 39);
            this.lblFeedbackTitle.TabIndex = 1;
            this.lblFeedbackTitle.Text = resources.GetString("lblFeedbackTitle.Text");
            // 
            // FatalErrorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(440, 266);
            this.Controls.Add(this.lblFeedbackTitle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtUserFeedback);
            this.Controls.Add(this.lblErrorInformation);
            this.Controls.Add(this.picErrorIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FatalErrorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unrecoverable Error";
            ((System.ComponentModel.ISupportInitialize)(this.picErrorIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
