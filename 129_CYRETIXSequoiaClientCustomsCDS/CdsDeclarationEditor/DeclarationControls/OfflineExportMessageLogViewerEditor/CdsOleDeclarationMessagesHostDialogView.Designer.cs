using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
  partial class CdsOleDeclarationMessagesHostDialogView
  {
    #region Private Members
    private System.ComponentModel.IContainer components = null;
    private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationState;
    private SimpleButton btnClose;
    private Panel pnlState;
    private TableLayoutPanel tplDeclarationHeader;
    private LabelControl lblUcr;
    private LabelControl lblUcrText;
    private Panel pnlDetails;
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
      this.dtbDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
      this.btnClose = new DevExpress.XtraEditors.SimpleButton();
      this.pnlState = new System.Windows.Forms.Panel();
      this.tplDeclarationHeader = new System.Windows.Forms.TableLayoutPanel();
      this.lblUcrText = new DevExpress.XtraEditors.LabelControl();
      this.lblUcr = new DevExpress.XtraEditors.LabelControl();
      this.pnlDetails = new System.Windows.Forms.Panel();
      this.tplDeclarationHeader.SuspendLayout();
      this.pnlDetails.SuspendLayout();
      this.SuspendLayout();
      // 
      // dtbDeclarationState
      // 
      this.dtbDeclarationState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.dtbDeclarationState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      this.dtbDeclarationState.Description = "Displays the messages sent and received for this declaration";
      this.dtbDeclarationState.Font = new System.Drawing.Font("Tahoma", 11.25F);
      this.dtbDeclarationState.Location = new System.Drawing.Point(0, 0);
      this.dtbDeclarationState.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dtbDeclarationState.Name = "dtbDeclarationState";
      this.dtbDeclarationState.Size = new System.Drawing.Size(507, 52);
      this.dtbDeclarationState.TabIndex = 0;
      this.dtbDeclarationState.Title = "Declaration Messages";
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(424, 377);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 5;
      this.btnClose.Text = "&Close";
      // 
      // pnlState
      // 
      this.pnlState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlState.Location = new System.Drawing.Point(8, 106);
      this.pnlState.Name = "pnlState";
      this.pnlState.Size = new System.Drawing.Size(491, 263);
      this.pnlState.TabIndex = 1;
      // 
      // tplDeclarationHeader
      // 
      this.tplDeclarationHeader.BackColor = System.Drawing.Color.White;
      this.tplDeclarationHeader.ColumnCount = 4;
      this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
      this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
      this.tplDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tplDeclarationHeader.Controls.Add(this.lblUcrText, 1, 0);
      this.tplDeclarationHeader.Controls.Add(this.lblUcr, 0, 0);
      this.tplDeclarationHeader.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tplDeclarationHeader.Location = new System.Drawing.Point(0, 0);
      this.tplDeclarationHeader.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.tplDeclarationHeader.Name = "tplDeclarationHeader";
      this.tplDeclarationHeader.RowCount = 1;
      this.tplDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tplDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
      this.tplDeclarationHeader.Size = new System.Drawing.Size(489, 36);
      this.tplDeclarationHeader.TabIndex = 6;
      // 
      // lblUcrText
      // 
      this.lblUcrText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUcrText.Appearance.ForeColor = System.Drawing.Color.Black;
      this.lblUcrText.Location = new System.Drawing.Point(48, 11);
      this.lblUcrText.Name = "lblUcrText";
      this.lblUcrText.Size = new System.Drawing.Size(0, 13);
      this.lblUcrText.TabIndex = 22;
      // 
      // lblUcr
      // 
      this.lblUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblUcr.Appearance.ForeColor = System.Drawing.Color.DimGray;
      this.lblUcr.Location = new System.Drawing.Point(17, 11);
      this.lblUcr.Name = "lblUcr";
      this.lblUcr.Size = new System.Drawing.Size(25, 13);
      this.lblUcr.TabIndex = 19;
      this.lblUcr.Text = "UCR:";
      // 
      // pnlDetails
      // 
      this.pnlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlDetails.Controls.Add(this.tplDeclarationHeader);
      this.pnlDetails.Location = new System.Drawing.Point(8, 60);
      this.pnlDetails.Name = "pnlDetails";
      this.pnlDetails.Size = new System.Drawing.Size(491, 38);
      this.pnlDetails.TabIndex = 6;
      // 
      // CdsOleDeclarationMessagesHostDialogView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlDetails);
      this.Controls.Add(this.pnlState);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.dtbDeclarationState);
      this.DoubleBuffered = true;
      this.Name = "CdsOfflineExportDeclarationMessagesHostDialogView";
      this.Size = new System.Drawing.Size(507, 408);
      this.tplDeclarationHeader.ResumeLayout(false);
      this.tplDeclarationHeader.PerformLayout();
      this.pnlDetails.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

  }
}
