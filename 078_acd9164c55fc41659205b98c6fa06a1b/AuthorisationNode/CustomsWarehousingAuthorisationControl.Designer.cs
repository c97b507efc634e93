namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    partial class CustomsWarehousingAuthorisationControl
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
            this.btnSave = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.chkAllowCommonStorage = new System.Windows.Forms.CheckBox();
            this.chkDeclareRemovalToCds = new System.Windows.Forms.CheckBox();
            this.tlpWarehouseAuthorisation = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.chkAuthorisedForLcp = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWhOperatorEori = new System.Windows.Forms.Label();
            this.lblEirAuthNumber = new System.Windows.Forms.Label();
            this.txtAuthorisation = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtCdsAuthNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtWhOperatorEori = new DevExpress.XtraEditors.TextEdit();
            this.txtEirAuthNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblAuthorisation = new System.Windows.Forms.Label();
            this.lblAllowCommonStorage = new System.Windows.Forms.Label();
            this.lblAutorisedForLcpRemovals = new System.Windows.Forms.Label();
            this.lblActiveToDate = new System.Windows.Forms.Label();
            this.lblActiveFromDate = new System.Windows.Forms.Label();
            this.lblDeclareRemovalsToCds = new System.Windows.Forms.Label();
            this.rgbWarehouseType = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbcWarehouseType = new System.Windows.Forms.GroupBox();
            this.tlpWarehouseAuthorisation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCdsAuthNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWhOperatorEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEirAuthNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgbWarehouseType.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbcWarehouseType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Image = global::CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties.Resources.disk;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(11, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 26);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.SaveButtonHandler);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker1.Location = new System.Drawing.Point(155, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(161, 20);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.Value = new System.DateTime(2014, 1, 25, 0, 0, 0, 0);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker2.Location = new System.Drawing.Point(155, 30);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowCheckBox = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(161, 20);
            this.dateTimePicker2.TabIndex = 3;
            this.dateTimePicker2.Value = new System.DateTime(2014, 12, 31, 0, 0, 0, 0);
            // 
            // chkAllowCommonStorage
            // 
            this.chkAllowCommonStorage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllowCommonStorage.AutoSize = true;
            this.chkAllowCommonStorage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlpWarehouseAuthorisation.SetColumnSpan(this.chkAllowCommonStorage, 3);
            this.chkAllowCommonStorage.Location = new System.Drawing.Point(155, 114);
            this.chkAllowCommonStorage.Name = "chkAllowCommonStorage";
            this.chkAllowCommonStorage.Size = new System.Drawing.Size(15, 14);
            this.chkAllowCommonStorage.TabIndex = 9;
            this.chkAllowCommonStorage.UseVisualStyleBackColor = true;
            // 
            // chkDeclareRemovalToCds
            // 
            this.chkDeclareRemovalToCds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDeclareRemovalToCds.AutoSize = true;
            this.chkDeclareRemovalToCds.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDeclareRemovalToCds.Location = new System.Drawing.Point(155, 60);
            this.chkDeclareRemovalToCds.Name = "chkDeclareRemovalToCds";
            this.chkDeclareRemovalToCds.Size = new System.Drawing.Size(15, 14);
            this.chkDeclareRemovalToCds.TabIndex = 5;
            this.chkDeclareRemovalToCds.UseVisualStyleBackColor = true;
            // 
            // tlpWarehouseAuthorisation
            // 
            this.tlpWarehouseAuthorisation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWarehouseAuthorisation.ColumnCount = 5;
            this.tlpWarehouseAuthorisation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tlpWarehouseAuthorisation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tlpWarehouseAuthorisation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpWarehouseAuthorisation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpWarehouseAuthorisation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpWarehouseAuthorisation.Controls.Add(this.lblName, 0, 1);
            this.tlpWarehouseAuthorisation.Controls.Add(this.chkAuthorisedForLcp, 1, 5);
            this.tlpWarehouseAuthorisation.Controls.Add(this.chkAllowCommonStorage, 1, 4);
            this.tlpWarehouseAuthorisation.Controls.Add(this.label1, 0, 2);
            this.tlpWarehouseAuthorisation.Controls.Add(this.lblWhOperatorEori, 0, 3);
            this.tlpWarehouseAuthorisation.Controls.Add(this.lblEirAuthNumber, 0, 6);
            this.tlpWarehouseAuthorisation.Controls.Add(this.txtAuthorisation, 1, 0);
            this.tlpWarehouseAuthorisation.Controls.Add(this.txtName, 1, 1);
            this.tlpWarehouseAuthorisation.Controls.Add(this.txtCdsAuthNumber, 1, 2);
            this.tlpWarehouseAuthorisation.Controls.Add(this.txtWhOperatorEori, 1, 3);
            this.tlpWarehouseAuthorisation.Controls.Add(this.txtEirAuthNumber, 1, 6);
            this.tlpWarehouseAuthorisation.Controls.Add(this.lblAuthorisation, 0, 0);
            this.tlpWarehouseAuthorisation.Controls.Add(this.lblAllowCommonStorage, 0, 4);
            this.tlpWarehouseAuthorisation.Controls.Add(this.lblAutorisedForLcpRemovals, 0, 5);
            this.tlpWarehouseAuthorisation.Location = new System.Drawing.Point(11, 44);
            this.tlpWarehouseAuthorisation.Name = "tlpWarehouseAuthorisation";
            this.tlpWarehouseAuthorisation.RowCount = 8;
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseAuthorisation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tlpWarehouseAuthorisation.Size = new System.Drawing.Size(511, 189);
            this.tlpWarehouseAuthorisation.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 34);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // chkAuthorisedForLcp
            // 
            this.chkAuthorisedForLcp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAuthorisedForLcp.AutoSize = true;
            this.chkAuthorisedForLcp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlpWarehouseAuthorisation.SetColumnSpan(this.chkAuthorisedForLcp, 4);
            this.chkAuthorisedForLcp.Location = new System.Drawing.Point(155, 141);
            this.chkAuthorisedForLcp.Name = "chkAuthorisedForLcp";
            this.chkAuthorisedForLcp.Size = new System.Drawing.Size(15, 14);
            this.chkAuthorisedForLcp.TabIndex = 11;
            this.chkAuthorisedForLcp.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "CDS Auth Number";
            // 
            // lblWhOperatorEori
            // 
            this.lblWhOperatorEori.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWhOperatorEori.AutoSize = true;
            this.lblWhOperatorEori.Location = new System.Drawing.Point(3, 88);
            this.lblWhOperatorEori.Name = "lblWhOperatorEori";
            this.lblWhOperatorEori.Size = new System.Drawing.Size(99, 13);
            this.lblWhOperatorEori.TabIndex = 6;
            this.lblWhOperatorEori.Text = "WH Operator EORI";
            // 
            // lblEirAuthNumber
            // 
            this.lblEirAuthNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEirAuthNumber.AutoSize = true;
            this.lblEirAuthNumber.Location = new System.Drawing.Point(3, 169);
            this.lblEirAuthNumber.Name = "lblEirAuthNumber";
            this.lblEirAuthNumber.Size = new System.Drawing.Size(90, 13);
            this.lblEirAuthNumber.TabIndex = 12;
            this.lblEirAuthNumber.Text = "EIR Auth Number";
            // 
            // txtAuthorisation
            // 
            this.txtAuthorisation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAuthorisation.Location = new System.Drawing.Point(155, 3);
            this.txtAuthorisation.Name = "txtAuthorisation";
            this.txtAuthorisation.Properties.Mask.EditMask = ".{0,50}";
            this.txtAuthorisation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAuthorisation.Size = new System.Drawing.Size(155, 20);
            this.txtAuthorisation.TabIndex = 1;
            // 
            // txtName
            // 
            this.tlpWarehouseAuthorisation.SetColumnSpan(this.txtName, 3);
            this.txtName.Location = new System.Drawing.Point(155, 30);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = ".{0,50}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Size = new System.Drawing.Size(280, 20);
            this.txtName.TabIndex = 3;
            // 
            // txtCdsAuthNumber
            // 
            this.txtCdsAuthNumber.Location = new System.Drawing.Point(155, 57);
            this.txtCdsAuthNumber.Name = "txtCdsAuthNumber";
            this.txtCdsAuthNumber.Properties.Mask.EditMask = ".{0,35}";
            this.txtCdsAuthNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCdsAuthNumber.Size = new System.Drawing.Size(161, 20);
            this.txtCdsAuthNumber.TabIndex = 5;
            // 
            // txtWhOperatorEori
            // 
            this.txtWhOperatorEori.Location = new System.Drawing.Point(155, 84);
            this.txtWhOperatorEori.Name = "txtWhOperatorEori";
            this.txtWhOperatorEori.Properties.Mask.EditMask = ".{0,17}";
            this.txtWhOperatorEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWhOperatorEori.Size = new System.Drawing.Size(161, 20);
            this.txtWhOperatorEori.TabIndex = 7;
            // 
            // txtEirAuthNumber
            // 
            this.txtEirAuthNumber.Location = new System.Drawing.Point(155, 165);
            this.txtEirAuthNumber.Name = "txtEirAuthNumber";
            this.txtEirAuthNumber.Properties.Mask.EditMask = ".{0,35}";
            this.txtEirAuthNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEirAuthNumber.Size = new System.Drawing.Size(161, 20);
            this.txtEirAuthNumber.TabIndex = 13;
            // 
            // lblAuthorisation
            // 
            this.lblAuthorisation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAuthorisation.AutoSize = true;
            this.lblAuthorisation.Location = new System.Drawing.Point(3, 7);
            this.lblAuthorisation.Name = "lblAuthorisation";
            this.lblAuthorisation.Size = new System.Drawing.Size(68, 13);
            this.lblAuthorisation.TabIndex = 0;
            this.lblAuthorisation.Text = "Authorisation";
            // 
            // lblAllowCommonStorage
            // 
            this.lblAllowCommonStorage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAllowCommonStorage.AutoSize = true;
            this.lblAllowCommonStorage.Location = new System.Drawing.Point(3, 115);
            this.lblAllowCommonStorage.Name = "lblAllowCommonStorage";
            this.lblAllowCommonStorage.Size = new System.Drawing.Size(116, 13);
            this.lblAllowCommonStorage.TabIndex = 8;
            this.lblAllowCommonStorage.Text = "Allow Common Storage";
            // 
            // lblAutorisedForLcpRemovals
            // 
            this.lblAutorisedForLcpRemovals.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutorisedForLcpRemovals.AutoSize = true;
            this.lblAutorisedForLcpRemovals.Location = new System.Drawing.Point(3, 142);
            this.lblAutorisedForLcpRemovals.Name = "lblAutorisedForLcpRemovals";
            this.lblAutorisedForLcpRemovals.Size = new System.Drawing.Size(145, 13);
            this.lblAutorisedForLcpRemovals.TabIndex = 10;
            this.lblAutorisedForLcpRemovals.Text = "Authorised for LCP Removals";
            // 
            // lblActiveToDate
            // 
            this.lblActiveToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActiveToDate.AutoSize = true;
            this.lblActiveToDate.Location = new System.Drawing.Point(3, 34);
            this.lblActiveToDate.Name = "lblActiveToDate";
            this.lblActiveToDate.Size = new System.Drawing.Size(53, 13);
            this.lblActiveToDate.TabIndex = 2;
            this.lblActiveToDate.Text = "Active To";
            // 
            // lblActiveFromDate
            // 
            this.lblActiveFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActiveFromDate.AutoSize = true;
            this.lblActiveFromDate.Location = new System.Drawing.Point(3, 7);
            this.lblActiveFromDate.Name = "lblActiveFromDate";
            this.lblActiveFromDate.Size = new System.Drawing.Size(63, 13);
            this.lblActiveFromDate.TabIndex = 0;
            this.lblActiveFromDate.Text = "Active From";
            // 
            // lblDeclareRemovalsToCds
            // 
            this.lblDeclareRemovalsToCds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDeclareRemovalsToCds.AutoSize = true;
            this.lblDeclareRemovalsToCds.Location = new System.Drawing.Point(3, 61);
            this.lblDeclareRemovalsToCds.Name = "lblDeclareRemovalsToCds";
            this.lblDeclareRemovalsToCds.Size = new System.Drawing.Size(131, 13);
            this.lblDeclareRemovalsToCds.TabIndex = 4;
            this.lblDeclareRemovalsToCds.Text = "Declare Removals to CDS";
            // 
            // rgbWarehouseType
            // 
            this.rgbWarehouseType.Location = new System.Drawing.Point(8, 16);
            this.rgbWarehouseType.Name = "rgbWarehouseType";
            this.rgbWarehouseType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Private Warehouse (CWP)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Public Warehouse Type 1 (CW1)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "Public Warehouse Type 2 (CW2)")});
            this.rgbWarehouseType.Size = new System.Drawing.Size(189, 94);
            this.rgbWarehouseType.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.Controls.Add(this.lblActiveToDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkDeclareRemovalToCds, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblActiveFromDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDeclareRemovalsToCds, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 359);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(511, 81);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // gbcWarehouseType
            // 
            this.gbcWarehouseType.Controls.Add(this.rgbWarehouseType);
            this.gbcWarehouseType.Location = new System.Drawing.Point(11, 235);
            this.gbcWarehouseType.Name = "gbcWarehouseType";
            this.gbcWarehouseType.Size = new System.Drawing.Size(205, 119);
            this.gbcWarehouseType.TabIndex = 2;
            this.gbcWarehouseType.TabStop = false;
            this.gbcWarehouseType.Text = "Warehouse Type";
            // 
            // CustomsWarehousingAuthorisationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbcWarehouseType);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tlpWarehouseAuthorisation);
            this.Controls.Add(this.btnSave);
            this.Name = "CustomsWarehousingAuthorisationControl";
            this.Size = new System.Drawing.Size(528, 447);
            this.tlpWarehouseAuthorisation.ResumeLayout(false);
            this.tlpWarehouseAuthorisation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCdsAuthNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWhOperatorEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEirAuthNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgbWarehouseType.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbcWarehouseType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TableLayoutPanel tlpWarehouseAuthorisation;
        private System.Windows.Forms.Label lblActiveToDate;
        private System.Windows.Forms.Label lblAuthorisation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox chkAllowCommonStorage;
        private System.Windows.Forms.Label lblActiveFromDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.CheckBox chkDeclareRemovalToCds;
        private System.Windows.Forms.CheckBox chkAuthorisedForLcp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblWhOperatorEori;
        private System.Windows.Forms.Label lblEirAuthNumber;
        private DevExpress.XtraEditors.TextEdit txtAuthorisation;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtCdsAuthNumber;
        private DevExpress.XtraEditors.TextEdit txtWhOperatorEori;
        private DevExpress.XtraEditors.TextEdit txtEirAuthNumber;
        private DevExpress.XtraEditors.RadioGroup rgbWarehouseType;
        private System.Windows.Forms.Label lblAllowCommonStorage;
        private System.Windows.Forms.Label lblAutorisedForLcpRemovals;
        private System.Windows.Forms.Label lblDeclareRemovalsToCds;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbcWarehouseType;
    }
}
