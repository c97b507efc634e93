using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    partial class FinalisationConfirmationView
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.memNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            ((System.ComponentModel.ISupportInitialize)(this.memNotes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(251, 180);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            // 
            // memNotes
            // 
            this.memNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memNotes.Location = new System.Drawing.Point(14, 81);
            this.memNotes.Name = "memNotes";
            this.memNotes.Size = new System.Drawing.Size(393, 93);
            this.memNotes.TabIndex = 2;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(14, 62);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(28, 13);
            this.lblNotes.TabIndex = 1;
            this.lblNotes.Text = "Notes";
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Change the finalisation status of an QUANEBEX inventory record.";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(417, 50);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.TabStop = false;
            this.dlgTitle.Title = "Change finalisation status";
            // 
            // FinalisationConfirmationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.memNotes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dlgTitle);
            this.Name = "FinalisationConfirmationView";
            this.Size = new System.Drawing.Size(417, 217);
            ((System.ComponentModel.ISupportInitialize)(this.memNotes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private MemoEdit memNotes;
        private LabelControl lblNotes;
    }
}
