namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    partial class WorkSheetTranlatorView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnUpdateTranslator = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton();
            this.SuspendLayout();
            // 
            // btnUpdateTranslator
            // 
            this.btnUpdateTranslator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateTranslator.Image = CYRETIX.Sequoia.Server.Installer.Properties.Resources.Execute;
            this.btnUpdateTranslator.Location = new System.Drawing.Point(3, 505);
            this.btnUpdateTranslator.Name = "btnUpdateTranslator";
            this.btnUpdateTranslator.Size = new System.Drawing.Size(138, 52);
            this.btnUpdateTranslator.TabIndex = 1;
            this.btnUpdateTranslator.Text = "Update Worksheet\r\nTranslators";
            this.btnUpdateTranslator.Click += new System.EventHandler(this.BtnUpdateTranslatorClick);
            // 
            // WorkSheetTranlatorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdateTranslator);
            this.Name = "WorkSheetTranlatorView";
            this.Size = new System.Drawing.Size(630, 561);
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton btnUpdateTranslator;
    }
}
