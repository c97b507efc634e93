namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    partial class OceanDocumentationConfigurationView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpConfiguration;
        private System.Windows.Forms.Label lblOriginalHouseBills;
        private System.Windows.Forms.Label lblCopyHouseBills;
        private System.Windows.Forms.NumericUpDown numOriginalhouseBills;
        private System.Windows.Forms.NumericUpDown numCopyHouseBills;
        private DevExpress.XtraEditors.CheckEdit chkPrintReverse;
        private DevExpress.XtraEditors.CheckEdit chkWatermark;
        private DevExpress.XtraEditors.PictureEdit picLabelImage;
        private DevExpress.XtraEditors.LabelControl lblLogoDescription;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabTradingConditions2;
        private System.Windows.Forms.TableLayoutPanel tlpTradingConditions;
        private System.Windows.Forms.Label lblTradingConditions;
        private System.Windows.Forms.Label lblInformation;
        private RtfEditorControl rtfTradingConditions;
        private DevExpress.XtraTab.XtraTabPage tabLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit chkPrintToThermalPrinter;
        private System.Windows.Forms.Label lblPrintToThermalPrinter;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OceanDocumentationConfigurationView));
            this.tlpConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.lblOriginalHouseBills = new System.Windows.Forms.Label();
            this.lblCopyHouseBills = new System.Windows.Forms.Label();
            this.numOriginalhouseBills = new System.Windows.Forms.NumericUpDown();
            this.numCopyHouseBills = new System.Windows.Forms.NumericUpDown();
            this.chkPrintReverse = new DevExpress.XtraEditors.CheckEdit();
            this.chkWatermark = new DevExpress.XtraEditors.CheckEdit();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.tabTradingConditions2 = new DevExpress.XtraTab.XtraTabPage();
            this.tlpTradingConditions = new System.Windows.Forms.TableLayoutPanel();
            this.lblTradingConditions = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.rtfTradingConditions = new RtfEditorControl();
            this.tabLabel2 = new DevExpress.XtraTab.XtraTabPage();
            this.picLabelImage = new DevExpress.XtraEditors.PictureEdit();
            this.lblLogoDescription = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkPrintToThermalPrinter = new DevExpress.XtraEditors.CheckEdit();
            this.lblPrintToThermalPrinter = new System.Windows.Forms.Label();
            this.tlpConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOriginalhouseBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCopyHouseBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabTradingConditions2.SuspendLayout();
            this.tlpTradingConditions.SuspendLayout();
            this.tabLabel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabelImage.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintToThermalPrinter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpConfiguration
            // 
            this.tlpConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfiguration.ColumnCount = 8;
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConfiguration.Controls.Add(this.lblOriginalHouseBills, 0, 0);
            this.tlpConfiguration.Controls.Add(this.lblCopyHouseBills, 0, 1);
            this.tlpConfiguration.Controls.Add(this.numOriginalhouseBills, 1, 0);
            this.tlpConfiguration.Controls.Add(this.numCopyHouseBills, 1, 1);
            this.tlpConfiguration.Controls.Add(this.chkPrintReverse, 0, 3);
            this.tlpConfiguration.Controls.Add(this.chkWatermark, 0, 4);
            this.tlpConfiguration.Controls.Add(this.tabMain, 0, 6);
            this.tlpConfiguration.Location = new System.Drawing.Point(8, 8);
            this.tlpConfiguration.Name = "tlpConfiguration";
            this.tlpConfiguration.RowCount = 14;
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.Size = new System.Drawing.Size(873, 510);
            this.tlpConfiguration.TabIndex = 0;
            // 
            // lblOriginalHouseBills
            // 
            this.lblOriginalHouseBills.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOriginalHouseBills.AutoSize = true;
            this.lblOriginalHouseBills.Location = new System.Drawing.Point(73, 7);
            this.lblOriginalHouseBills.Name = "lblOriginalHouseBills";
            this.lblOriginalHouseBills.Size = new System.Drawing.Size(199, 13);
            this.lblOriginalHouseBills.TabIndex = 0;
            this.lblOriginalHouseBills.Text = "Number of Original House Bills of Lading:";
            // 
            // lblCopyHouseBills
            // 
            this.lblCopyHouseBills.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCopyHouseBills.AutoSize = true;
            this.lblCopyHouseBills.Location = new System.Drawing.Point(84, 34);
            this.lblCopyHouseBills.Name = "lblCopyHouseBills";
            this.lblCopyHouseBills.Size = new System.Drawing.Size(188, 13);
            this.lblCopyHouseBills.TabIndex = 6;
            this.lblCopyHouseBills.Text = "Number of Copy House Bills of Lading:";
            // 
            // numOriginalhouseBills
            // 
            this.numOriginalhouseBills.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numOriginalhouseBills.Location = new System.Drawing.Point(278, 3);
            this.numOriginalhouseBills.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.numOriginalhouseBills.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numOriginalhouseBills.Name = "numOriginalhouseBills";
            this.numOriginalhouseBills.Size = new System.Drawing.Size(55, 20);
            this.numOriginalhouseBills.TabIndex = 29;
            this.numOriginalhouseBills.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // numCopyHouseBills
            // 
            this.numCopyHouseBills.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numCopyHouseBills.Location = new System.Drawing.Point(278, 30);
            this.numCopyHouseBills.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.numCopyHouseBills.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numCopyHouseBills.Name = "numCopyHouseBills";
            this.numCopyHouseBills.Size = new System.Drawing.Size(55, 20);
            this.numCopyHouseBills.TabIndex = 30;
            this.numCopyHouseBills.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // chkPrintReverse
            // 
            this.chkPrintReverse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkPrintReverse.Location = new System.Drawing.Point(10, 66);
            this.chkPrintReverse.Name = "chkPrintReverse";
            this.chkPrintReverse.Properties.Caption = "Print Trading Conditions on reverse of documents:";
            this.chkPrintReverse.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkPrintReverse.Size = new System.Drawing.Size(262, 19);
            this.chkPrintReverse.TabIndex = 31;
            // 
            // chkWatermark
            // 
            this.chkWatermark.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkWatermark.Location = new System.Drawing.Point(58, 93);
            this.chkWatermark.Name = "chkWatermark";
            this.chkWatermark.Properties.Caption = "Add Watermark to  House Bill of Lading:";
            this.chkWatermark.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkWatermark.Size = new System.Drawing.Size(214, 19);
            this.chkWatermark.TabIndex = 32;
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfiguration.SetColumnSpan(this.tabMain, 8);
            this.tabMain.Location = new System.Drawing.Point(3, 127);
            this.tabMain.Name = "tabMain";
            this.tlpConfiguration.SetRowSpan(this.tabMain, 8);
            this.tabMain.SelectedTabPage = this.tabTradingConditions2;
            this.tabMain.Size = new System.Drawing.Size(867, 380);
            this.tabMain.TabIndex = 33;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabTradingConditions2,
            this.tabLabel2});
            // 
            // tabTradingConditions2
            // 
            this.tabTradingConditions2.Controls.Add(this.tlpTradingConditions);
            this.tabTradingConditions2.Name = "tabTradingConditions2";
            this.tabTradingConditions2.Size = new System.Drawing.Size(861, 354);
            this.tabTradingConditions2.Text = "Trading Conditions";
            // 
            // tlpTradingConditions
            // 
            this.tlpTradingConditions.ColumnCount = 2;
            this.tlpTradingConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTradingConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpTradingConditions.Controls.Add(this.lblTradingConditions, 0, 0);
            this.tlpTradingConditions.Controls.Add(this.lblInformation, 1, 0);
            this.tlpTradingConditions.Controls.Add(this.rtfTradingConditions, 0, 1);
            this.tlpTradingConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTradingConditions.Location = new System.Drawing.Point(0, 0);
            this.tlpTradingConditions.Name = "tlpTradingConditions";
            this.tlpTradingConditions.RowCount = 2;
            this.tlpTradingConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTradingConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTradingConditions.Size = new System.Drawing.Size(861, 354);
            this.tlpTradingConditions.TabIndex = 1;
            // 
            // lblTradingConditions
            // 
            this.lblTradingConditions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTradingConditions.AutoSize = true;
            this.lblTradingConditions.Location = new System.Drawing.Point(3, 7);
            this.lblTradingConditions.Name = "lblTradingConditions";
            this.lblTradingConditions.Size = new System.Drawing.Size(330, 13);
            this.lblTradingConditions.TabIndex = 23;
            this.lblTradingConditions.Text = "Trading Conditions to be printed on the reverse of Ocean documents";
            // 
            // lblInformation
            // 
            this.lblInformation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(347, 7);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(441, 13);
            this.lblInformation.TabIndex = 24;
            this.lblInformation.Text = "Please note: At the time of printing, the Trading Conditions will be resized to fit A4 size paper.";
            // 
            // rtfTradingConditions
            // 
            this.rtfTradingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTradingConditions.SetColumnSpan(this.rtfTradingConditions, 2);
            this.rtfTradingConditions.Location = new System.Drawing.Point(3, 30);
            this.rtfTradingConditions.MaxCharacters = 0;
            this.rtfTradingConditions.Name = "rtfTradingConditions";
            this.rtfTradingConditions.PlainText = "";
            this.rtfTradingConditions.RtfText = resources.GetString("rtfTradingConditions.RtfText");
            this.rtfTradingConditions.Size = new System.Drawing.Size(855, 321);
            this.rtfTradingConditions.TabIndex = 25;
            // 
            // tabLabel2
            // 
            this.tabLabel2.Controls.Add(this.tableLayoutPanel2);
            this.tabLabel2.Name = "tabLabel2";
            this.tabLabel2.Size = new System.Drawing.Size(861, 354);
            this.tabLabel2.Text = "Label";
            // 
            // picLabelImage
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.picLabelImage, 2);
            this.picLabelImage.Location = new System.Drawing.Point(3, 57);
            this.picLabelImage.Name = "picLabelImage";
            this.picLabelImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picLabelImage.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picLabelImage.Size = new System.Drawing.Size(364, 97);
            this.picLabelImage.TabIndex = 2;
            // 
            // lblLogoDescription
            // 
            this.lblLogoDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLogoDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblLogoDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.tableLayoutPanel2.SetColumnSpan(this.lblLogoDescription, 2);
            this.lblLogoDescription.Location = new System.Drawing.Point(3, 38);
            this.lblLogoDescription.Name = "lblLogoDescription";
            this.lblLogoDescription.Size = new System.Drawing.Size(514, 13);
            this.lblLogoDescription.TabIndex = 10;
            this.lblLogoDescription.Text = "Please note maximum size of this image for the report is 9.65 cm wide by 2.57 cm high or in pixels 364 x 97";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkPrintToThermalPrinter, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.picLabelImage, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblPrintToThermalPrinter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLogoDescription, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(675, 161);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // chkPrintToThermalPrinter
            // 
            this.chkPrintToThermalPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPrintToThermalPrinter.Location = new System.Drawing.Point(131, 3);
            this.chkPrintToThermalPrinter.Name = "chkPrintToThermalPrinter";
            this.chkPrintToThermalPrinter.Properties.Caption = "";
            this.chkPrintToThermalPrinter.Size = new System.Drawing.Size(20, 19);
            this.chkPrintToThermalPrinter.TabIndex = 12;
            // 
            // lblPrintToThermalPrinter
            // 
            this.lblPrintToThermalPrinter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrintToThermalPrinter.AutoSize = true;
            this.lblPrintToThermalPrinter.Location = new System.Drawing.Point(4, 7);
            this.lblPrintToThermalPrinter.Name = "lblPrintToThermalPrinter";
            this.lblPrintToThermalPrinter.Size = new System.Drawing.Size(121, 13);
            this.lblPrintToThermalPrinter.TabIndex = 11;
            this.lblPrintToThermalPrinter.Text = "Print To Thermal Printer:";
            // 
            // OceanDocumentationConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpConfiguration);
            this.Name = "OceanDocumentationConfigurationView";
            this.Size = new System.Drawing.Size(888, 523);
            this.tlpConfiguration.ResumeLayout(false);
            this.tlpConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOriginalhouseBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCopyHouseBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabTradingConditions2.ResumeLayout(false);
            this.tlpTradingConditions.ResumeLayout(false);
            this.tlpTradingConditions.PerformLayout();
            this.tabLabel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLabelImage.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintToThermalPrinter.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
