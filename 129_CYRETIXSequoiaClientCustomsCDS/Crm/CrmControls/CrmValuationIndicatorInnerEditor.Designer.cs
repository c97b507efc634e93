namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CrmControls
{
    partial class CrmValuationIndicatorInnerEditor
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tlpEntireGroup = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRadGroup1 = new System.Windows.Forms.Panel();
            this.rad2OfGroup1 = new DevExpress.XtraEditors.CheckEdit();
            this.rad1OfGroup1 = new DevExpress.XtraEditors.CheckEdit();
            this.pnlGroup4 = new System.Windows.Forms.Panel();
            this.rad2OfGroup4 = new DevExpress.XtraEditors.CheckEdit();
            this.rad1OfGroup4 = new DevExpress.XtraEditors.CheckEdit();
            this.pnlGroup2 = new System.Windows.Forms.Panel();
            this.rad2OfGroup2 = new DevExpress.XtraEditors.CheckEdit();
            this.rad1OfGroup2 = new DevExpress.XtraEditors.CheckEdit();
            this.pnlGroup3 = new System.Windows.Forms.Panel();
            this.rad2OfGroup3 = new DevExpress.XtraEditors.CheckEdit();
            this.rad1OfGroup3 = new DevExpress.XtraEditors.CheckEdit();
            this.lblNotApplicable = new DevExpress.XtraEditors.LabelControl();
            this.lbl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblApplicable = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1.SuspendLayout();
            this.tlpEntireGroup.SuspendLayout();
            this.pnlRadGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup1.Properties)).BeginInit();
            this.pnlGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup4.Properties)).BeginInit();
            this.pnlGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup2.Properties)).BeginInit();
            this.pnlGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.tlpEntireGroup);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 154);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "For each of the following factors, please indicate whether they are applicable in" +
                " relation to the value of the goods:";
            // 
            // tlpEntireGroup
            // 
            this.tlpEntireGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEntireGroup.ColumnCount = 3;
            this.tlpEntireGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpEntireGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpEntireGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 862F));
            this.tlpEntireGroup.Controls.Add(this.pnlRadGroup1, 0, 1);
            this.tlpEntireGroup.Controls.Add(this.pnlGroup4, 0, 4);
            this.tlpEntireGroup.Controls.Add(this.pnlGroup2, 0, 2);
            this.tlpEntireGroup.Controls.Add(this.pnlGroup3, 0, 3);
            this.tlpEntireGroup.Controls.Add(this.lblNotApplicable, 1, 0);
            this.tlpEntireGroup.Controls.Add(this.lbl3, 2, 3);
            this.tlpEntireGroup.Controls.Add(this.lbl2, 2, 2);
            this.tlpEntireGroup.Controls.Add(this.lbl1, 2, 1);
            this.tlpEntireGroup.Controls.Add(this.lbl4, 2, 4);
            this.tlpEntireGroup.Controls.Add(this.lblApplicable, 0, 0);
            this.tlpEntireGroup.Location = new System.Drawing.Point(2, 13);
            this.tlpEntireGroup.Name = "tlpEntireGroup";
            this.tlpEntireGroup.RowCount = 5;
            this.tlpEntireGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEntireGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEntireGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEntireGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEntireGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEntireGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEntireGroup.Size = new System.Drawing.Size(649, 138);
            this.tlpEntireGroup.TabIndex = 12;
            // 
            // pnlRadGroup1
            // 
            this.tlpEntireGroup.SetColumnSpan(this.pnlRadGroup1, 2);
            this.pnlRadGroup1.Controls.Add(this.rad2OfGroup1);
            this.pnlRadGroup1.Controls.Add(this.rad1OfGroup1);
            this.pnlRadGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRadGroup1.Location = new System.Drawing.Point(0, 27);
            this.pnlRadGroup1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRadGroup1.Name = "pnlRadGroup1";
            this.pnlRadGroup1.Size = new System.Drawing.Size(104, 27);
            this.pnlRadGroup1.TabIndex = 19;
            // 
            // rad2OfGroup1
            // 
            this.rad2OfGroup1.Location = new System.Drawing.Point(73, 4);
            this.rad2OfGroup1.Name = "rad2OfGroup1";
            this.rad2OfGroup1.Properties.Caption = "";
            this.rad2OfGroup1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad2OfGroup1.Properties.RadioGroupIndex = 1;
            this.rad2OfGroup1.Size = new System.Drawing.Size(20, 19);
            this.rad2OfGroup1.TabIndex = 1;
            this.rad2OfGroup1.TabStop = false;
            this.rad2OfGroup1.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // rad1OfGroup1
            // 
            this.rad1OfGroup1.Location = new System.Drawing.Point(20, 4);
            this.rad1OfGroup1.Name = "rad1OfGroup1";
            this.rad1OfGroup1.Properties.Caption = "";
            this.rad1OfGroup1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad1OfGroup1.Properties.RadioGroupIndex = 1;
            this.rad1OfGroup1.Size = new System.Drawing.Size(20, 19);
            this.rad1OfGroup1.TabIndex = 0;
            this.rad1OfGroup1.TabStop = false;
            this.rad1OfGroup1.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // pnlGroup4
            // 
            this.tlpEntireGroup.SetColumnSpan(this.pnlGroup4, 2);
            this.pnlGroup4.Controls.Add(this.rad2OfGroup4);
            this.pnlGroup4.Controls.Add(this.rad1OfGroup4);
            this.pnlGroup4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup4.Location = new System.Drawing.Point(0, 108);
            this.pnlGroup4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGroup4.Name = "pnlGroup4";
            this.pnlGroup4.Size = new System.Drawing.Size(104, 30);
            this.pnlGroup4.TabIndex = 18;
            // 
            // rad2OfGroup4
            // 
            this.rad2OfGroup4.Location = new System.Drawing.Point(73, 5);
            this.rad2OfGroup4.Name = "rad2OfGroup4";
            this.rad2OfGroup4.Properties.Caption = "";
            this.rad2OfGroup4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad2OfGroup4.Properties.RadioGroupIndex = 1;
            this.rad2OfGroup4.Size = new System.Drawing.Size(20, 19);
            this.rad2OfGroup4.TabIndex = 3;
            this.rad2OfGroup4.TabStop = false;
            this.rad2OfGroup4.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // rad1OfGroup4
            // 
            this.rad1OfGroup4.Location = new System.Drawing.Point(20, 5);
            this.rad1OfGroup4.Name = "rad1OfGroup4";
            this.rad1OfGroup4.Properties.Caption = "";
            this.rad1OfGroup4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad1OfGroup4.Properties.RadioGroupIndex = 1;
            this.rad1OfGroup4.Size = new System.Drawing.Size(20, 19);
            this.rad1OfGroup4.TabIndex = 2;
            this.rad1OfGroup4.TabStop = false;
            this.rad1OfGroup4.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // pnlGroup2
            // 
            this.tlpEntireGroup.SetColumnSpan(this.pnlGroup2, 2);
            this.pnlGroup2.Controls.Add(this.rad2OfGroup2);
            this.pnlGroup2.Controls.Add(this.rad1OfGroup2);
            this.pnlGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup2.Location = new System.Drawing.Point(0, 54);
            this.pnlGroup2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGroup2.Name = "pnlGroup2";
            this.pnlGroup2.Size = new System.Drawing.Size(104, 27);
            this.pnlGroup2.TabIndex = 16;
            // 
            // rad2OfGroup2
            // 
            this.rad2OfGroup2.Location = new System.Drawing.Point(73, 4);
            this.rad2OfGroup2.Name = "rad2OfGroup2";
            this.rad2OfGroup2.Properties.Caption = "";
            this.rad2OfGroup2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad2OfGroup2.Properties.RadioGroupIndex = 1;
            this.rad2OfGroup2.Size = new System.Drawing.Size(20, 19);
            this.rad2OfGroup2.TabIndex = 2;
            this.rad2OfGroup2.TabStop = false;
            this.rad2OfGroup2.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // rad1OfGroup2
            // 
            this.rad1OfGroup2.Location = new System.Drawing.Point(20, 4);
            this.rad1OfGroup2.Name = "rad1OfGroup2";
            this.rad1OfGroup2.Properties.Caption = "";
            this.rad1OfGroup2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad1OfGroup2.Properties.RadioGroupIndex = 1;
            this.rad1OfGroup2.Size = new System.Drawing.Size(20, 19);
            this.rad1OfGroup2.TabIndex = 1;
            this.rad1OfGroup2.TabStop = false;
            this.rad1OfGroup2.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // pnlGroup3
            // 
            this.tlpEntireGroup.SetColumnSpan(this.pnlGroup3, 2);
            this.pnlGroup3.Controls.Add(this.rad2OfGroup3);
            this.pnlGroup3.Controls.Add(this.rad1OfGroup3);
            this.pnlGroup3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup3.Location = new System.Drawing.Point(0, 81);
            this.pnlGroup3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGroup3.Name = "pnlGroup3";
            this.pnlGroup3.Size = new System.Drawing.Size(104, 27);
            this.pnlGroup3.TabIndex = 17;
            // 
            // rad2OfGroup3
            // 
            this.rad2OfGroup3.Location = new System.Drawing.Point(73, 4);
            this.rad2OfGroup3.Name = "rad2OfGroup3";
            this.rad2OfGroup3.Properties.Caption = "";
            this.rad2OfGroup3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad2OfGroup3.Properties.RadioGroupIndex = 1;
            this.rad2OfGroup3.Size = new System.Drawing.Size(20, 19);
            this.rad2OfGroup3.TabIndex = 3;
            this.rad2OfGroup3.TabStop = false;
            this.rad2OfGroup3.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // rad1OfGroup3
            // 
            this.rad1OfGroup3.Location = new System.Drawing.Point(20, 4);
            this.rad1OfGroup3.Name = "rad1OfGroup3";
            this.rad1OfGroup3.Properties.Caption = "";
            this.rad1OfGroup3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rad1OfGroup3.Properties.RadioGroupIndex = 1;
            this.rad1OfGroup3.Size = new System.Drawing.Size(20, 19);
            this.rad1OfGroup3.TabIndex = 2;
            this.rad1OfGroup3.TabStop = false;
            this.rad1OfGroup3.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckChanged);
            // 
            // lblNotApplicable
            // 
            this.lblNotApplicable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpEntireGroup.SetColumnSpan(this.lblNotApplicable, 2);
            this.lblNotApplicable.Location = new System.Drawing.Point(59, 7);
            this.lblNotApplicable.Name = "lblNotApplicable";
            this.lblNotApplicable.Size = new System.Drawing.Size(68, 13);
            this.lblNotApplicable.TabIndex = 15;
            this.lblNotApplicable.Text = "Not Applicable";
            // 
            // lbl3
            // 
            this.lbl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl3.Location = new System.Drawing.Point(107, 88);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(506, 13);
            this.lbl3.TabIndex = 10;
            this.lbl3.Text = "Sale or price is subject to some condition or consideration in accordance with A" +
                "rticle 70(3)(b) of the Code.";
            // 
            // lbl2
            // 
            this.lbl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2.Location = new System.Drawing.Point(107, 61);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(533, 13);
            this.lbl2.TabIndex = 9;
            this.lbl2.Text = "Restrictions as to the disposal or use of the goods by the buyer in accordance wi" +
                "th Article 70(3)(a) of the Code";
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl1.Location = new System.Drawing.Point(107, 34);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(274, 13);
            this.lbl1.TabIndex = 8;
            this.lbl1.Text = "A price influence as a result of a Party Relationship between the buyer and selle" +
                "r";
            // 
            // lbl4
            // 
            this.lbl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl4.Location = new System.Drawing.Point(107, 111);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(506, 26);
            this.lbl4.TabIndex = 11;
            this.lbl4.Text = "The sale is subject to an arrangement under which part of the proceeds of any sub" +
                "sequent resale, \r\ndisposal or use accrues directly or indirectly to the seller";
            // 
            // lblApplicable
            // 
            this.lblApplicable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblApplicable.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblApplicable.Location = new System.Drawing.Point(4, 7);
            this.lblApplicable.Name = "lblApplicable";
            this.lblApplicable.Size = new System.Drawing.Size(48, 13);
            this.lblApplicable.TabIndex = 14;
            this.lblApplicable.Text = "Applicable";
            // 
            // CrmValuationIndicatorInnerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CrmValuationIndicatorInnerEditor";
            this.Size = new System.Drawing.Size(666, 159);
            this.groupBox1.ResumeLayout(false);
            this.tlpEntireGroup.ResumeLayout(false);
            this.tlpEntireGroup.PerformLayout();
            this.pnlRadGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup1.Properties)).EndInit();
            this.pnlGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup4.Properties)).EndInit();
            this.pnlGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup2.Properties)).EndInit();
            this.pnlGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rad2OfGroup3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rad1OfGroup3.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tlpEntireGroup;
        private System.Windows.Forms.Panel pnlRadGroup1;
        private DevExpress.XtraEditors.CheckEdit rad2OfGroup1;
        private DevExpress.XtraEditors.CheckEdit rad1OfGroup1;
        private System.Windows.Forms.Panel pnlGroup4;
        private DevExpress.XtraEditors.CheckEdit rad2OfGroup4;
        private DevExpress.XtraEditors.CheckEdit rad1OfGroup4;
        private System.Windows.Forms.Panel pnlGroup2;
        private DevExpress.XtraEditors.CheckEdit rad2OfGroup2;
        private DevExpress.XtraEditors.CheckEdit rad1OfGroup2;
        private System.Windows.Forms.Panel pnlGroup3;
        private DevExpress.XtraEditors.CheckEdit rad2OfGroup3;
        private DevExpress.XtraEditors.CheckEdit rad1OfGroup3;
        private DevExpress.XtraEditors.LabelControl lblNotApplicable;
        private DevExpress.XtraEditors.LabelControl lbl3;
        private DevExpress.XtraEditors.LabelControl lbl2;
        private DevExpress.XtraEditors.LabelControl lbl1;
        private DevExpress.XtraEditors.LabelControl lbl4;
        private DevExpress.XtraEditors.LabelControl lblApplicable;
    }
}
