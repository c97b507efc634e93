namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    partial class UpdateLicenceView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdateLicence = new System.Windows.Forms.Button();
            this.lblMainInstruction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnUpdateLicence
            // 
            this.btnUpdateLicence.Image = global::CYRETIX.Sequoia.Configuration.Properties.Resources.WebServer;
            this.btnUpdateLicence.Location = new System.Drawing.Point(75, 134);
            this.btnUpdateLicence.Name = "btnUpdateLicence";
            this.btnUpdateLicence.Size = new System.Drawing.Size(200, 84);
            this.btnUpdateLicence.TabIndex = 0;
            this.btnUpdateLicence.Text = "Update Sequoia\r\nLicence";
            this.btnUpdateLicence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdateLicence.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdateLicence.UseVisualStyleBackColor = true;
            this.btnUpdateLicence.Click += new System.EventHandler(this.OnBtnUpdateLicenceClick);
            // 
            // lblMainInstruction
            // 
            this.lblMainInstruction.Location = new System.Drawing.Point(29, 35);
            this.lblMainInstruction.Name = "lblMainInstruction";
            this.lblMainInstruction.Size = new System.Drawing.Size(295, 56);
            this.lblMainInstruction.TabIndex = 1;
            this.lblMainInstruction.Text = "Retrieve and apply the latest Sequoia licence for your organisation online.";
            // 
            // UpdateLicenceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMainInstruction);
            this.Controls.Add(this.btnUpdateLicence);
            this.Name = "UpdateLicenceView";
            this.Size = new System.Drawing.Size(350, 314);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnUpdateLicence;
        private System.Windows.Forms.Label lblMainInstruction;
    }
}
