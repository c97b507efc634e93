namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    public class PrintServiceConfigurationView : UserControl, IPrintServiceConfigurationView
    {
        private IContainer components;
        private System.Windows.Forms.ComboBox cboDefaultPrinter;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.BindingSource bsDefaultPrinter;
        private System.Windows.Forms.TabControl tabPrintSetup;
        private System.Windows.Forms.ImageList imgListItems;
        private System.Windows.Forms.NumericUpDown nudSequoiaDefaultCopies;
        private System.Windows.Forms.Label label1;
        private ToolTip toolTipProvider;
        protected IPrintServiceConfigurationPresenter Presenter { get; private set; }
        private ContextMenuStrip mnuRoleContextMenu;
        private ToolStripMenuItem tsmRename;

        public PrintServiceConfigurationView()
        {
            InitializeComponent();
            SetTooltipText();
        }

        private void SetTooltipText()
        {
            this.toolTipProvider.SetToolTip(this.cboDefaultPrinter, CYRETIX.Sequoia.Common.Configuration.Properties.Resources.SetDefaultPrinterTooltip);
            this.toolTipProvider.SetToolTip(this.nudSequoiaDefaultCopies, CYRETIX.Sequoia.Common.Configuration.Properties.Resources.SetDefaultPrinterNumberOfCopesTooltip);
        }

        public void SetupBindings(BindingSource viewBindingSource)
        {
            SetupPrinterBindingSource();
        }

        public void SetPresenter(IPrintServiceConfigurationPresenter presenter)
        {
            Presenter = presenter;
        }

        public void SetSequoiaDefaultPrinter(PrinterSetting defaultPrinter)
        {
            var currentPosition = bsDefaultPrinter.CurrencyManager.List.IndexOf(defaultPrinter.PrinterName);
            if (currentPosition > -1)
            {
                bsDefaultPrinter.CurrencyManager.Position = currentPosition;
            }

            nudSequoiaDefaultCopies.Value = defaultPrinter.Copies;
        }

        public void HostSubordinateView(Control view, string displayName, string description)
        {
            SuspendLayout();
            var newTab = new TabPage(displayName);
            newTab.Controls.Add(view);
                view.Dock = DockStyle.Fill;
            newTab.ToolTipText = description;
            tabPrintSetup.TabPages.Add(newTab);

            ResumeLayout();
        }

        private void SetupPrinterBindingSource()
        {
            var printerNames = new List<String>(PrinterSettings.InstalledPrinters.Cast<string>());
            printerNames.Insert(0, string.Empty);
            bsDefaultPrinter.DataSource = printerNames;
        }

        private void OnDefaultPrinterValidated(object sender, EventArgs e)
        {
            Presenter.UpdateDefaultPresenter(cboDefaultPrinter.Text, Convert.ToInt32(nudSequoiaDefaultCopies.Value));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintServiceConfigurationView));
            this.cboDefaultPrinter = new System.Windows.Forms.ComboBox();
            this.bsDefaultPrinter = new System.Windows.Forms.BindingSource(this.components);
            this.labelPrinter = new System.Windows.Forms.Label();
            this.tabPrintSetup = new System.Windows.Forms.TabControl();
            this.imgListItems = new System.Windows.Forms.ImageList(this.components);
            this.mnuRoleContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            this.tsmRename = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.nudSequoiaDefaultCopies = new System.Windows.Forms.NumericUpDown();
            this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsDefaultPrinter)).BeginInit();
            this.mnuRoleContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSequoiaDefaultCopies)).BeginInit();
            this.SuspendLayout();
            // 
            // cboDefaultPrinter
            // 
            this.cboDefaultPrinter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboDefaultPrinter.DataSource = this.bsDefaultPrinter;
            this.cboDefaultPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultPrinter.FormattingEnabled = true;
            this.cboDefaultPrinter.Location = new System.Drawing.Point(7, 19);
            this.cboDefaultPrinter.Name = "cboDefaultPrinter";
            this.cboDefaultPrinter.Size = new System.Drawing.Size(236, 21);
            this.cboDefaultPrinter.TabIndex = 1;
            this.cboDefaultPrinter.Validated += new System.EventHandler(this.OnDefaultPrinterValidated);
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
            this.tabPrintSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPrintSetup.Location = new System.Drawing.Point(0, 48);
            this.tabPrintSetup.Name = "tabPrintSetup";
            this.tabPrintSetup.SelectedIndex = 0;
            this.tabPrintSetup.Size = new System.Drawing.Size(339, 326);
            this.tabPrintSetup.TabIndex = 4;
            // 
            // imgListItems
            // 
            this.imgListItems.Images.AddRange(new System.Drawing.Image[] { global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.group, global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.imgCustomsBadge, global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.report, global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.printer }); // the form's .resx (imgListItems.ImageStream) is not in the source
            this.imgListItems.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListItems.Images.SetKeyName(0, "role");
            this.imgListItems.Images.SetKeyName(1, "badge");
            this.imgListItems.Images.SetKeyName(2, "report");
            this.imgListItems.Images.SetKeyName(3, "printer.png");
            // 
            // mnuRoleContextMenu
            // 
            this.mnuRoleContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRename});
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
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(249, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Copies:";
            // 
            // nudSequoiaDefaultCopies
            // 
            this.nudSequoiaDefaultCopies.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nudSequoiaDefaultCopies.Location = new System.Drawing.Point(291, 20);
            this.nudSequoiaDefaultCopies.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudSequoiaDefaultCopies.Name = "nudSequoiaDefaultCopies";
            this.nudSequoiaDefaultCopies.Size = new System.Drawing.Size(42, 20);
            this.nudSequoiaDefaultCopies.TabIndex = 3;
            this.nudSequoiaDefaultCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSequoiaDefaultCopies.Validated += new System.EventHandler(this.OnDefaultPrinterValidated);
            // 
            // PrintServiceConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nudSequoiaDefaultCopies);
            this.Controls.Add(this.tabPrintSetup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboDefaultPrinter);
            this.Controls.Add(this.labelPrinter);
            this.DoubleBuffered = true;
            this.Name = "PrintServiceConfigurationView";
            this.Size = new System.Drawing.Size(339, 374);
            ((System.ComponentModel.ISupportInitialize)(this.bsDefaultPrinter)).EndInit();
            this.mnuRoleContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSequoiaDefaultCopies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        bool IPrintServiceConfigurationView.Validate()
        {
            return Validate();
        }
    }
}
