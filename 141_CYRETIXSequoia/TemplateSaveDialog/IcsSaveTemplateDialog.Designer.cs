namespace CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog
{
    partial class IcsSaveTemplateDialog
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
            dtbSaveTemplate = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            lblName = new DevExpress.XtraEditors.LabelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            tlpSaveTemplate = new System.Windows.Forms.TableLayoutPanel();
            txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            memDescription = new DevExpress.XtraEditors.MemoEdit();
            tlpSaveTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memDescription.Properties)).BeginInit();
            SuspendLayout();
            // 
            // dtbSaveTemplate
            // 
            dtbSaveTemplate.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            dtbSaveTemplate.Description = "Save the template with a name and description.";
            dtbSaveTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            dtbSaveTemplate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtbSaveTemplate.Location = new System.Drawing.Point(0, 0);
            dtbSaveTemplate.Margin = new System.Windows.Forms.Padding(4);
            dtbSaveTemplate.Name = "dtbSaveTemplate";
            dtbSaveTemplate.Size = new System.Drawing.Size(510, 50);
            dtbSaveTemplate.TabIndex = 1;
            dtbSaveTemplate.Title = "Save Template";
            // 
            // lblDescription
            // 
            lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblDescription.Location = new System.Drawing.Point(3, 34);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(57, 13);
            lblDescription.TabIndex = 12;
            lblDescription.Text = "Description:";
            // 
            // lblName
            // 
            lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblName.Location = new System.Drawing.Point(28, 7);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(31, 13);
            lblName.TabIndex = 8;
            lblName.Text = "Name:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(427, 229);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSave.Location = new System.Drawing.Point(346, 229);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            // 
            // tlpSaveTemplate
            // 
            tlpSaveTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpSaveTemplate.ColumnCount = 3;
            tlpSaveTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            tlpSaveTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpSaveTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpSaveTemplate.Controls.Add(lblName, 0, 0);
            tlpSaveTemplate.Controls.Add(txtName, 1, 0);
            tlpSaveTemplate.Controls.Add(lblDescription, 0, 1);
            tlpSaveTemplate.Controls.Add(memDescription, 1, 1);
            tlpSaveTemplate.Location = new System.Drawing.Point(5, 55);
            tlpSaveTemplate.Name = "tlpSaveTemplate";
            tlpSaveTemplate.RowCount = 3;
            tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpSaveTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpSaveTemplate.Size = new System.Drawing.Size(500, 171);
            tlpSaveTemplate.TabIndex = 17;
            // 
            // txtName
            // 
            txtName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpSaveTemplate.SetColumnSpan(txtName, 2);
            txtName.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/':\\?!&%\\*;<>\\^\\]\\[\\\"\\@\\\\\\#]{1,70}";
            txtName.Location = new System.Drawing.Point(65, 3);
            txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtName.Name = "txtName";
            txtName.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/':\\?!&%\\*;<>\\^\\]\\[\\\"\\@\\\\\\#]{1,70}";
            txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtName.Properties.Mask.ShowPlaceHolders = false;
            txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtName.SelectAllOnEnter = true;
            txtName.ShowPlaceHolders = false;
            txtName.Size = new System.Drawing.Size(432, 20);
            txtName.TabIndex = 0;
            txtName.TextBehavior.CueBannerText = null;
            txtName.TextBehavior.SelectAllOnEnter = true;
            txtName.UseMaskAsDisplayFormat = true;
            // 
            // memDescription
            // 
            memDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpSaveTemplate.SetColumnSpan(memDescription, 2);
            memDescription.Location = new System.Drawing.Point(65, 30);
            memDescription.Name = "memDescription";
            memDescription.Properties.MaxLength = 200;
            tlpSaveTemplate.SetRowSpan(memDescription, 2);
            memDescription.Size = new System.Drawing.Size(432, 138);
            memDescription.TabIndex = 1;
            memDescription.KeyPress += OnDescriptionKeyPress;
            // 
            // IcsSaveTemplateDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpSaveTemplate);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(dtbSaveTemplate);
            Name = "IcsSaveTemplateDialog";
            Size = new System.Drawing.Size(510, 260);
            tlpSaveTemplate.ResumeLayout(false);
            tlpSaveTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memDescription.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbSaveTemplate;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.TableLayoutPanel tlpSaveTemplate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.MemoEdit memDescription;
    }
}
