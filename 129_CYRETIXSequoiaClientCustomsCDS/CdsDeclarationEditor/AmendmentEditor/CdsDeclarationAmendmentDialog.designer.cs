namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AmendmentEditor
{
    public partial class CdsDeclarationAmendmentDialog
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.dtbReasonForAmendment = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.edtReasonForAmendment = new DevExpress.XtraEditors.MemoEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.edtReasonForAmendment.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// dtbReasonForAmendment
			// 
			this.dtbReasonForAmendment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dtbReasonForAmendment.Description = "Please give a reason to QUASALIX for amending this Declaration.";
			this.dtbReasonForAmendment.Dock = System.Windows.Forms.DockStyle.Top;
			this.dtbReasonForAmendment.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.dtbReasonForAmendment.Location = new System.Drawing.Point(0, 0);
			this.dtbReasonForAmendment.Margin = new System.Windows.Forms.Padding(4);
			this.dtbReasonForAmendment.Name = "dtbReasonForAmendment";
			this.dtbReasonForAmendment.Size = new System.Drawing.Size(698, 50);
			this.dtbReasonForAmendment.TabIndex = 1;
			this.dtbReasonForAmendment.Title = "Reason for Amendment";
			// 
			// edtReasonForAmendment
			// 
			this.edtReasonForAmendment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edtReasonForAmendment.Location = new System.Drawing.Point(8, 58);
			this.edtReasonForAmendment.Name = "edtReasonForAmendment";
			this.edtReasonForAmendment.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.edtReasonForAmendment.Properties.MaxLength = 512;
			this.edtReasonForAmendment.Size = new System.Drawing.Size(681, 266);
			this.edtReasonForAmendment.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(614, 332);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(534, 332);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			// 
			// CdsDeclarationAmendmentDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.edtReasonForAmendment);
			this.Controls.Add(this.dtbReasonForAmendment);
			this.Name = "CdsDeclarationAmendmentDialog";
			this.Size = new System.Drawing.Size(698, 365);
			((System.ComponentModel.ISupportInitialize)(this.edtReasonForAmendment.Properties)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbReasonForAmendment;
		private DevExpress.XtraEditors.MemoEdit edtReasonForAmendment;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
