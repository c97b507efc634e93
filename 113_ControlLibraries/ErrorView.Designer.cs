namespace CYRETIX.Sequoia.Controls.WinForms
{
  partial class ErrorView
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
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
      this.labelErrorMessage = new DevExpress.XtraEditors.LabelControl();
      this.lblRetry = new DevExpress.XtraEditors.LabelControl();
      this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
      this.lblErrorMessage = new DevExpress.XtraEditors.LabelControl();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Controls.Add(this.btnQuery, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelErrorMessage, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblRetry, 2, 2);
      this.tableLayoutPanel1.Controls.Add(this.pictureEditLogo, 1, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(468, 225);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // btnQuery
      // 
      this.tableLayoutPanel1.SetColumnSpan(this.btnQuery, 2);
      this.btnQuery.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnQuery.Location = new System.Drawing.Point(89, 124);
      this.btnQuery.Name = "btnQuery";
      this.btnQuery.Size = new System.Drawing.Size(289, 54);
      this.btnQuery.TabIndex = 1;
      this.btnQuery.Text = "Retry";
      this.btnQuery.Visible = false;
      this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
      // 
      // labelErrorMessage
      // 
      this.labelErrorMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelErrorMessage.Location = new System.Drawing.Point(164, 46);
      this.labelErrorMessage.Name = "labelErrorMessage";
      this.labelErrorMessage.Size = new System.Drawing.Size(214, 13);
      this.labelErrorMessage.TabIndex = 3;
      this.labelErrorMessage.Text = "An error was enountered while {0}.";
      // 
      // lblRetry
      // 
      this.lblRetry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lblRetry.Location = new System.Drawing.Point(164, 84);
      this.lblRetry.Name = "lblRetry";
      this.lblRetry.Size = new System.Drawing.Size(214, 26);
      this.lblRetry.TabIndex = 4;
      this.lblRetry.Text = "If this is continues to happen, please contact your Adminstrator quoting ref {0}.\r\n";
      // 
      // pictureEditLogo
      // 
      this.pictureEditLogo.EditValue = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.ErrorIcon;
      this.pictureEditLogo.Location = new System.Drawing.Point(89, 46);
      this.pictureEditLogo.Name = "pictureEditLogo";
      this.tableLayoutPanel1.SetRowSpan(this.pictureEditLogo, 2);
      this.pictureEditLogo.Size = new System.Drawing.Size(69, 72);
      this.pictureEditLogo.TabIndex = 5;
      // 
      // lblErrorMessage
      // 
      this.lblErrorMessage.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.lblErrorMessage.Appearance.ForeColor = System.Drawing.Color.Gray;
      this.lblErrorMessage.Appearance.Options.UseBackColor = true;
      this.lblErrorMessage.Appearance.Options.UseForeColor = true;
      this.lblErrorMessage.Appearance.Options.UseTextOptions = true;
      this.lblErrorMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblErrorMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblErrorMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblErrorMessage.Location = new System.Drawing.Point(0, 200);
      this.lblErrorMessage.Name = "lblErrorMessage";
      this.lblErrorMessage.Size = new System.Drawing.Size(468, 25);
      this.lblErrorMessage.TabIndex = 6;
      // 
      // ErrorView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblErrorMessage);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "ErrorView";
      this.Size = new System.Drawing.Size(468, 225);
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private DevExpress.XtraEditors.SimpleButton btnQuery;
    private DevExpress.XtraEditors.LabelControl labelErrorMessage;
    private DevExpress.XtraEditors.LabelControl lblRetry;
    private DevExpress.XtraEditors.PictureEdit pictureEditLogo;
    private DevExpress.XtraEditors.LabelControl lblErrorMessage;
  }
}
