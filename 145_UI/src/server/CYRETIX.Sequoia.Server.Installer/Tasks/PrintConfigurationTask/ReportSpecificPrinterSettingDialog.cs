/*
 * A modal dialog that collects a report name, an installed printer, a copy count and, for certain
 * reports, a duplex flag, and returns them as a PrinterSetting. The constructor is private, so
 * GetReportSpecificPrinter is the only entry point. It binds the printer list, which is led by an
 * empty entry, and the supplied report source, then shows the dialog. The Ok handler closes the
 * dialog with OK only when both names are non-blank. Otherwise it shows the collected messages and
 * leaves the dialog open.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public class ReportSpecificPrinterSettingDialog : Form
    {
        /// <summary>
        /// Declaration of the application logging service 
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        private ComboBox cboPrinters;
        private Label labelPrinter;
        private Label label1;
        private ComboBox cboReportName;
        private Button btnOk;
        private Button button2;
        private BindingSource bsPrinters;
        private BindingSource bsReports;
        private NumericUpDown nudCopies;
        private Label label2;
        private CheckBox chkPrintDuplex;

        private ReportSpecificPrinterSettingDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns null when the dialog ends with anything other than OK, such as Cancel or closing
        /// the window. Otherwise it returns the setting built from the controls' current text.
        /// </summary>
        public static PrinterSetting GetReportSpecificPrinter(BindingSource availableRoles, IWin32Window owner)
        {
            using (ReportSpecificPrinterSettingDialog dlg = new ReportSpecificPrinterSettingDialog())
            {
                List<string> installedPrinterList = new List<string>(PrinterSettings.InstalledPrinters.Cast<string>());
                // The blank first entry means no printer is chosen. The Ok handler rejects that
                // blank value.
                installedPrinterList.Insert(0, string.Empty);
                dlg.bsPrinters.DataSource = installedPrinterList;
                dlg.cboPrinters.DataSource = dlg.bsPrinters;

                dlg.bsReports.DataSource = availableRoles;
                dlg.cboReportName.DataSource = dlg.bsReports;

                if (dlg.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }

                // The values are read inside the using block, after the dialog has closed but
                // before it is disposed.
                return new PrinterSetting()
                {
                    PrinterName = dlg.cboPrinters.Text, 
                    ReportName = dlg.cboReportName.Text,
                    Copies = Convert.ToInt32(dlg.nudCopies.Value),
                    PrintDuplex = dlg.chkPrintDuplex.Checked
                };
            }
        }


#pragma warning disable S140 // Data representation should normally be strings, not "raw" data
        private void OnBtnOkClick(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();

            // The second test catches whitespace-only input. For example, "   " trims to "" and
            // adds the message. The report combo is editable, so free text reaches this check.
            if (string.IsNullOrEmpty(this.cboReportName.Text) || string.IsNullOrEmpty(this.cboReportName.Text.Trim()))
            {
                builder.AppendLine("Specify a report name.");
            }

            if (string.IsNullOrEmpty(this.cboPrinters.Text) || string.IsNullOrEmpty(this.cboPrinters.Text.Trim()))
            {
                builder.AppendLine("Specify a printer.");
            }

            // An empty builder means both checks passed. Setting DialogResult to OK ends the modal
            // ShowDialog call in GetReportSpecificPrinter.
            if (builder.Length == 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Hide();
                return;
            }

            Logger.Debug(x => x.Message("About to invoke MessageBox to indicate that report name / printer should be specified"));
            // DialogResult is left unset here, so the dialog stays open for the user to correct
            // the input. Both messages can appear together.
            this.SafeInvokeAsync(() =>
            {
                MessageBox.Show(builder.ToString(), "Issues", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
        }

        /// <summary>
        /// Runs when the form loads, after GetReportSpecificPrinter has bound both lists, and
        /// resets the text of both combos.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.cboPrinters.ResetText();
            this.cboReportName.ResetText();
        }

        private void OnSelectedReportChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;

            // The duplex box is shown only for six report names, compared ignoring case. For
            // example, "airwaybillhouse" shows it and any other name hides it. Hiding the box does
            // not uncheck it, and GetReportSpecificPrinter reads Checked whether or not the box is
            // visible.
            this.chkPrintDuplex.Visible = "AirWaybillMaster".Equals(combobox.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                        "AirWaybillHouse".Equals(combobox.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                        "AirWaybillMasterHouse".Equals(combobox.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                        "HouseBillOfLading".Equals(combobox.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                        "BillOfLadingInstructions".Equals(combobox.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                        "StandardShippingNote".Equals(combobox.Text, StringComparison.InvariantCultureIgnoreCase);
        }
#pragma warning restore S140 // Data representation should normally be strings, not "raw" data

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button carries DialogResult.Cancel, so it closes the dialog on its own. The
        /// Ok button does not, so OnBtnOkClick decides. The printer combo is a fixed list, while
        /// the report combo accepts typing. Copies range from 0 to 99 and start at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cboPrinters = new ComboBox();
            this.bsPrinters = new BindingSource(this.components);
            this.labelPrinter = new Label();
            this.label1 = new Label();
            this.cboReportName = new ComboBox();
            this.bsReports = new BindingSource(this.components);
            this.btnOk = new Button();
            this.button2 = new Button();
            this.nudCopies = new NumericUpDown();
            this.label2 = new Label();
            this.chkPrintDuplex = new CheckBox();
            ((ISupportInitialize)this.bsPrinters).BeginInit();
            ((ISupportInitialize)this.bsReports).BeginInit();
            ((ISupportInitialize)this.nudCopies).BeginInit();
            this.SuspendLayout();
            // 
            // cboPrinters
            // 
            this.cboPrinters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboPrinters.DataSource = this.bsPrinters;
            this.cboPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cboReportName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboReportName.DataSource = this.bsReports;
            this.cboReportName.FormattingEnabled = true;
            this.cboReportName.Location = new System.Drawing.Point(87, 6);
            this.cboReportName.Name = "cboReportName";
            this.cboReportName.Size = new System.Drawing.Size(254, 21);
            this.cboReportName.TabIndex = 1;
            this.cboReportName.SelectedIndexChanged += new EventHandler(this.OnSelectedReportChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(185, 93);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OnBtnOkClick);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.DialogResult = DialogResult.Cancel;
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
            this.nudCopies.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(56, 20);
            this.nudCopies.TabIndex = 5;
            this.nudCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.AutoScaleMode = AutoScaleMode.Font;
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
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportSpecificPrinterSettingDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Report Printer";
            this.Load += new EventHandler(this.OnLoad);
            ((ISupportInitialize)this.bsPrinters).EndInit();
            ((ISupportInitialize)this.bsReports).EndInit();
            ((ISupportInitialize)this.nudCopies).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
