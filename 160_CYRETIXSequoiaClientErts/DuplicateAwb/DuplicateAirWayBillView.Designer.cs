namespace CYRETIX.Sequoia.Client.Erts.DuplicateAwb
{
    partial class DuplicateAirWaybillView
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplicateAirWaybillView));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.txtNewAWBPrefix = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dtbDialogTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAWBPrefix.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(323, 223);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(204, 223);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(112, 23);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Update AWB Prefix";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtNewAWBPrefix, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.memoEdit1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 55);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(390, 160);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 139);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Dummy AWB Prefix";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // memoEdit1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.memoEdit1, 4);
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.EditValue = resources.GetString("memoEdit1.EditValue");
            this.memoEdit1.Location = new System.Drawing.Point(0, 0);
            this.memoEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(390, 132);
            this.memoEdit1.TabIndex = 1;
            this.memoEdit1.TabStop = false;
            // 
            // txtNewAWBPrefix
            // 
            this.txtNewAWBPrefix.EditMask = "[A-Z0-9]{3}";
            this.txtNewAWBPrefix.Location = new System.Drawing.Point(124, 135);
            this.txtNewAWBPrefix.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNewAWBPrefix.Name = "txtNewAWBPrefix";
            this.txtNewAWBPrefix.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtNewAWBPrefix.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNewAWBPrefix.Properties.Mask.ShowPlaceHolders = false;
            this.txtNewAWBPrefix.SelectAllOnEnter = false;
            this.txtNewAWBPrefix.ShowPlaceHolders = false;
            this.txtNewAWBPrefix.Size = new System.Drawing.Size(94, 20);
            this.txtNewAWBPrefix.TabIndex = 0;
            this.txtNewAWBPrefix.TextBehavior.CueBannerText = null;
            this.txtNewAWBPrefix.UseMaskAsDisplayFormat = false;
            this.txtNewAWBPrefix.TextChanged += new System.EventHandler(this.OnTxtMasterTextChanged);
            this.txtNewAWBPrefix.Enter += new System.EventHandler(this.OnTxtMasterTextEnter);
            // 
            // dtbDialogTitle
            // 
            this.dtbDialogTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbDialogTitle.Description = "Provide a unique prefix to \'overwrite\' the old air waybill.";
            this.dtbDialogTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbDialogTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDialogTitle.Location = new System.Drawing.Point(0, 0);
            this.dtbDialogTitle.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dtbDialogTitle.Name = "dtbDialogTitle";
            this.dtbDialogTitle.Size = new System.Drawing.Size(406, 48);
            this.dtbDialogTitle.TabIndex = 0;
            this.dtbDialogTitle.TabStop = false;
            this.dtbDialogTitle.Title = "Duplicate Air Waybill";
            // 
            // DuplicateAirWaybillView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dtbDialogTitle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DuplicateAirWaybillView";
            this.Size = new System.Drawing.Size(406, 254);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewAWBPrefix.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDialogTitle;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNewAWBPrefix;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
    }
}
