namespace CYRETIX.Sequoia.Client.Customs.UK.Printing
{
    partial class ReprintEntryReportView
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
            this.dtbJobCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.pnlEntries = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintC88 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintFsd = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEntries)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbJobCreation
            // 
            this.dtbJobCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbJobCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbJobCreation.Description = "Select the report you wish to re-print and click \'Print\'";
            this.dtbJobCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbJobCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbJobCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbJobCreation.Name = "dtbJobCreation";
            this.dtbJobCreation.Size = new System.Drawing.Size(640, 50);
            this.dtbJobCreation.TabIndex = 0;
            this.dtbJobCreation.TabStop = false;
            this.dtbJobCreation.Title = "Re-Print Entry Report";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(390, 255);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "View/Print";
            this.btnPrint.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(552, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(471, 255);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "Email";
            this.btnPreview.Click += new System.EventHandler(this.OnEmailClick);
            // 
            // pnlEntries
            // 
            this.pnlEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEntries.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEntries.Location = new System.Drawing.Point(14, 58);
            this.pnlEntries.Name = "pnlEntries";
            this.pnlEntries.Size = new System.Drawing.Size(612, 187);
            this.pnlEntries.TabIndex = 1;
            // 
            // btnPrintC88
            // 
            this.btnPrintC88.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintC88.Location = new System.Drawing.Point(14, 255);
            this.btnPrintC88.Name = "btnPrintC88";
            this.btnPrintC88.Size = new System.Drawing.Size(106, 23);
            this.btnPrintC88.TabIndex = 5;
            this.btnPrintC88.Text = "Print C88";
            this.btnPrintC88.Click += new System.EventHandler(this.OnPrintC88Click);
            // 
            // btnPrintFsd
            // 
            this.btnPrintFsd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintFsd.Location = new System.Drawing.Point(137, 255);
            this.btnPrintFsd.Name = "btnPrintFsd";
            this.btnPrintFsd.Size = new System.Drawing.Size(75, 23);
            this.btnPrintFsd.TabIndex = 6;
            this.btnPrintFsd.Text = "FSD Report";
            this.btnPrintFsd.Visible = false;
            this.btnPrintFsd.Click += new System.EventHandler(this.OnPrintFsdClick);
            // 
            // ReprintEntryReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPrintFsd);
            this.Controls.Add(this.btnPrintC88);
            this.Controls.Add(this.pnlEntries);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.dtbJobCreation);
            this.Name = "ReprintEntryReportView";
            this.Size = new System.Drawing.Size(640, 290);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEntries)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbJobCreation;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.PanelControl pnlEntries;
        private DevExpress.XtraEditors.SimpleButton btnPrintC88;
        private DevExpress.XtraEditors.SimpleButton btnPrintFsd;
    }
}
