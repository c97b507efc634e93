/*
 * Shows a modal dialog where the user picks a report, an installed printer, a copy count and, for
 * some reports, duplex printing, and returns these as a PrinterSetting. GetReportSpecificPrinter
 * fills both combo boxes before showing the form. The Ok handler sets the OK result only when
 * report and printer are non-blank. Cancel closes with Cancel, and the caller then gets null.
 */
namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using CYRETIX.Sequoia.Common.Configuration;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class ReportSpecificPrinterSettingDialog : Form
    {
        private IContainer components;
        private System.Windows.Forms.ComboBox cboPrinters;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboReportName;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.BindingSource bsPrinters;
        private System.Windows.Forms.BindingSource bsReports;
        private System.Windows.Forms.NumericUpDown nudCopies;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkPrintDuplex;

        /// <summary>
        /// Private, so the dialog is built only through GetReportSpecificPrinter, which fills the
        /// binding sources.
        /// </summary>
        private ReportSpecificPrinterSettingDialog()
        {
            InitializeComponent();
        }

        public static PrinterSetting GetReportSpecificPrinter(BindingSource availableRoles, IWin32Window owner)
        {
            using (var aDialog = new ReportSpecificPrinterSettingDialog())
            {
                // The blank first entry lets the printer box start empty; leaving it chosen fails
                // the Ok check.
                var printerNames = new List<String>(PrinterSettings.InstalledPrinters.Cast<string>());
                printerNames.Insert(0, string.Empty);
                aDialog.bsPrinters.DataSource = printerNames;
                aDialog.cboPrinters.DataSource = aDialog.bsPrinters;

                aDialog.bsReports.DataSource = availableRoles;
                aDialog.cboReportName.DataSource = aDialog.bsReports;

                // Anything but OK, including Cancel or closing the window, yields null; the values
                // below are read before the using block disposes the dialog.
                if (aDialog.ShowDialog(owner)!=DialogResult.OK)
                {
                    return null;
                }

                // Copies comes from nudCopies, limited to 0 through 99; PrintDuplex is read even
                // when its box is hidden.
                return new PrinterSetting
                           {
                               PrinterName = aDialog.cboPrinters.Text,
                               ReportName = aDialog.cboReportName.Text,
                               Copies = Convert.ToInt32(aDialog.nudCopies.Value),
                               PrintDuplex = aDialog.chkPrintDuplex.Checked
                           };
            }
        }

        private void OnBtnOkClick(object sender, EventArgs e)
        {
            var validationMessage = new StringBuilder();
            // Text that is empty or only spaces counts as missing, and each missing field adds one
            // line to the message.
            if (string.IsNullOrEmpty(cboReportName.Text) || string.IsNullOrEmpty(cboReportName.Text.Trim()))
            {
                validationMessage.AppendLine("Specify a report name.");
            }

            if (string.IsNullOrEmpty(cboPrinters.Text) || string.IsNullOrEmpty(cboPrinters.Text.Trim()))
            {
                validationMessage.AppendLine("Specify a printer.");
            }

            if (validationMessage.Length == 0)
            {
                // Setting DialogResult to OK on the modal form lets ShowDialog return OK.
                DialogResult = DialogResult.OK;
                Hide();
            }
            else
            {
                MessageBox.Show(validationMessage.ToString(), "Issues", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Clears the text both boxes show when the form first loads.
            cboPrinters.ResetText();
            cboReportName.ResetText();
        }

        private void OnSelectedReportChanged(object sender, EventArgs e)
        {
            var rptName = (ComboBox) sender;
            // Duplex is offered only for these six report names, compared ignoring case; for other
            // reports the box is hidden but keeps its checked state.
            chkPrintDuplex.Visible = rptName.Text.Equals("AirWaybillMaster", StringComparison.InvariantCultureIgnoreCase) ||
                                    rptName.Text.Equals("AirWaybillHouse", StringComparison.InvariantCultureIgnoreCase) ||
                                    rptName.Text.Equals("AirWaybillMasterHouse", StringComparison.InvariantCultureIgnoreCase) ||
                                    rptName.Text.Equals("HouseBillOfLading", StringComparison.InvariantCultureIgnoreCase) ||
                                    rptName.Text.Equals("BillOfLadingInstructions", StringComparison.InvariantCultureIgnoreCase)  ||
                                    rptName.Text.Equals("StandardShippingNote", StringComparison.InvariantCultureIgnoreCase);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboPrinters = new System.Windows.Forms.ComboBox();
            this.bsPrinters = new System.Windows.Forms.BindingSource(this.components);
            this.labelPrinter = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboReportName = new System.Windows.Forms.ComboBox();
            this.bsReports = new System.Windows.Forms.BindingSource(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.nudCopies = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.chkPrintDuplex = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
            this.SuspendLayout();
            // 
            // cboPrinters
            // 
            this.cboPrinters.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboPrinters.DataSource = this.bsPrinters;
            this.cboPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinters.FormattingEnabled = true;
            this.cboPrinters.Location = new System.Drawing.Point(87, 33);
            this.cboPrinters.Name = "cboPrinters";
            this.cboPrinters.Size = new System.Drawing.Size(254, 21);
            this.cboPrinters.TabIndex = 3;
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(4, 36);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(77, 13);
            this.labelPrinter.TabIndex = 2;
            this.labelPrinter.Text = "Default Printer:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report:";
            // 
            // cboReportName
            // 
            this.cboReportName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboReportName.DataSource = this.bsReports;
            this.cboReportName.FormattingEnabled = true;
            this.cboReportName.Location = new System.Drawing.Point(87, 6);
            this.cboReportName.Name = "cboReportName";
            this.cboReportName.Size = new System.Drawing.Size(254, 21);
            this.cboReportName.TabIndex = 1;
            this.cboReportName.SelectedIndexChanged += new System.EventHandler(this.OnSelectedReportChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(185, 93);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OnBtnOkClick);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(266, 93);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "&Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // nudCopies
            // 
            this.nudCopies.Location = new System.Drawing.Point(87, 59);
            this.nudCopies.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(56, 20);
            this.nudCopies.TabIndex = 5;
            this.nudCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Copies:";
            // 
            // chkPrintDuplex
            // 
            this.chkPrintDuplex.AutoSize = true;
            this.chkPrintDuplex.Location = new System.Drawing.Point(258, 60);
            this.chkPrintDuplex.Name = "chkPrintDuplex";
            this.chkPrintDuplex.Size = new System.Drawing.Size(83, 17);
            this.chkPrintDuplex.TabIndex = 6;
            this.chkPrintDuplex.Text = "Print Duplex";
            this.chkPrintDuplex.UseVisualStyleBackColor = true;
            this.chkPrintDuplex.Visible = false;
            // 
            // ReportSpecificPrinterSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 122);
            this.Controls.Add(this.chkPrintDuplex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudCopies);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cboReportName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboPrinters);
            this.Controls.Add(this.labelPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportSpecificPrinterSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Report Printer";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.bsPrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
