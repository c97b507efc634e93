namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    partial class IcsDeclarationReportsDialogView
    {
        private System.ComponentModel.IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationReports;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnViewPrint;
        private DevExpress.XtraEditors.SimpleButton btnNewReport;
        private System.Windows.Forms.Panel pnlReportList;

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
            this.dtbDeclarationReports = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewReport = new DevExpress.XtraEditors.SimpleButton();
            this.pnlReportList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // dtbDeclarationReports
            // 
            this.dtbDeclarationReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtbDeclarationReports.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dtbDeclarationReports.Description = "Generate a new ICS2 ENS declaration report or select an existing report to print / view / email";
            this.dtbDeclarationReports.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDeclarationReports.Location = new System.Drawing.Point(0, 0);
            this.dtbDeclarationReports.Margin = new System.Windows.Forms.Padding(4);
            this.dtbDeclarationReports.Name = "dtbDeclarationReports";
            this.dtbDeclarationReports.Size = new System.Drawing.Size(518, 52);
            this.dtbDeclarationReports.TabIndex = 0;
            this.dtbDeclarationReports.Title = "Print ICS2 ENS Declaration Reports";
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnEmail.Location = new System.Drawing.Point(330, 258);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(100, 23);
            this.btnEmail.TabIndex = 5;
            this.btnEmail.Text = "Email";
            this.btnEmail.Click += new System.EventHandler(this.OnEmailButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(435, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnViewPrint
            // 
            this.btnViewPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnViewPrint.Location = new System.Drawing.Point(223, 258);
            this.btnViewPrint.Name = "btnViewPrint";
            this.btnViewPrint.Size = new System.Drawing.Size(100, 23);
            this.btnViewPrint.TabIndex = 4;
            this.btnViewPrint.Text = "View/Print";
            this.btnViewPrint.Click += new System.EventHandler(this.OnViewPrintButtonClick);
            // 
            // btnNewReport
            // 
            this.btnNewReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnNewReport.Location = new System.Drawing.Point(8, 258);
            this.btnNewReport.Name = "btnNewReport";
            this.btnNewReport.Size = new System.Drawing.Size(100, 23);
            this.btnNewReport.TabIndex = 2;
            this.btnNewReport.Text = "New Report";
            this.btnNewReport.Click += new System.EventHandler(this.OnNewReportButtonClick);
            // 
            // pnlReportList
            // 
            this.pnlReportList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlReportList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReportList.Location = new System.Drawing.Point(8, 68);
            this.pnlReportList.Name = "pnlReportList";
            this.pnlReportList.Size = new System.Drawing.Size(502, 176);
            this.pnlReportList.TabIndex = 1;
            // 
            // IcsDeclarationReportsDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlReportList);
            this.Controls.Add(this.btnNewReport);
            this.Controls.Add(this.btnViewPrint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.dtbDeclarationReports);
            this.Name = "IcsDeclarationReportsDialogView";
            this.Size = new System.Drawing.Size(518, 289);
            this.ResumeLayout(false);
        }
    }
}
