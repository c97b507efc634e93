/*
 * Shows the reference-data deploy as a list of tables with a status icon and message, plus a
 * deploy button and progress bar. Setting Presenter subscribes the view to the presenter's
 * per-table status event. Each update then finds the row tagged with the same PackageDetail
 * instance and advances the progress bar. Because the presenter calls in from a background worker,
 * every UI change is routed through SafeInvokeAsync.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask
{
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.ReferenceDataDeploy;
    using DevExpress.XtraEditors.Controls;
    using Server.Installer.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Server.Installer.Properties;

    public class DataDeploymentView : UserControl, IStaticDataDeploymentView
    {
        #region Private Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private IDataDeploymentPresenter m_Presenter;

        private IContainer components;
        private ListView lvDeployDetails;
        private ColumnHeader colIcon;
        private ColumnHeader colTableName;
        private ColumnHeader colMessage;
        private CyretixSimpleButton btnDeployData;
        private ImageList imageList;
        private CyretixProgressBarControl pbcDeployProgress;

        #endregion

        #region IStaticDataDeploymentView Implementation

        public IDataDeploymentPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // Subscribes once per assignment; assigning a presenter again adds another
                // handler.
                OnPresenterSet();
            }
        }

        #endregion

        #region Public Methods

        public DataDeploymentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds all rows from the given list, keeping each PackageDetail as the row's tag for
        /// later lookup by reference.
        /// </summary>
        public void SetTableNames(List<PackageDetail> tableNames)
        {
            Action action = () =>
            {
                SuspendLayout();
                lvDeployDetails.Items.Clear();
                foreach (var item in tableNames)
                {
                    // Image index 0 is the slot keyed table.png; the first column shows only this
                    // icon.
                    var lvItem = lvDeployDetails.Items.Add(string.Empty, 0);
                    lvItem.Tag = item;
                    lvItem.SubItems.Add(new ListViewItem.ListViewSubItem {Text = PathWrapper.GetFileNameWithoutExtension(item.FileName)});
                    lvItem.SubItems.Add(new ListViewItem.ListViewSubItem{Text = string.Empty});
                }

                pbcDeployProgress.Properties.Minimum = 0;
                // For example, 10 tables give a maximum of 20 steps.
                pbcDeployProgress.Properties.Maximum = tableNames.Count * 2; // due to each table there will be statuses fired twice once for starting and once for ending of progress
                pbcDeployProgress.Properties.Step = 1;
                ResumeLayout();
            };

            this.SafeInvokeAsync(action);
        }

        /// <summary>
        /// The button and progress bar are shown as opposites: false disables the button and shows
        /// the bar, true does the reverse.
        /// </summary>
        public void ToggleDeployButton(bool isVisible)
        {
            Action action = () =>
                {
                    SuspendLayout();
                    btnDeployData.Enabled = isVisible;
                    pbcDeployProgress.Visible = !isVisible;
                    ResumeLayout();
                };

            this.SafeInvokeAsync(action);
        }

        public void DisableControls(bool isDisabled)
        {
            this.SafeInvokeAsync(() => {
                btnDeployData.Enabled = !isDisabled;
                });
        }

        #endregion

        #region Private Methods

        private void OnPresenterSet()
        {
            Presenter.TableUpdateStatusChanged += OnTableUpdateStatusChanged;
        }

        private void OnTableUpdateStatusChanged(PackageDetail packageDetail, EngineStatusEventArgs.ProcessStatus status, string errorMessage)
        {
            // Marshals presenter events, which arrive on the worker thread, onto the control's
            // thread.
            this.SafeInvokeAsync(() => TableUpdateStatusChanged(packageDetail, status, errorMessage));
        }

        private void TableUpdateStatusChanged(PackageDetail packageDetail, EngineStatusEventArgs.ProcessStatus status, string errorMessage)
        {
            Logger.Info(x => x.Message("Trying to find item to update: {0}", packageDetail.FileName));
            var item = FindListViewItemByPackageDetail(packageDetail);
            Logger.Info(x => x.Message("Item was found: {0}", item != null));
            // Statuses for rows not in the current list are dropped without stepping the progress
            // bar.
            if (item == null)
                return;

            Logger.InfoFormat("Status is: {0}", status);
            switch (status)
            {
                case EngineStatusEventArgs.ProcessStatus.Intiated:
                    // Image indices refer to the slots keyed in InitializeComponent: 2 is
                    // bullet_add.png, 5 is accept.png and 4 is exclamation.png. SubItems[2] is the
                    // Details column.
                    item.ImageIndex = 2;
                    Logger.Info("Found image");
                    item.SubItems[2].Text = "Deploying...";
                    break;

                case EngineStatusEventArgs.ProcessStatus.Success:
                    item.ImageIndex = 5;
                    Logger.Info("Found image");
                    item.SubItems[2].Text = "Deployed OK";
                    break;

                case EngineStatusEventArgs.ProcessStatus.Error:
                    Logger.InfoFormat("Error = {0}", errorMessage);
                    item.ImageIndex = 4;
                    Logger.Info("Found image");
                    item.SubItems[2].Text = errorMessage;
                    break;

                default:
                    // Any other engine status throws, on the UI thread.
                    throw new ArgumentOutOfRangeException("status");
            }

            Logger.Info("Updating status bar");
            pbcDeployProgress.PerformStep();
        }

        private ListViewItem FindListViewItemByPackageDetail(PackageDetail detail)
        {
            // Tag is compared by reference, so only the exact PackageDetail instance passed to
            // SetTableNames matches; returns null when no row matches.
            return lvDeployDetails.Items.Cast<ListViewItem>().DefaultIfEmpty(null).FirstOrDefault(item => item.Tag == detail);
        }
        
        private void OnDeployButtonClick(object sender, EventArgs e)
        {
            this.SafeInvokeAsync(() =>
                {
                    // The progress bar is reset before each run; DeployData returns immediately
                    // because the import runs on a background worker.
                    pbcDeployProgress.Position = 0;
                    Presenter.DeployData();
                });
        }

        private void OnProgressBarDisplayCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Replaces the progress bar's title with a fixed label instead of a step count.
            this.SafeInvokeAsync(() => e.DisplayText = "Deploying Data");
        }
        
        #endregion

        #region Component Designer generated code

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataDeploymentView));
            this.lvDeployDetails = new ListView();
            this.colIcon = new ColumnHeader();
            this.colTableName = new ColumnHeader();
            this.colMessage = new ColumnHeader();
            this.imageList = new ImageList(this.components);
            this.btnDeployData = new CyretixSimpleButton();
            this.pbcDeployProgress = new CyretixProgressBarControl();
            ((ISupportInitialize)(this.pbcDeployProgress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lvDeployDetails
            // 
            this.lvDeployDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvDeployDetails.Columns.AddRange(new ColumnHeader[] {
            this.colIcon,
            this.colTableName,
            this.colMessage});
            this.lvDeployDetails.FullRowSelect = true;
            this.lvDeployDetails.LargeImageList = this.imageList;
            this.lvDeployDetails.Location = new Point(0, 0);
            this.lvDeployDetails.Name = "lvDeployDetails";
            this.lvDeployDetails.Size = new Size(630, 472);
            this.lvDeployDetails.SmallImageList = this.imageList;
            this.lvDeployDetails.TabIndex = 27;
            this.lvDeployDetails.UseCompatibleStateImageBehavior = false;
            this.lvDeployDetails.View = View.Details;
            // 
            // colIcon
            // 
            this.colIcon.Text = "";
            this.colIcon.Width = 32;
            // 
            // colTableName
            // 
            this.colTableName.Text = "Table";
            this.colTableName.Width = 230;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Details";
            this.colMessage.Width = 200;
            // 
            // imageList
            // 
            this.imageList.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 6), i => (System.Drawing.Image)new System.Drawing.Bitmap(16, 16)))); // the form's .resx (imageList.ImageStream) is not in the source: blank images stand in
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "table.png");
            this.imageList.Images.SetKeyName(1, "database.png");
            this.imageList.Images.SetKeyName(2, "bullet_add.png");
            this.imageList.Images.SetKeyName(3, "bullet_go.png");
            this.imageList.Images.SetKeyName(4, "exclamation.png");
            this.imageList.Images.SetKeyName(5, "accept.png");
            // 
            // btnDeployData
            // 
            this.btnDeployData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnDeployData.Image = Resources.DatabaseEdit;
            this.btnDeployData.Location = new Point(3, 505);
            this.btnDeployData.Name = "btnDeployData";
            this.btnDeployData.Size = new Size(138, 52);
            this.btnDeployData.TabIndex = 31;
            this.btnDeployData.Text = "Deploy Data";
            this.btnDeployData.Click += new EventHandler(this.OnDeployButtonClick);
            // 
            // pbcDeployProgress
            // 
            this.pbcDeployProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbcDeployProgress.Location = new Point(8, 478);
            this.pbcDeployProgress.Name = "pbcDeployProgress";
            this.pbcDeployProgress.Properties.PercentView = false;
            this.pbcDeployProgress.Properties.ShowTitle = true;
            this.pbcDeployProgress.Size = new Size(614, 18);
            this.pbcDeployProgress.TabIndex = 33;
            this.pbcDeployProgress.Visible = false;
            this.pbcDeployProgress.CustomDisplayText += new CustomDisplayTextEventHandler(this.OnProgressBarDisplayCustomDisplayText);
            // 
            // DataDeploymentView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnDeployData);
            this.Controls.Add(this.lvDeployDetails);
            this.Controls.Add(this.pbcDeployProgress);
            this.Name = "DataDeploymentView";
            this.Size = new Size(630, 561);
            ((ISupportInitialize)(this.pbcDeployProgress.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Describes one zip entry: FileName is the entry name as read from the zip, and the presenter
    /// leaves Uri null.
    /// </summary>
    public class PackageDetail
    {
        public Uri Uri { get; set; }
        public string FileName { get; set; }
    }
}
