using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
  partial class OleDeclarationMessageLogViewerView
  {
    #region Private Members

    private System.ComponentModel.IContainer components = null;

    private Panel                 pnlMessageList;
    private XtraTabControl        panelOne;
    private XtraTabPage           tbcDetails;
    private XtraTabPage           tbcXmlMessage;
    private SimpleButton          btnViewXml;

    #endregion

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

    #region Window Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlMessageList = new System.Windows.Forms.Panel();
      this.panelOne = new DevExpress.XtraTab.XtraTabControl();
      this.tbcXmlMessage = new DevExpress.XtraTab.XtraTabPage();
      this.tbcDetails = new DevExpress.XtraTab.XtraTabPage();
      this.btnViewXml = new DevExpress.XtraEditors.SimpleButton();
      this.panelOne.BeginInit();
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
      this.pnlMessageList.TabIndex = 0;
      // 
      // panelOne
      // 
      this.panelOne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.panelOne.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelOne.Appearance.Options.UseBackColor = true;
      this.panelOne.Location = new System.Drawing.Point(273, 8);
      this.panelOne.Name = "panelOne";
      this.panelOne.SelectedTabPage = this.tbcXmlMessage;
      this.panelOne.Size = new System.Drawing.Size(409, 360);
      this.panelOne.TabIndex = 2;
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
      // OleDeclarationMessageLogViewerView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelOne);
      this.Controls.Add(this.pnlMessageList);
      this.DoubleBuffered = true;
      this.Name = "OleDeclarationMessageLogViewerView";
      this.Size = new System.Drawing.Size(690, 375);
      this.panelOne.EndInit();
      this.panelOne.ResumeLayout(false);
      this.tbcDetails.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
