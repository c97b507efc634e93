namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    partial class BarcodeLabelConfigurationView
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
            this.lblLogoDescription = new DevExpress.XtraEditors.LabelControl();
            this.lueTypeOfLabels = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTypeOfLabels = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picLabelImage = new DevExpress.XtraEditors.PictureEdit();
            this.lblPrintToThermalPrinter = new System.Windows.Forms.Label();
            this.chkPrintToThermalPrinter = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.lueTypeOfLabels.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabelImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintToThermalPrinter.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLogoDescription
            // 
            this.lblLogoDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLogoDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblLogoDescription.Location = new System.Drawing.Point(3, 34);
            this.lblLogoDescription.Name = "lblLogoDescription";
            this.lblLogoDescription.Size = new System.Drawing.Size(514, 13);
            this.lblLogoDescription.TabIndex = 10;
            this.lblLogoDescription.Text = "Please note maximum size of this image for the report is 9.65 cm wide by 2.57 cm" +
    " high or in pixels 364 x 97";
            // 
            // lueTypeOfLabels
            // 
            this.lueTypeOfLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueTypeOfLabels.Location = new System.Drawing.Point(90, 3);
            this.lueTypeOfLabels.Name = "lueTypeOfLabels";
            this.lueTypeOfLabels.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTypeOfLabels.Properties.NullText = "";
            this.lueTypeOfLabels.Size = new System.Drawing.Size(277, 20);
            this.lueTypeOfLabels.TabIndex = 8;
            // 
            // lblTypeOfLabels
            // 
            this.lblTypeOfLabels.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTypeOfLabels.AutoSize = true;
            this.lblTypeOfLabels.Location = new System.Drawing.Point(4, 7);
            this.lblTypeOfLabels.Name = "lblTypeOfLabels";
            this.lblTypeOfLabels.Size = new System.Drawing.Size(80, 13);
            this.lblTypeOfLabels.TabIndex = 9;
            this.lblTypeOfLabels.Text = "Type of Labels:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 283F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.picLabelImage, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTypeOfLabels, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lueTypeOfLabels, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLogoDescription, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(539, 152);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // picLabelImage
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.picLabelImage, 3);
            this.picLabelImage.Location = new System.Drawing.Point(3, 57);
            this.picLabelImage.Name = "picLabelImage";
            this.picLabelImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picLabelImage.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picLabelImage.Size = new System.Drawing.Size(364, 91);
            this.picLabelImage.TabIndex = 2;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(8, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 177);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Barcoded House Label";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(551, 52);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Print Configuration";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chkPrintToThermalPrinter, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblPrintToThermalPrinter, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(539, 27);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // BarcodeLabelConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "BarcodeLabelConfigurationView";
            this.Size = new System.Drawing.Size(567, 250);
            ((System.ComponentModel.ISupportInitialize)(this.lueTypeOfLabels.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabelImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintToThermalPrinter.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblLogoDescription;
        private DevExpress.XtraEditors.LookUpEdit lueTypeOfLabels;
        private System.Windows.Forms.Label lblTypeOfLabels;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PictureEdit picLabelImage;
        private System.Windows.Forms.Label lblPrintToThermalPrinter;
        private DevExpress.XtraEditors.CheckEdit chkPrintToThermalPrinter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
