namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    partial class AddBadgeDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboBadges;
        private System.Windows.Forms.Label lblAgentBadges;
        private System.Windows.Forms.BindingSource bsAgentBadges;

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
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboBadges = new System.Windows.Forms.ComboBox();
            this.lblAgentBadges = new System.Windows.Forms.Label();
            this.bsAgentBadges = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(116, 61);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cboBadges
            // 
            this.cboBadges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBadges.FormattingEnabled = true;
            this.cboBadges.Location = new System.Drawing.Point(103, 12);
            this.cboBadges.Name = "cboBadges";
            this.cboBadges.Size = new System.Drawing.Size(169, 21);
            this.cboBadges.TabIndex = 2;
            // 
            // lblAgentBadges
            // 
            this.lblAgentBadges.Location = new System.Drawing.Point(12, 9);
            this.lblAgentBadges.Name = "lblAgentBadges";
            this.lblAgentBadges.Size = new System.Drawing.Size(85, 39);
            this.lblAgentBadges.TabIndex = 1;
            this.lblAgentBadges.Text = "Choose Badge Code";
            this.lblAgentBadges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AddBadgeDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 96);
            this.Controls.Add(this.lblAgentBadges);
            this.Controls.Add(this.cboBadges);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 130);
            this.Name = "AddBadgeDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Badge Code";
            ((System.ComponentModel.ISupportInitialize)(this.bsAgentBadges)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
