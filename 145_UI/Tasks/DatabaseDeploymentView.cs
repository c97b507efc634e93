/*
 * Provides the installer page for deploying or upgrading one database. The page holds a connection
 * string, a data path, an optional backup, a backup folder and a certificate-trust checkbox, all
 * bound to the installation-metadata properties chosen by the database view type. A presenter
 * drives the page by calling SetupBindings and then the toggle, busy, message and validation
 * members, each of which makes its UI change inside SafeInvokeAsync. The deploy button clears the
 * output box and hands control to Presenter.DeployDatabase. The two editor buttons open a
 * connection-string prompt or a folder picker and write the result back into the editor text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.DataConfiguration;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Winforms.DataConfiguration;
using CYRETIX.Sequoia.Server.Installer.Controls;
using CYRETIX.Sequoia.Server.Installer.Properties;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    public class DatabaseDeploymentView : UserControl, IDatabaseDeploymentView
    {
        #region Data

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing value for IsBusy, read and written only inside the setter's action, so the
        /// equality check sees the value as of the time that action runs.
        /// </summary>
        private bool m_IsBusy;

        private IContainer components;
        private CyretixButtonEdit beConnectionString;
        private CyretixLabelControl labelControl11;
        private CyretixLabelControl lblDataPath;
        private CyretixTextEdit txtDataPath;
        private TableLayoutPanel tableLayoutPanel1;
        private CyretixSimpleButton btnRetry;
        private CyretixMemoEdit memDisplayText;
        private CyretixLabelControl lblBackupLocation;
        private CyretixCheckEdit chkBackup;
        private PictureBox pictureBox1;
        private CyretixLabelControl lblBusyText;
        private PanelControl pnlBusy;
        private CyretixButtonEdit beBackupLocation;
        private CyretixCheckEdit chkDoNotTrustServerCertificate;

        #endregion

        #region Constructors

        public DatabaseDeploymentView()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Can only be set from outside. While it is null, the deploy button does nothing.
        /// </summary>
        public IDatabaseDeploymentPresenter Presenter { private get; set; }

        public bool IsBusy
        {
            get
            {
                return m_IsBusy;
            }
            set
            {
                // Only the direct children of this control are toggled: tableLayoutPanel1,
                // btnRetry, pnlBusy and lblBusyText. Setting true hides the table and the button
                // and shows the busy panel and label. Setting false reverses this. Setting the
                // current value again returns early and changes nothing.
                this.SafeInvokeAsync(new Action(() =>
                {
                    if (m_IsBusy == value)
                    {
                        return;
                    }
                    m_IsBusy = value;
                    foreach (Control childControl in Controls)
                    {
                        if (childControl != pnlBusy && childControl != lblBusyText)
                        {
                            childControl.Visible = !value;
                        }
                    }
                    pnlBusy.Visible = value;
                    lblBusyText.Visible = value;
                }));
            }
        }

        public void SetupBindings(IInstallationMetaData installationMetaData, DatabaseViewType databaseViewType)
        {
            // Bindings are cleared first because adding a second binding to the same EditValue
            // property throws, so SetupBindings can be called again for another view type.
            this.beConnectionString.DataBindings.Clear();
            this.txtDataPath.DataBindings.Clear();
            this.chkBackup.DataBindings.Clear();
            this.beBackupLocation.DataBindings.Clear();
            this.chkDoNotTrustServerCertificate.DataBindings.Clear();

            // The single metadata object is wrapped in a one-item list so the bindings have a list
            // data source whose current item is that object.
            BindingList<IInstallationMetaData> data = new BindingList<IInstallationMetaData> { installationMetaData };

            switch (databaseViewType)
            {
                case DatabaseViewType.SequoiaDb:
                    this.beConnectionString.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaDbConfigurationConnectionString));
                    this.txtDataPath.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaDbConfigurationFileLocation));
                    this.chkBackup.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaDbConfigurationBackup));
                    this.beBackupLocation.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaDbConfigurationBackupFileLocation));
                    this.chkDoNotTrustServerCertificate.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaDbDoNotTrustServerCertificate));
                    break;
                // Caching and warehouse views have no backup. The backup checkbox is taken out of
                // the table and the certificate checkbox moves up into its row 3, while the backup
                // label and editor stay in row 4 but hidden. Both backup controls are left
                // unbound. A view type not listed here gets no bindings at all.
                case DatabaseViewType.SequoiaCaching:
                    this.beConnectionString.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaCachingConnectionString));
                    this.txtDataPath.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaCachingFileLocation));
                    this.chkDoNotTrustServerCertificate.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaCachingDbDoNotTrustServerCertificate));
                    this.chkBackup.Visible = false;
                    this.tableLayoutPanel1.Controls.Remove(this.chkBackup);
                    this.tableLayoutPanel1.SetRow(this.chkDoNotTrustServerCertificate, 3);
                    this.beBackupLocation.Visible = false;
                    this.lblBackupLocation.Visible = false;
                    break;
                case DatabaseViewType.SequoiaDataWarehouse:
                    this.beConnectionString.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaWarehouseDbConfigurationConnectionString));
                    this.txtDataPath.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.SequoiaWarehouseDbConfigurationFileLocation));
                    this.chkDoNotTrustServerCertificate.DataBindings.Add("EditValue", data, Utilities.GetMemberName<IInstallationMetaData>(x => x.WarehouseDbDoNotTrustServerCertificate));
                    this.chkBackup.Visible = false;
                    this.tableLayoutPanel1.Controls.Remove(this.chkBackup);
                    this.tableLayoutPanel1.SetRow(this.chkDoNotTrustServerCertificate, 3);
                    this.beBackupLocation.Visible = false;
                    this.lblBackupLocation.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Replaces the output text and shows the memo, which starts hidden and is hidden again
        /// when deploy is clicked.
        /// </summary>
        public void DisplayMessage(string message)
        {
            this.SafeInvokeAsync(new Action(() =>
            {
                memDisplayText.Text = message;
                memDisplayText.Visible = true;
            }));
        }

        public void ToggleDeployButton(bool isEnabled)
        {
            this.SafeInvokeAsync(new Action(() => btnRetry.Enabled = isEnabled));
        }

        /// <summary>
        /// Only the data path and connection string become read-only; the checkboxes and backup
        /// location stay editable.
        /// </summary>
        public void ToggleEditability(bool isEditable)
        {
            this.SafeInvokeAsync(new Action(() =>
            {
                txtDataPath.Properties.ReadOnly = !isEditable;
                beConnectionString.Properties.ReadOnly = !isEditable;
            }));
        }

        /// <summary>
        /// Each error becomes a bulleted line, so ["A","B"] gives "- A", newline, "- B", newline.
        /// An empty sequence shows an empty message box with the caption.
        /// </summary>
        public void ShowValidationErrors(IEnumerable<string> errors, string caption)
        {
            StringBuilder builder = new StringBuilder();

            foreach (string error in errors)
            {
                builder.AppendFormat("- {0}{1}", error, Environment.NewLine);
            }

            string txt = $"Invoking Message box with Validation Errors";
            Logger.Debug(x => x.Message(txt));
            this.SafeInvokeAsync(new Action(() => MessageBox.Show(builder.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand)));
        }

        /// <summary>
        /// Unlike IsBusy, this walks the whole control tree, so nested editors inside the table are
        /// enabled or disabled too.
        /// </summary>
        public void DisableView(bool isDisabled)
        {
            this.SafeInvokeAsync(() => ToggleControls(Controls, isDisabled));
        }

        /// <summary>
        /// Recurses into each child's own Controls, setting Enabled on every descendant, not just
        /// the top level.
        /// </summary>
        private void ToggleControls(ControlCollection controls, bool disable)
        {
            foreach (Control control in controls)
            {
                control.Enabled = !disable;
                ToggleControls(control.Controls, disable);
            }
        }

        private void OnConnectionStringButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The factory picks a provider type from the current text, and the text is then
            // assigned to it explicitly before validation is checked.
            IConnectionStringProvider connectionStringProvider = ConnectionStringProviderFactory.GetConnectionStringProviderFromConnectionString(beConnectionString.Text);
            connectionStringProvider.ConnectionString = beConnectionString.Text;

            if (!connectionStringProvider.IsConnectionStringValid)
            {
                string txt = $"About to invoke Message box to indicate that connection string is invalid or not supported";
                Logger.Debug(x => x.Message(txt));
                this.SafeInvokeAsync(() => MessageBox.Show(@"Connection string is invalid or unsupported"));
                return;
            }

            // The edited string is written back only when the prompt returns true; otherwise the
            // editor keeps its old text.
            if (ConnectionStringPrompt.Show(connectionStringProvider))
            {
                beConnectionString.Text = connectionStringProvider.ConnectionString;
            }
        }

        private void OnDeployButtonClicked(object sender, EventArgs e)
        {
            if (Presenter == null)
            {
                return;
            }

            // The output box is cleared and hidden before the presenter starts the deployment;
            // DisplayMessage shows it again with new text.
            this.SafeInvokeAsync(() =>
            {
                memDisplayText.Text = string.Empty;
                memDisplayText.Visible = false;
            });

            Presenter.DeployDatabase();
        }

        private void OnBackupLocationButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A cancelled or closed dialog leaves the backup location text unchanged.
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                beBackupLocation.Text = dialog.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-column table (120 px, fill, 120 px) with 27 px rows. Row 1 is the
        /// connection string, row 2 the data path, row 3 the backup checkbox, row 4 the backup
        /// location, row 5 the certificate checkbox, and the fill row 6 the output memo. The busy
        /// panel and busy label sit on the user control itself, outside the table, and start hidden
        /// so IsBusy can show them over the page. The connection-string and backup-location buttons
        /// and the deploy button are wired here to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.beConnectionString = new CyretixButtonEdit();
            this.labelControl11 = new CyretixLabelControl();
            this.lblDataPath = new CyretixLabelControl();
            this.txtDataPath = new CyretixTextEdit();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.memDisplayText = new CyretixMemoEdit();
            this.lblBackupLocation = new CyretixLabelControl();
            this.chkBackup = new CyretixCheckEdit();
            this.beBackupLocation = new CyretixButtonEdit();
            this.btnRetry = new CyretixSimpleButton();
            this.pictureBox1 = new PictureBox();
            this.lblBusyText = new CyretixLabelControl();
            this.pnlBusy = new PanelControl();
            this.chkDoNotTrustServerCertificate = new CyretixCheckEdit();
            ((ISupportInitialize)this.beConnectionString.Properties).BeginInit();
            ((ISupportInitialize)this.txtDataPath.Properties).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.memDisplayText.Properties).BeginInit();
            ((ISupportInitialize)this.chkBackup.Properties).BeginInit();
            ((ISupportInitialize)this.beBackupLocation.Properties).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pnlBusy).BeginInit();
            this.pnlBusy.SuspendLayout();
            ((ISupportInitialize)this.chkDoNotTrustServerCertificate.Properties).BeginInit();
            this.SuspendLayout();
            //
            // beConnectionString
            //
            this.beConnectionString.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.beConnectionString, 2);
            this.beConnectionString.Location = new System.Drawing.Point(123, 30);
            this.beConnectionString.Name = "beConnectionString";
            this.beConnectionString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beConnectionString.Size = new System.Drawing.Size(498, 20);
            this.beConnectionString.TabIndex = 3;
            this.beConnectionString.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnConnectionStringButtonClick);
            //
            // labelControl11
            //
            this.labelControl11.Anchor = AnchorStyles.Right;
            this.labelControl11.Location = new System.Drawing.Point(28, 34);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(89, 13);
            this.labelControl11.TabIndex = 2;
            this.labelControl11.Text = "Connection String:";
            //
            // lblDataPath
            //
            this.lblDataPath.Anchor = AnchorStyles.Right;
            this.lblDataPath.Location = new System.Drawing.Point(65, 61);
            this.lblDataPath.Name = "lblDataPath";
            this.lblDataPath.Size = new System.Drawing.Size(52, 13);
            this.lblDataPath.TabIndex = 4;
            this.lblDataPath.Text = "Data Path:";
            //
            // txtDataPath
            //
            this.txtDataPath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtDataPath, 2);
            this.txtDataPath.Location = new System.Drawing.Point(123, 57);
            this.txtDataPath.Name = "txtDataPath";
            this.txtDataPath.Size = new System.Drawing.Size(498, 20);
            this.txtDataPath.TabIndex = 5;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Controls.Add(this.chkDoNotTrustServerCertificate, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.beConnectionString, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDataPath, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDataPath, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.memDisplayText, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblBackupLocation, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkBackup, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.beBackupLocation, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 496);
            this.tableLayoutPanel1.TabIndex = 7;
            //
            // memDisplayText
            //
            this.tableLayoutPanel1.SetColumnSpan(this.memDisplayText, 3);
            this.memDisplayText.Dock = DockStyle.Fill;
            this.memDisplayText.Location = new System.Drawing.Point(3, 165);
            this.memDisplayText.Name = "memDisplayText";
            this.memDisplayText.Properties.ReadOnly = true;
            this.memDisplayText.Size = new System.Drawing.Size(618, 328);
            this.memDisplayText.TabIndex = 7;
            this.memDisplayText.Visible = false;
            //
            // lblBackupLocation
            //
            this.lblBackupLocation.Anchor = AnchorStyles.Right;
            this.lblBackupLocation.Location = new System.Drawing.Point(36, 115);
            this.lblBackupLocation.Name = "lblBackupLocation";
            this.lblBackupLocation.Size = new System.Drawing.Size(81, 13);
            this.lblBackupLocation.TabIndex = 9;
            this.lblBackupLocation.Text = "Backup Location:";
            //
            // chkBackup
            //
            this.chkBackup.Anchor = AnchorStyles.Left;
            this.chkBackup.Location = new System.Drawing.Point(123, 85);
            this.chkBackup.Name = "chkBackup";
            this.chkBackup.Properties.Caption = "Backup Database";
            this.chkBackup.Size = new System.Drawing.Size(119, 19);
            this.chkBackup.TabIndex = 10;
            //
            // beBackupLocation
            //
            this.beBackupLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.beBackupLocation, 2);
            this.beBackupLocation.Location = new System.Drawing.Point(123, 111);
            this.beBackupLocation.Name = "beBackupLocation";
            this.beBackupLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beBackupLocation.Size = new System.Drawing.Size(498, 20);
            this.beBackupLocation.TabIndex = 11;
            this.beBackupLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnBackupLocationButtonClicked);
            //
            // btnRetry
            //
            this.btnRetry.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRetry.Image = Resources.DatabaseNew;
            this.btnRetry.Location = new System.Drawing.Point(3, 505);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(138, 52);
            this.btnRetry.TabIndex = 6;
            this.btnRetry.Text = "Deploy / Upgrade";
            this.btnRetry.Click += new EventHandler(this.OnDeployButtonClicked);
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = Resources.busy;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(196, 96);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            //
            // lblBusyText
            //
            this.lblBusyText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBusyText.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblBusyText.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblBusyText.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblBusyText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblBusyText.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblBusyText.Location = new System.Drawing.Point(16, 317);
            this.lblBusyText.Name = "lblBusyText";
            this.lblBusyText.Size = new System.Drawing.Size(606, 32);
            this.lblBusyText.TabIndex = 26;
            this.lblBusyText.Text = "Deploying/upgrading database...";
            this.lblBusyText.Visible = false;
            //
            // pnlBusy
            //
            this.pnlBusy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBusy.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlBusy.Appearance.Options.UseBackColor = true;
            this.pnlBusy.Controls.Add(this.pictureBox1);
            this.pnlBusy.Location = new System.Drawing.Point(215, 211);
            this.pnlBusy.Name = "pnlBusy";
            this.pnlBusy.Size = new System.Drawing.Size(200, 100);
            this.pnlBusy.TabIndex = 25;
            this.pnlBusy.Visible = false;
            //
            // chkDoNotTrustServerCertificate
            //
            this.chkDoNotTrustServerCertificate.Anchor = AnchorStyles.Left;
            this.chkDoNotTrustServerCertificate.Location = new System.Drawing.Point(123, 139);
            this.chkDoNotTrustServerCertificate.Name = "chkDoNotTrustServerCertificate";
            this.chkDoNotTrustServerCertificate.Properties.Caption = "Do not trust server certificate";
            this.chkDoNotTrustServerCertificate.Size = new System.Drawing.Size(194, 19);
            this.chkDoNotTrustServerCertificate.TabIndex = 12;
            //
            // DatabaseDeploymentView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblBusyText);
            this.Controls.Add(this.pnlBusy);
            this.Controls.Add(this.btnRetry);
            this.Name = "DatabaseDeploymentView";
            this.Size = new System.Drawing.Size(630, 561);
            ((ISupportInitialize)this.beConnectionString.Properties).EndInit();
            ((ISupportInitialize)this.txtDataPath.Properties).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.memDisplayText.Properties).EndInit();
            ((ISupportInitialize)this.chkBackup.Properties).EndInit();
            ((ISupportInitialize)this.beBackupLocation.Properties).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pnlBusy).EndInit();
            this.pnlBusy.ResumeLayout(false);
            ((ISupportInitialize)this.chkDoNotTrustServerCertificate.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
