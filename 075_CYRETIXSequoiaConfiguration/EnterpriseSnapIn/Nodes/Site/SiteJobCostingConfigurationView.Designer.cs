namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    partial class SiteJobCostingConfigurationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null; //required

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.picImageSalesInvoiceHeader = new DevExpress.XtraEditors.PictureEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblImageMainHouse = new System.Windows.Forms.Label();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.picImageSalesInvoiceMid = new DevExpress.XtraEditors.PictureEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblImageForCurrency = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnAddFooter = new System.Windows.Forms.Button();
            this.picImageSalesInvoiceFooter = new DevExpress.XtraEditors.PictureEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageSalesInvoiceHeader.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageSalesInvoiceMid.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageSalesInvoiceFooter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(760, 546);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.picImageSalesInvoiceHeader);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.lblImageMainHouse);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(754, 520);
            this.xtraTabPage1.Text = "Sales Invoice Header Logo";
            // 
            // picImageSalesInvoiceHeader
            // 
            this.picImageSalesInvoiceHeader.Location = new System.Drawing.Point(1, 45);
            this.picImageSalesInvoiceHeader.Name = "picImageSalesInvoiceHeader";
            this.picImageSalesInvoiceHeader.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picImageSalesInvoiceHeader.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picImageSalesInvoiceHeader.Size = new System.Drawing.Size(748, 166);
            this.picImageSalesInvoiceHeader.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(591, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Please note the maximum size of this image for the report in centimeters is 19.8 c" +
                "m wide by 4.4 cm high or in pixels 748 x 166";
            // 
            // lblImageMainHouse
            // 
            this.lblImageMainHouse.AutoSize = true;
            this.lblImageMainHouse.Location = new System.Drawing.Point(3, 9);
            this.lblImageMainHouse.Name = "lblImageMainHouse";
            this.lblImageMainHouse.Size = new System.Drawing.Size(136, 13);
            this.lblImageMainHouse.TabIndex = 38;
            this.lblImageMainHouse.Text = "Sales Invoice Header Logo";

            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.picImageSalesInvoiceMid);
            this.xtraTabPage2.Controls.Add(this.label2);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(754, 520);
            this.xtraTabPage2.Text = "Sales Invoice Mid Panel";
            // 
            // picImageSalesInvoiceMid
            // 
            this.picImageSalesInvoiceMid.Location = new System.Drawing.Point(1, 45);
            this.picImageSalesInvoiceMid.Name = "picImageSalesInvoiceMid";
            this.picImageSalesInvoiceMid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picImageSalesInvoiceMid.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picImageSalesInvoiceMid.Size = new System.Drawing.Size(151, 151);
            this.picImageSalesInvoiceMid.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(570, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Please note the maximum size of this image for the report in centimeters is 4 cm " +
                "wide by 4 cm high or in pixels 151 x 151 ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "Sales Invoice Middle Logo";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.btnDelete);
            this.xtraTabPage3.Controls.Add(this.lblImageForCurrency);
            this.xtraTabPage3.Controls.Add(this.comboBox1);
            this.xtraTabPage3.Controls.Add(this.btnAddFooter);
            this.xtraTabPage3.Controls.Add(this.picImageSalesInvoiceFooter);
            this.xtraTabPage3.Controls.Add(this.label4);
            this.xtraTabPage3.Controls.Add(this.label5);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(754, 520);
            this.xtraTabPage3.Text = "Sales Invoice Footer Logo";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(320, 27);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 52;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += OnDeleteClick;
            // 
            // lblImageForCurrency
            // 
            this.lblImageForCurrency.AutoSize = true;
            this.lblImageForCurrency.Location = new System.Drawing.Point(110, 30);
            this.lblImageForCurrency.Name = "lblImageForCurrency";
            this.lblImageForCurrency.Size = new System.Drawing.Size(99, 13);
            this.lblImageForCurrency.TabIndex = 51;
            this.lblImageForCurrency.Text = "Image for Currency:";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(210, 28);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(104, 21);
            this.comboBox1.TabIndex = 50;
            // 
            // btnAddFooter
            // 
            this.btnAddFooter.Location = new System.Drawing.Point(8, 27);
            this.btnAddFooter.Name = "btnAddFooter";
            this.btnAddFooter.Size = new System.Drawing.Size(75, 23);
            this.btnAddFooter.TabIndex = 49;
            this.btnAddFooter.Text = "Add Footer";
            this.btnAddFooter.UseVisualStyleBackColor = true;
            this.btnAddFooter.Click += OnAddFooterClick;
            // 
            // picImageSalesInvoiceFooter
            // 
            this.picImageSalesInvoiceFooter.Location = new System.Drawing.Point(1, 75);
            this.picImageSalesInvoiceFooter.Name = "picImageSalesInvoiceFooter";
            this.picImageSalesInvoiceFooter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picImageSalesInvoiceFooter.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picImageSalesInvoiceFooter.Size = new System.Drawing.Size(748, 75);
            this.picImageSalesInvoiceFooter.TabIndex = 48;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(576, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Please note the maximum size of this image for the report in centimeters is 19.8 c" +
                "m wide by 2 cm high or in pixels 748 x 75";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Sales Invoice Footer Logo";
            // 
            // SiteJobCostingConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "SiteJobCostingConfigurationView";
            this.Size = new System.Drawing.Size(760, 546);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageSalesInvoiceHeader.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageSalesInvoiceMid.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageSalesInvoiceFooter.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblImageMainHouse;
        private DevExpress.XtraEditors.PictureEdit picImageSalesInvoiceHeader;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.PictureEdit picImageSalesInvoiceMid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.PictureEdit picImageSalesInvoiceFooter;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblImageForCurrency;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnAddFooter;

    }
}
