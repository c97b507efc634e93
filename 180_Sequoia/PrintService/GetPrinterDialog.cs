// Default printer dialog of the print service configuration (called by the badge and role presenters):
// this part's copy is not in the source; written in the form of ReportSpecificPrinterSettingDialog.
namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Modal printer prompt; the private constructor leaves GetPrinterName as the only way to open
    /// it.
    /// </summary>
    public class GetPrinterDialog : Form
    {
        private ComboBox cboPrinters;
        private NumericUpDown nudCopies;
        private CheckBox chkPrintDuplex;

        private GetPrinterDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks the user for a printer and its number of copies; null when cancelled.
        /// </summary>
        public static PrinterSetting GetPrinterName(IWin32Window owner)
        {
            using (var aDialog = new GetPrinterDialog())
            {
                var printerNames = new List<String>(PrinterSettings.InstalledPrinters.Cast<string>());
                // The blank first item is selected on binding, so the user must pick a printer
                // before OK is accepted.
                printerNames.Insert(0, string.Empty);
                aDialog.cboPrinters.DataSource = printerNames;

                // Cancel closes the form with DialogResult.Cancel; only OnBtnOkClick sets OK, and
                // only after its check.
                if (aDialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }

                // Copies comes from a 1 to 99 spinner, so the conversion cannot overflow.
                return new PrinterSetting
                           {
                               PrinterName = aDialog.cboPrinters.Text,
                               Copies = Convert.ToInt32(aDialog.nudCopies.Value),
                               PrintDuplex = aDialog.chkPrintDuplex.Checked
                           };
            }
        }

        private void OnBtnOkClick(object sender, EventArgs e)
        {
            // In practice this rejects the blank first item of the list.
            if (string.IsNullOrEmpty(cboPrinters.Text) || string.IsNullOrEmpty(cboPrinters.Text.Trim()))
            {
                MessageBox.Show("Specify a printer.", "Issues", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DialogResult = DialogResult.OK;
            // Setting DialogResult ends ShowDialog; the control values stay readable until the
            // using block disposes the form.
            Hide();
        }

        private void InitializeComponent()
        {
            this.cboPrinters = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(87, 6), Size = new System.Drawing.Size(254, 21), TabIndex = 1 };
            this.nudCopies = new NumericUpDown { Location = new System.Drawing.Point(87, 33), Size = new System.Drawing.Size(56, 20), Minimum = 1, Maximum = 99, Value = 1, TabIndex = 3 };
            this.chkPrintDuplex = new CheckBox { AutoSize = true, Location = new System.Drawing.Point(258, 34), Text = "Print Duplex", TabIndex = 4 };
            var btnOk = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new System.Drawing.Point(185, 66), Size = new System.Drawing.Size(75, 23), Text = "&Ok", TabIndex = 5 };
            var btnCancel = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(266, 66), Size = new System.Drawing.Size(75, 23), Text = "&Cancel", TabIndex = 6 };
            btnOk.Click += this.OnBtnOkClick;

            this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(4, 9), Text = "Default Printer:", TabIndex = 0 });
            this.Controls.Add(this.cboPrinters);
            this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(39, 35), Text = "Copies:", TabIndex = 2 });
            this.Controls.Add(this.nudCopies);
            this.Controls.Add(this.chkPrintDuplex);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 95);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Default Printer";
        }
    }
}
