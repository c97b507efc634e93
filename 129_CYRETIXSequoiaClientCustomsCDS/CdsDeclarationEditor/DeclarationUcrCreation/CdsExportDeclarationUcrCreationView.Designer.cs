using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    public partial class CdsExportDeclarationUcrCreationView
    {
        private System.ComponentModel.IContainer components = null;
        private DialogTitleBar dtbDeclarationUcrCreation;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private RtfEditorControl rtfEditorControl1;
        private System.Windows.Forms.TableLayoutPanel tlpUniqueReference;
        private System.Windows.Forms.Label lblServerConfiguration;
        private TextEdit txtUniqueReference;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsExportDeclarationUcrCreationView));
            this.dtbDeclarationUcrCreation = new DialogTitleBar();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.tlpUniqueReference = new System.Windows.Forms.TableLayoutPanel();
            this.lblServerConfiguration = new System.Windows.Forms.Label();
            this.txtUniqueReference = new DevExpress.XtraEditors.TextEdit();
            this.rtfEditorControl1 = new RtfEditorControl();
            this.tlpUniqueReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUniqueReference.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbDeclarationUcrCreation
            // 
            this.dtbDeclarationUcrCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbDeclarationUcrCreation.Description = "Provide a unique reference to create the Declaration UCR";
            this.dtbDeclarationUcrCreation.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbDeclarationUcrCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDeclarationUcrCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbDeclarationUcrCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbDeclarationUcrCreation.Name = "dtbDeclarationUcrCreation";
            this.dtbDeclarationUcrCreation.Size = new System.Drawing.Size(686, 50);
            this.dtbDeclarationUcrCreation.TabIndex = 0;
            this.dtbDeclarationUcrCreation.Title = "Creating a Declaration UCR";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(597, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(513, 250);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Create DUCR";
            this.btnOk.Click += new System.EventHandler(this.OnCreateDucrButtonClick);
            // 
            // tlpUniqueReference
            // 
            this.tlpUniqueReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpUniqueReference.ColumnCount = 2;
            this.tlpUniqueReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.97006F));
            this.tlpUniqueReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.02994F));
            this.tlpUniqueReference.Controls.Add(this.lblServerConfiguration, 0, 0);
            this.tlpUniqueReference.Controls.Add(this.txtUniqueReference, 1, 0);
            this.tlpUniqueReference.Location = new System.Drawing.Point(8, 215);
            this.tlpUniqueReference.Name = "tlpUniqueReference";
            this.tlpUniqueReference.RowCount = 1;
            this.tlpUniqueReference.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpUniqueReference.Size = new System.Drawing.Size(668, 26);
            this.tlpUniqueReference.TabIndex = 8;
            // 
            // lblServerConfiguration
            // 
            this.lblServerConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblServerConfiguration.AutoSize = true;
            this.lblServerConfiguration.Location = new System.Drawing.Point(3, 6);
            this.lblServerConfiguration.Name = "lblServerConfiguration";
            this.lblServerConfiguration.Size = new System.Drawing.Size(94, 13);
            this.lblServerConfiguration.TabIndex = 1;
            this.lblServerConfiguration.Text = "Unique Reference";
            this.lblServerConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUniqueReference
            // 
            this.txtUniqueReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUniqueReference.EditValue = "";
            this.txtUniqueReference.Location = new System.Drawing.Point(103, 3);
            this.txtUniqueReference.Name = "txtUniqueReference";
            this.txtUniqueReference.Properties.Mask.EditMask = "[A-Z0-9-]{1,19}";
            this.txtUniqueReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtUniqueReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUniqueReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtUniqueReference.Size = new System.Drawing.Size(562, 20);
            this.txtUniqueReference.TabIndex = 2;
            // 
            // rtfEditorControl1
            // 
            this.rtfEditorControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfEditorControl1.Location = new System.Drawing.Point(8, 57);
            this.rtfEditorControl1.Name = "rtfEditorControl1";
            this.rtfEditorControl1.RtfText = resources.GetString("rtfEditorControl1.RtfText");
            this.rtfEditorControl1.Size = new System.Drawing.Size(668, 152);
            this.rtfEditorControl1.TabIndex = 6;
            // 
            // CdsExportDeclarationUcrCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtfEditorControl1);
            this.Controls.Add(this.tlpUniqueReference);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dtbDeclarationUcrCreation);
            this.Name = "CdsExportDeclarationUcrCreationView";
            this.Size = new System.Drawing.Size(686, 281);
            this.tlpUniqueReference.ResumeLayout(false);
            this.tlpUniqueReference.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUniqueReference.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
