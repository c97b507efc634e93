namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
   internal partial class IcsMessageLogViewerView
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel pnlMessageList;
      private DevExpress.XtraTab.XtraTabControl panelOne;
      private DevExpress.XtraTab.XtraTabPage tbcXmlMessage;
      private DevExpress.XtraTab.XtraTabPage tbcDetails;
      private DevExpress.XtraEditors.SimpleButton btnViewXml;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.pnlMessageList = new System.Windows.Forms.Panel();
         this.panelOne = new DevExpress.XtraTab.XtraTabControl();
         this.tbcXmlMessage = new DevExpress.XtraTab.XtraTabPage();
         this.tbcDetails = new DevExpress.XtraTab.XtraTabPage();
         this.btnViewXml = new DevExpress.XtraEditors.SimpleButton();
         ((System.ComponentModel.ISupportInitialize)(this.panelOne)).BeginInit();
         this.panelOne.SuspendLayout();
         this.tbcDetails.SuspendLayout();
         this.SuspendLayout();
         // 
         // pnlMessageList
         // 
         this.pnlMessageList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
         this.pnlMessageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pnlMessageList.Location = new System.Drawing.Point(8, 8);
         this.pnlMessageList.Name = "pnlMessageList";
         this.pnlMessageList.Size = new System.Drawing.Size(258, 359);
         this.pnlMessageList.TabIndex = 1;
         // 
         // panelOne
         // 
         this.panelOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.panelOne.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.panelOne.Appearance.Options.UseBackColor = true;
         this.panelOne.Location = new System.Drawing.Point(273, 8);
         this.panelOne.Name = "panelOne";
         this.panelOne.SelectedTabPage = this.tbcXmlMessage;
         this.panelOne.Size = new System.Drawing.Size(409, 360);
         this.panelOne.TabIndex = 3;
         this.panelOne.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbcDetails,
            this.tbcXmlMessage});
         // 
         // tbcXmlMessage
         // 
         this.tbcXmlMessage.Name = "tbcXmlMessage";
         this.tbcXmlMessage.PageVisible = false;
         this.tbcXmlMessage.Size = new System.Drawing.Size(403, 334);
         this.tbcXmlMessage.Text = "Xml Message";
         // 
         // tbcDetails
         // 
         this.tbcDetails.Controls.Add(this.btnViewXml);
         this.tbcDetails.Name = "tbcDetails";
         this.tbcDetails.Size = new System.Drawing.Size(403, 334);
         this.tbcDetails.Text = "Details";
         // 
         // btnViewXml
         // 
         this.btnViewXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnViewXml.Location = new System.Drawing.Point(282, 303);
         this.btnViewXml.Name = "btnViewXml";
         this.btnViewXml.Size = new System.Drawing.Size(113, 23);
         this.btnViewXml.TabIndex = 1;
         this.btnViewXml.Text = "View XML Message";
         this.btnViewXml.Click += new System.EventHandler(this.OnViewXmlClick);
         // 
         // IcsMessageLogViewerView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.panelOne);
         this.Controls.Add(this.pnlMessageList);
         this.Name = "IcsMessageLogViewerView";
         this.Size = new System.Drawing.Size(690, 375);
         ((System.ComponentModel.ISupportInitialize)(this.panelOne)).EndInit();
         this.panelOne.ResumeLayout(false);
         this.tbcDetails.ResumeLayout(false);
         this.ResumeLayout(false);
      }
   }
}
