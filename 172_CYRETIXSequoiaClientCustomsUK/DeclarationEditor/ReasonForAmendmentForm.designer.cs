namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
  partial class ReasonForAmendmentForm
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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.dtbReasonForAmendment = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
      this.btnOk = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.edtReasonForAmendment = new DevExpress.XtraEditors.MemoEdit();
      ((System.ComponentModel.ISupportInitialize)(this.edtReasonForAmendment.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // dtbReasonForAmendment
      // 
      this.dtbReasonForAmendment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      this.dtbReasonForAmendment.Description = "Provide QUASALIX with the reason this declaration is being amended.";
      this.dtbReasonForAmendment.Dock = System.Windows.Forms.DockStyle.Top;
      this.dtbReasonForAmendment.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dtbReasonForAmendment.Location = new System.Drawing.Point(0, 0);
      this.dtbReasonForAmendment.Margin = new System.Windows.Forms.Padding(4);
      this.dtbReasonForAmendment.Name = "dtbReasonForAmendment";
      this.dtbReasonForAmendment.Size = new System.Drawing.Size(524, 50);
      this.dtbReasonForAmendment.TabIndex = 0;
      this.dtbReasonForAmendment.Title = "Reason for Amendment";
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(354, 233);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      this.btnOk.Click += new System.EventHandler(this.OnBtnOkClick);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(435, 233);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      // 
      // edtReasonForAmendment
      // 
      this.edtReasonForAmendment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtReasonForAmendment.Location = new System.Drawing.Point(14, 60);
      this.edtReasonForAmendment.Name = "edtReasonForAmendment";
      this.edtReasonForAmendment.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.edtReasonForAmendment.Properties.MaxLength = 512;
      this.edtReasonForAmendment.Size = new System.Drawing.Size(496, 167);
      this.edtReasonForAmendment.TabIndex = 3;
      // 
      // ReasonForAmendmentForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(524, 264);
      this.Controls.Add(this.edtReasonForAmendment);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.dtbReasonForAmendment);
      this.Name = "ReasonForAmendmentForm";
      this.Text = "Reason for Amendment";
      ((System.ComponentModel.ISupportInitialize)(this.edtReasonForAmendment.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbReasonForAmendment;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.MemoEdit edtReasonForAmendment;
  }
}
