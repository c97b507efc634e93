namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog
{
    partial class CtcSaveTemplateDialog
    {
        private System.ComponentModel.IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbSaveTemplate;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.TableLayoutPanel tlpSaveTemplate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.MemoEdit memDescription;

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
            this.dtbSaveTemplate = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tlpSaveTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.memDescription = new DevExpress.XtraEditors.MemoEdit();
            this.tlpSaveTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbSaveTemplate
            // 
            this.dtbSaveTemplate.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dtbSaveTemplate.Description = "Save the template with a name and description.";
            this.dtbSaveTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbSaveTemplate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbSaveTemplate.Location = new System.Drawing.Point(0, 0);
            this.dtbSaveTemplate.Margin = new System.Windows.Forms.Padding(4);
            this.dtbSaveTemplate.Name = "dtbSaveTemplate";
            this.dtbSaveTemplate.Size = new System.Drawing.Size(510, 50);
            this.dtbSaveTemplate.TabIndex = 1;
            this.dtbSaveTemplate.Title = "Save Template";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDescription.Location = new System.Drawing.Point(3, 34);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description:";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblName.Location = new System.Drawing.Point(28, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "Name:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(427, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(346, 229);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            // 
            // tlpSaveTemplate
            // 
            this.tlpSaveTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSaveTemplate.ColumnCount = 3;
            this.tlpSaveTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpSaveTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSaveTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSaveTemplate.Controls.Add(this.lblName, 0, 0);
            this.tlpSaveTemplate.Controls.Add(this.txtName, 1, 0);
            this.tlpSaveTemplate.Controls.Add(this.lblDescription, 0, 1);
            this.tlpSaveTemplate.Controls.Add(this.memDescription, 1, 1);
            this.tlpSaveTemplate.Location = new System.Drawing.Point(5, 55);
            this.tlpSaveTemplate.Name = "tlpSaveTemplate";
            this.tlpSaveTemplate.RowCount = 3;
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSaveTemplate.Size = new System.Drawing.Size(500, 171);
            this.tlpSaveTemplate.TabIndex = 17;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSaveTemplate.SetColumnSpan(this.txtName, 2);
            this.txtName.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}";
            this.txtName.Location = new System.Drawing.Point(65, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,70}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(432, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.TextBehavior.SelectAllOnEnter = true;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // memDescription
            // 
            this.memDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSaveTemplate.SetColumnSpan(this.memDescription, 2);
            this.memDescription.Location = new System.Drawing.Point(65, 30);
            this.memDescription.Name = "memDescription";
            this.memDescription.Properties.MaxLength = 200;
            this.tlpSaveTemplate.SetRowSpan(this.memDescription, 2);
            this.memDescription.Size = new System.Drawing.Size(432, 138);
            this.memDescription.TabIndex = 1;
            // 
            // CtcSaveTemplateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpSaveTemplate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtbSaveTemplate);
            this.Name = "CtcSaveTemplateDialog";
            this.Size = new System.Drawing.Size(510, 260);
            this.tlpSaveTemplate.ResumeLayout(false);
            this.tlpSaveTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
