namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.DeleteController
{
    partial class ReasonForCancellationForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.WinForms.DialogTitleBar dtbReasonForCancellation;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.MemoEdit edtReasonForCancellation;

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
            this.dtbReasonForCancellation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.edtReasonForCancellation = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReasonForCancellation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbReasonForCancellation
            // 
            this.dtbReasonForCancellation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbReasonForCancellation.Description = "Provide NCTS with the reason this declaration is being Cancelled.";
            this.dtbReasonForCancellation.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbReasonForCancellation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbReasonForCancellation.Location = new System.Drawing.Point(0, 0);
            this.dtbReasonForCancellation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbReasonForCancellation.Name = "dtbReasonForCancellation";
            this.dtbReasonForCancellation.Size = new System.Drawing.Size(524, 50);
            this.dtbReasonForCancellation.TabIndex = 0;
            this.dtbReasonForCancellation.Title = "Reason for Cancellation";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(354, 233);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += OnBtnOkClick;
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
            // edtReasonForCancellation
            // 
            this.edtReasonForCancellation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtReasonForCancellation.Location = new System.Drawing.Point(14, 60);
            this.edtReasonForCancellation.Name = "edtReasonForCancellation";
            this.edtReasonForCancellation.Size = new System.Drawing.Size(496, 167);
            this.edtReasonForCancellation.TabIndex = 3;
            // 
            // ReasonForCancellationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 264);
            this.Controls.Add(this.edtReasonForCancellation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dtbReasonForCancellation);
            this.Name = "ReasonForCancellationForm";
            this.Text = "Reason for Cancellation";
            ((System.ComponentModel.ISupportInitialize)(this.edtReasonForCancellation.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
