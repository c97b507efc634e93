namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    partial class Shell
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager bmMainBarManager;
        private BarWithoutCloseButton barToolbar;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.Bar barStatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl tbcMainTabs;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Shell));
            this.tbcMainTabs = new DevExpress.XtraTab.XtraTabControl();
            this.bmMainBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barStatusBar = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbcMainTabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMainBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcMainTabs
            // 
            this.tbcMainTabs.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tbcMainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMainTabs.Location = new System.Drawing.Point(0, 0);
            this.tbcMainTabs.Name = "tbcMainTabs";
            this.tbcMainTabs.Size = new System.Drawing.Size(0, 0);
            this.tbcMainTabs.TabIndex = 0;
            this.tbcMainTabs.CloseButtonClick += new System.EventHandler(this.OnMainTabsCloseButtonClick);
            this.tbcMainTabs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMainTabsMouseUp);
            // 
            // bmMainBarManager
            // 
            this.bmMainBarManager.AllowCustomization = false;
            this.bmMainBarManager.AllowQuickCustomization = false;
            this.bmMainBarManager.AllowShowToolbarsPopup = false;
            this.bmMainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.barStatusBar});
            this.bmMainBarManager.DockControls.Add(this.barDockControlTop);
            this.bmMainBarManager.DockControls.Add(this.barDockControlBottom);
            this.bmMainBarManager.DockControls.Add(this.barDockControlLeft);
            this.bmMainBarManager.DockControls.Add(this.barDockControlRight);
            this.bmMainBarManager.Form = this;
            this.bmMainBarManager.MainMenu = this.barMainMenu;
            this.bmMainBarManager.MaxItemId = 23;
            this.bmMainBarManager.StatusBar = this.barStatusBar;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "bar://mainMenu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main Menu";
            // 
            // barStatusBar
            // 
            this.barStatusBar.BarName = "bar://statusBar";
            this.barStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusBar.DockCol = 0;
            this.barStatusBar.DockRow = 0;
            this.barStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusBar.OptionsBar.DisableClose = true;
            this.barStatusBar.OptionsBar.DisableCustomization = true;
            this.barStatusBar.OptionsBar.DrawDragBorder = false;
            this.barStatusBar.OptionsBar.DrawSizeGrip = true;
            this.barStatusBar.OptionsBar.UseWholeRow = true;
            this.barStatusBar.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(848, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 518);
            this.barDockControlBottom.Size = new System.Drawing.Size(848, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 496);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(848, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 496);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 22);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.splitContainerControl);
            this.splitContainerControl2.Panel1.Text = "Two Panel 1";
            this.splitContainerControl2.Panel2.Text = "Two Panel 2";
            this.splitContainerControl2.Size = new System.Drawing.Size(848, 496);
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            this.splitContainerControl2.SplitterMoved += new System.EventHandler(this.OnSplitContainerControl2SplitterMoved);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel2.Controls.Add(this.tbcMainTabs);
            this.splitContainerControl.Size = new System.Drawing.Size(100, 496);
            this.splitContainerControl.SplitterPosition = 205;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl";
            this.splitContainerControl.SplitterMoved += new System.EventHandler(this.OnSplitContainerControlSplitterMoved);
            // 
            // Shell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 541);
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Shell";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CYRETIX Sequoia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnShellFormClosing);
            this.Load += new System.EventHandler(this.OnShellLoad);
            ((System.ComponentModel.ISupportInitialize)(this.tbcMainTabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMainBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
