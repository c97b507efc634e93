namespace CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor
{
    partial class ShowInformationDialogView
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
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.memInformation = new DevExpress.XtraEditors.MemoEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memInformation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Location = new System.Drawing.Point(8, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(675, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title goes here";
            // 
            // memInformation
            // 
            this.memInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memInformation.EditValue = "";
            this.memInformation.Location = new System.Drawing.Point(8, 35);
            this.memInformation.Name = "memInformation";
            this.memInformation.Properties.AllowFocused = false;
            this.memInformation.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.memInformation.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 10F);
            this.memInformation.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memInformation.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.memInformation.Properties.ReadOnly = true;
            this.memInformation.Size = new System.Drawing.Size(675, 317);
            this.memInformation.TabIndex = 2;
            this.memInformation.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(609, 360);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.OnButtonClicked);
            // 
            // ShowInformationDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.memInformation);
            this.Name = "ShowInformationDialogView";
            this.Size = new System.Drawing.Size(691, 391);
            ((System.ComponentModel.ISupportInitialize)(this.memInformation.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.MemoEdit memInformation;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
