namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;

    partial class StatusBarGridView<TEntity> where TEntity : class {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private BarManager barManager;
        private BarButtonItem bbtnExpand;

        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LabelControl labelControl1;
        private Bar statusBar;
        private RepositoryItemProgressBar repositoryItemProgressBar1;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.barManager = new BarManager(this.components);
            this.statusBar = new Bar();
            this.repositoryItemProgressBar1 = new RepositoryItemProgressBar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.bbtnExpand = new BarButtonItem();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new Bar[] {
            this.statusBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
            this.bbtnExpand});
            this.barManager.MaxItemId = 5;
            this.barManager.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManager.StatusBar = this.statusBar;
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Custom 2";
            this.statusBar.CanDockStyle = BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = BarDockStyle.Bottom;
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Custom 2";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Appearance.ForeColor = Color.Black;
            this.repositoryItemProgressBar1.Appearance.ForeColor2 = Color.Black;
            this.repositoryItemProgressBar1.EndColor = Color.LawnGreen;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ReadOnly = true;
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.StartColor = Color.Red;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(391, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 346);
            this.barDockControlBottom.Size = new Size(391, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 346);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(391, 0);
            this.barDockControlRight.Size = new Size(0, 346);
            // 
            // bbtnExpand
            // 
            this.bbtnExpand.Caption = "Expand";
            this.bbtnExpand.Glyph = global::CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.photo;
            this.bbtnExpand.Id = 0;
            this.bbtnExpand.Name = "bbtnExpand";
            toolTipTitleItem1.Text = "Expand Table";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Open the table in a new Window for easier editing.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.bbtnExpand.SuperTip = superToolTip1;
            this.bbtnExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnButtonItem1ItemClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new Point(107, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(155, 306);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Table open in another Window. Close it to continue.";
            // 
            // StatusBarGridView
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StatusBarGridView";
            this.Size = new Size(391, 368);
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
