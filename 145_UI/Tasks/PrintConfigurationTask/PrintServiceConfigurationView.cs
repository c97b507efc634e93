/*
 * Lets the user pick a default printer from the machine's installed printers, plus a copy count,
 * and hosts subordinate views as tabs. Edits and save requests go to the presenter, so
 * SetPresenter must run before the printer or copies field validates or the update button is
 * clicked. SetupBindings fills the printer list, and SetSequoiaDefaultPrinter should follow it so
 * the saved name can be found in that list. UI changes are routed through SafeInvokeAsync.
 */
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Configuration.PrintService;
using CYRETIX.Sequoia.Server.Installer.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public class PrintServiceConfigurationView : UserControl, IPrintServiceConfigurationView
    {
        private IContainer components;
        private ComboBox cboDefaultPrinter;
        private Label labelPrinter;
        private BindingSource bsDefaultPrinter;
        private TabControl tabPrintSetup;
        private ImageList imgListItems;
        private NumericUpDown nudSequoiaDefaultCopies;
        private Label label1;
        private ToolTip toolTipProvider;
        private ContextMenuStrip mnuRoleContextMenu;
        private ToolStripMenuItem tsmRename;
        private CyretixSimpleButton btnUpdateConfiguration;

        /// <summary>
        /// This stays null until SetPresenter is called. OnDefaultPrinterValidated and
        /// BtnUpdateConfigurationClick both call through it.
        /// </summary>
        protected IPrintServiceConfigurationPresenter Presenter { get; private set; }

        public PrintServiceConfigurationView()
        {
            this.InitializeComponent();
            this.SetTooltipText();
        }

        private void SetTooltipText()
        {
            this.SafeInvokeAsync(() =>
            {
                // Following the guidance here https://stackoverflow.com/questions/68960046/tooltip-not-showing-on-disabled-combobox
                // that seems to ensure correct behaviour.
                this.toolTipProvider.SetToolTip(this.cboDefaultPrinter, Properties.Resources.SetDefaultPrinterTooltip);
                this.toolTipProvider.SetToolTip(this.nudSequoiaDefaultCopies, Properties.Resources.SetDefaultPrinterNumberOfCopesTooltip);
            });
        }
        public void SetupBindings(BindingSource viewBindingSource)
        {
            this.SetupPrinterBindingSource();
        }

        public void SetPresenter(IPrintServiceConfigurationPresenter presenter)
        {
            this.Presenter = presenter;
        }

        /// <summary>
        /// The printer is found by exact string match against the bound list. For example, with the
        /// list ["", "A", "B"] and the name "B", the position becomes 2. An unlisted name gives -1
        /// and keeps the current selection, but the copies are still applied. A copy count outside
        /// 0 to 99 makes NumericUpDown throw.
        /// </summary>
        public void SetSequoiaDefaultPrinter(PrinterSetting defaultPrinter)
        {
            this.SafeInvokeAsync(() =>
            {

                int printerIndex = this.bsDefaultPrinter.CurrencyManager.List.IndexOf(defaultPrinter.PrinterName);
                if (printerIndex > -1)
                {
                    this.bsDefaultPrinter.CurrencyManager.Position = printerIndex;
                }

                this.nudSequoiaDefaultCopies.Value = defaultPrinter.Copies;
            });
        }

        /// <summary>
        /// Each call appends a new tab that holds the view filled to its size. The description
        /// becomes the tab's tooltip.
        /// </summary>
        public void HostSubordinateView(Control view, string displayName, string description)
        {
            this.SafeInvokeAsync(() =>
            {
                this.SuspendLayout();

                TabPage tabPage = new TabPage(displayName);

                tabPage.Controls.Add(view);
                view.Dock = DockStyle.Fill;
                tabPage.ToolTipText = description;

                this.tabPrintSetup.TabPages.Add(tabPage);

                this.ResumeLayout();
            });
        }

        public void ClearSubordinateViews()
        {
            this.SafeInvokeAsync(() =>
            {
                this.SuspendLayout();

                // Disposing a TabPage removes it from the TabControl, so the count drops on each
                // pass and the loop ends. Each hosted view is disposed along with its page.
                while (this.tabPrintSetup.TabCount > 0)
                {
                    this.tabPrintSetup.TabPages[0].Dispose();
                }

                this.ResumeLayout();
            });
        }

        private void SetupPrinterBindingSource()
        {
            this.SafeInvokeAsync(() =>
            {
                // The installed printers are kept in the order the system reports them. The empty
                // entry at index 0 lets the combo show no printer, for example ["", "PrinterA",
                // "PrinterB"].
                List<string> installedPrinterList = new List<string>(PrinterSettings.InstalledPrinters.Cast<string>());
                installedPrinterList.Insert(0, string.Empty);
                this.bsDefaultPrinter.DataSource = installedPrinterList;
            });
        }

        /// <summary>
        /// This runs after either the combo or the copies field validates. When the leading blank
        /// entry is chosen, nothing is sent, so a copy count is never pushed without a printer
        /// name.
        /// </summary>
        private void OnDefaultPrinterValidated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cboDefaultPrinter.Text))
            {
                return;
            }

            this.Presenter.UpdateDefaultPresenter(this.cboDefaultPrinter.Text, Convert.ToInt32(this.nudSequoiaDefaultCopies.Value));
        }

        /// <summary>
        /// Disabling the whole control also disables every child control and hosted tab.
        /// </summary>
        public void DisableControls(bool isDisabled)
        {
            this.SafeInvokeAsync(() =>
            {
                this.Enabled = !isDisabled;
            });
        }

        /// <summary>
        /// Requests that the view be disabled, asks the presenter to save, and then requests that
        /// it be enabled again.
        /// </summary>
        private void BtnUpdateConfigurationClick(object sender, EventArgs e)
        {
            this.SafeInvokeAsync(() =>
            {
                this.Enabled = false;
            });

            this.Presenter.SaveChanges();

            this.SafeInvokeAsync(() =>
            {
                this.Enabled = true;
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The printer combo is a drop-down list bound to bsDefaultPrinter. Copies range from 0 to
        /// 99 and start at 1. Both controls' Validated events go to OnDefaultPrinterValidated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintServiceConfigurationView));
            this.cboDefaultPrinter = new ComboBox();
            this.bsDefaultPrinter = new BindingSource(this.components);
            this.labelPrinter = new Label();
            this.tabPrintSetup = new TabControl();
            this.imgListItems = new ImageList(this.components);
            this.mnuRoleContextMenu = new ContextMenuStrip(this.components);
            this.tsmRename = new ToolStripMenuItem();
            this.label1 = new Label();
            this.nudSequoiaDefaultCopies = new NumericUpDown();
            this.toolTipProvider = new ToolTip(this.components);
            this.btnUpdateConfiguration = new CyretixSimpleButton();
            ((ISupportInitialize)this.bsDefaultPrinter).BeginInit();
            this.mnuRoleContextMenu.SuspendLayout();
            ((ISupportInitialize)this.nudSequoiaDefaultCopies).BeginInit();
            this.SuspendLayout();
            // 
            // cboDefaultPrinter
            // 
            this.cboDefaultPrinter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboDefaultPrinter.DataSource = this.bsDefaultPrinter;
            this.cboDefaultPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDefaultPrinter.FormattingEnabled = true;
            this.cboDefaultPrinter.Location = new System.Drawing.Point(7, 19);
            this.cboDefaultPrinter.Name = "cboDefaultPrinter";
            this.cboDefaultPrinter.Size = new System.Drawing.Size(236, 21);
            this.cboDefaultPrinter.TabIndex = 1;
            this.cboDefaultPrinter.Validated += new EventHandler(this.OnDefaultPrinterValidated);
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(4, 3);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(119, 13);
            this.labelPrinter.TabIndex = 0;
            this.labelPrinter.Text = "Sequoia Default Printer:";
            // 
            // tabPrintSetup
            // 
            this.tabPrintSetup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabPrintSetup.Location = new System.Drawing.Point(0, 48);
            this.tabPrintSetup.Name = "tabPrintSetup";
            this.tabPrintSetup.SelectedIndex = 0;
            this.tabPrintSetup.Size = new System.Drawing.Size(339, 265);
            this.tabPrintSetup.TabIndex = 4;
            // 
            // imgListItems
            // 
            this.imgListItems.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 4), i => (System.Drawing.Image)new System.Drawing.Bitmap(16, 16)))); // the form's .resx (imgListItems.ImageStream) is not in the source: blank images stand in
            this.imgListItems.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListItems.Images.SetKeyName(0, "role");
            this.imgListItems.Images.SetKeyName(1, "badge");
            this.imgListItems.Images.SetKeyName(2, "report");
            this.imgListItems.Images.SetKeyName(3, "printer.png");
            // 
            // mnuRoleContextMenu
            // 
            this.mnuRoleContextMenu.Items.AddRange(new ToolStripItem[] { this.tsmRename });
            this.mnuRoleContextMenu.Name = "mnuRoleContextMenu";
            this.mnuRoleContextMenu.Size = new System.Drawing.Size(118, 26);
            // 
            // tsmRename
            // 
            this.tsmRename.Name = "tsmRename";
            this.tsmRename.Size = new System.Drawing.Size(117, 22);
            this.tsmRename.Text = "Rename";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(249, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Copies:";
            // 
            // nudSequoiaDefaultCopies
            // 
            this.nudSequoiaDefaultCopies.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudSequoiaDefaultCopies.Location = new System.Drawing.Point(291, 20);
            this.nudSequoiaDefaultCopies.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudSequoiaDefaultCopies.Name = "nudSequoiaDefaultCopies";
            this.nudSequoiaDefaultCopies.Size = new System.Drawing.Size(42, 20);
            this.nudSequoiaDefaultCopies.TabIndex = 3;
            this.nudSequoiaDefaultCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSequoiaDefaultCopies.Validated += new EventHandler(this.OnDefaultPrinterValidated);
            // 
            // btnUpdateConfiguration
            // 
            this.btnUpdateConfiguration.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnUpdateConfiguration.Image = Properties.Resources.Execute;
            this.btnUpdateConfiguration.Location = new System.Drawing.Point(0, 319);
            this.btnUpdateConfiguration.Name = "btnUpdateConfiguration";
            this.btnUpdateConfiguration.Size = new System.Drawing.Size(138, 52);
            this.btnUpdateConfiguration.TabIndex = 5;
            this.btnUpdateConfiguration.Text = "Update Print\r\nConfiguration";
            this.btnUpdateConfiguration.Click += new EventHandler(this.BtnUpdateConfigurationClick);
            // 
            // PrintServiceConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdateConfiguration);
            this.Controls.Add(this.nudSequoiaDefaultCopies);
            this.Controls.Add(this.tabPrintSetup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboDefaultPrinter);
            this.Controls.Add(this.labelPrinter);
            this.DoubleBuffered = true;
            this.Name = "PrintServiceConfigurationView";
            this.Size = new System.Drawing.Size(339, 374);
            ((ISupportInitialize)this.bsDefaultPrinter).EndInit();
            this.mnuRoleContextMenu.ResumeLayout(false);
            ((ISupportInitialize)this.nudSequoiaDefaultCopies).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
