namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog
{
    partial class CdsSaveTemplateDialog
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbSaveTemplate = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.memDescription = new DevExpress.XtraEditors.MemoEdit();
            this.txtAccountName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beAccountShortCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tlpSaveTemplate = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAccountShortCode.Properties)).BeginInit();
            this.tlpSaveTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtbSaveTemplate
            // 
            this.dtbSaveTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbSaveTemplate.Description = "Save the template with related account and description.";
            this.dtbSaveTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbSaveTemplate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbSaveTemplate.Location = new System.Drawing.Point(0, 0);
            this.dtbSaveTemplate.Margin = new System.Windows.Forms.Padding(4);
            this.dtbSaveTemplate.Name = "dtbSaveTemplate";
            this.dtbSaveTemplate.Size = new System.Drawing.Size(455, 50);
            this.dtbSaveTemplate.TabIndex = 1;
            this.dtbSaveTemplate.Title = "Save Template";
            // 
            // memDescription
            // 
            this.memDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSaveTemplate.SetColumnSpan(this.memDescription, 2);
            this.memDescription.Location = new System.Drawing.Point(65, 57);
            this.memDescription.Name = "memDescription";
            this.memDescription.Properties.MaxLength = 200;
            this.tlpSaveTemplate.SetRowSpan(this.memDescription, 2);
            this.memDescription.Size = new System.Drawing.Size(377, 175);
            this.memDescription.TabIndex = 13;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountName.EditMask = "";
            this.txtAccountName.Location = new System.Drawing.Point(256, 30);
            this.txtAccountName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Properties.ReadOnly = true;
            this.txtAccountName.SelectAllOnEnter = true;
            this.txtAccountName.ShowPlaceHolders = true;
            this.txtAccountName.Size = new System.Drawing.Size(186, 20);
            this.txtAccountName.TabIndex = 11;
            this.txtAccountName.TabStop = false;
            this.txtAccountName.TextBehavior.CueBannerText = null;
            this.txtAccountName.TextBehavior.SelectAllOnEnter = true;
            this.txtAccountName.UseMaskAsDisplayFormat = false;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSaveTemplate.SetColumnSpan(this.txtName, 2);
            this.txtName.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,200}";
            this.txtName.Location = new System.Drawing.Point(65, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,200}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(377, 20);
            this.txtName.TabIndex = 9;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.TextBehavior.SelectAllOnEnter = true;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // beAccountShortCode
            // 
            this.beAccountShortCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beAccountShortCode.EditMask = "[A-Z0-9_]{1,20}";
            this.beAccountShortCode.Location = new System.Drawing.Point(65, 30);
            this.beAccountShortCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAccountShortCode.Name = "beAccountShortCode";
            this.beAccountShortCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAccountShortCode.Properties.Mask.EditMask = "[A-Z0-9_]{1,20}";
            this.beAccountShortCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAccountShortCode.Properties.Mask.ShowPlaceHolders = false;
            this.beAccountShortCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beAccountShortCode.ShowPlaceHolders = false;
            this.beAccountShortCode.Size = new System.Drawing.Size(185, 20);
            this.beAccountShortCode.TabIndex = 10;
            this.beAccountShortCode.TextBehavior.CueBannerText = null;
            this.beAccountShortCode.UseMaskAsDisplayFormat = true;
            this.beAccountShortCode.Validated += new System.EventHandler(this.OnValidated);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDescription.Location = new System.Drawing.Point(3, 61);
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
            // lblAccount
            // 
            this.lblAccount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAccount.Location = new System.Drawing.Point(16, 34);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(43, 13);
            this.lblAccount.TabIndex = 14;
            this.lblAccount.Text = "Account:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(372, 293);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(291, 293);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 15;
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
            this.tlpSaveTemplate.Controls.Add(this.lblAccount, 0, 1);
            this.tlpSaveTemplate.Controls.Add(this.txtName, 1, 0);
            this.tlpSaveTemplate.Controls.Add(this.txtAccountName, 2, 1);
            this.tlpSaveTemplate.Controls.Add(this.beAccountShortCode, 1, 1);
            this.tlpSaveTemplate.Controls.Add(this.lblDescription, 0, 2);
            this.tlpSaveTemplate.Controls.Add(this.memDescription, 1, 2);
            this.tlpSaveTemplate.Location = new System.Drawing.Point(5, 55);
            this.tlpSaveTemplate.Name = "tlpSaveTemplate";
            this.tlpSaveTemplate.RowCount = 4;
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSaveTemplate.Size = new System.Drawing.Size(445, 235);
            this.tlpSaveTemplate.TabIndex = 17;
            // 
            // CdsSaveTemplateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpSaveTemplate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtbSaveTemplate);
            this.Name = "CdsSaveTemplateDialog";
            this.Size = new System.Drawing.Size(455, 324);
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAccountShortCode.Properties)).EndInit();
            this.tlpSaveTemplate.ResumeLayout(false);
            this.tlpSaveTemplate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sequoia.Controls.WinForms.DialogTitleBar dtbSaveTemplate;
        private DevExpress.XtraEditors.MemoEdit memDescription;
        private Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAccountName;
        private Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beAccountShortCode;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.TableLayoutPanel tlpSaveTemplate;

    }
}
