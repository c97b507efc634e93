namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    partial class IcsXmlMessageContentView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.memXmlContent = new DevExpress.XtraEditors.MemoEdit();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memXmlContent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memXmlContent
            // 
            this.memXmlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memXmlContent.Location = new System.Drawing.Point(8, 8);
            this.memXmlContent.Name = "memXmlContent";
            this.memXmlContent.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memXmlContent.Properties.Appearance.Options.UseBackColor = true;
            this.memXmlContent.Properties.ReadOnly = true;
            this.memXmlContent.Size = new System.Drawing.Size(384, 289);
            this.memXmlContent.TabIndex = 4;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCopy.Location = new System.Drawing.Point(279, 303);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(113, 23);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.Click += new System.EventHandler(this.CopyToClipBoard);
            // 
            // IcsXmlMessageContentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.memXmlContent);
            this.Name = "IcsXmlMessageContentView";
            this.Size = new System.Drawing.Size(403, 334);
            ((System.ComponentModel.ISupportInitialize)(this.memXmlContent.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.MemoEdit memXmlContent;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
    }
}
