namespace CYRETIX.Sequoia.Server.Installer.Host
{
    partial class HostView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostView));
            this.pgbProgress = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixProgressBarControl();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.imlSmall = new System.Windows.Forms.ImageList(this.components);
            this.tabPages = new DevExpress.XtraTab.XtraTabControl();
            this.lblAbout = new System.Windows.Forms.Label();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.lblDoNotClose = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblCheckingProcess = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPages)).BeginInit();
            this.pnlWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgbProgress
            // 
            this.pgbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbProgress.Location = new System.Drawing.Point(633, 371);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Properties.PercentView = false;
            this.pgbProgress.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.pgbProgress.Properties.ShowTitle = true;
            this.pgbProgress.Size = new System.Drawing.Size(266, 18);
            this.pgbProgress.TabIndex = 0;
            this.pgbProgress.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnProgressBarDisplayCustomText);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.ExplorerBarShowGroupButtons = false;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.HideGroupCaptions = true;
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 140;
            this.navBarControl.OptionsNavPane.ShowExpandButton = false;
            this.navBarControl.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControl.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl.OptionsNavPane.ShowSplitter = false;
            this.navBarControl.Size = new System.Drawing.Size(200, 561);
            this.navBarControl.SmallImages = this.imlSmall;
            this.navBarControl.TabIndex = 2;
            this.navBarControl.Visible = false;
            this.navBarControl.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnNavBarControlLinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Installation Tasks";
            this.navBarGroup1.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // imlSmall
            // 
            this.imlSmall.Images.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 7), i => (System.Drawing.Image)new System.Drawing.Bitmap(16, 16)))); // the form's .resx (imlSmall.ImageStream) is not in the source: blank images stand in
            this.imlSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imlSmall.Images.SetKeyName(0, "Component.png");
            this.imlSmall.Images.SetKeyName(1, "MagicWand.png");
            this.imlSmall.Images.SetKeyName(2, "ServerExecute.png");
            this.imlSmall.Images.SetKeyName(3, "Database.png");
            this.imlSmall.Images.SetKeyName(4, "Relationship.png");
            this.imlSmall.Images.SetKeyName(5, "Harddrive.png");
            this.imlSmall.Images.SetKeyName(6, "printer.png");
            // 
            // tabPages
            // 
            this.tabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPages.Location = new System.Drawing.Point(206, 0);
            this.tabPages.Name = "tabPages";
            this.tabPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabPages.Size = new System.Drawing.Size(693, 554);
            this.tabPages.TabIndex = 3;
            this.tabPages.Visible = false;
            // 
            // lblAbout
            // 
            this.lblAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAbout.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.Location = new System.Drawing.Point(628, 324);
            this.lblAbout.Margin = new System.Windows.Forms.Padding(0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(295, 36);
            this.lblAbout.TabIndex = 4;
            this.lblAbout.Text = "Server Install / Upgrade";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlWarning
            // 
            this.pnlWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWarning.BackColor = System.Drawing.Color.Red;
            this.pnlWarning.Controls.Add(this.lblDoNotClose);
            this.pnlWarning.Controls.Add(this.lblWarning);
            this.pnlWarning.Location = new System.Drawing.Point(206, 0);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(693, 39);
            this.pnlWarning.TabIndex = 0;
            this.pnlWarning.Visible = false;
            // 
            // lblDoNotClose
            // 
            this.lblDoNotClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDoNotClose.AutoSize = true;
            this.lblDoNotClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoNotClose.ForeColor = System.Drawing.SystemColors.Control;
            this.lblDoNotClose.Location = new System.Drawing.Point(4, 18);
            this.lblDoNotClose.Name = "lblDoNotClose";
            this.lblDoNotClose.Size = new System.Drawing.Size(208, 15);
            this.lblDoNotClose.TabIndex = 1;
            this.lblDoNotClose.Text = "Please do not close this dialog.";
            this.lblDoNotClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.SystemColors.Control;
            this.lblWarning.Location = new System.Drawing.Point(3, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(476, 15);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Installation/Upgrade of Sequoia is in progress.  This may take some time.";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCheckingProcess
            // 
            this.lblCheckingProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckingProcess.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckingProcess.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblCheckingProcess.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblCheckingProcess.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCheckingProcess.Location = new System.Drawing.Point(633, 396);
            this.lblCheckingProcess.Name = "lblCheckingProcess";
            this.lblCheckingProcess.Size = new System.Drawing.Size(266, 0);
            this.lblCheckingProcess.TabIndex = 5;
            // 
            // HostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; // was Font: Mono measures the form's font larger than 6x13 and scaled the tasks past the window's edges (their Start / Re-Run buttons cut off)
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(905, 562);
            this.Controls.Add(this.tabPages);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.pgbProgress);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.lblCheckingProcess);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "HostView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CYRETIX Sequoia Server v{0} Install / Upgrade";
            ((System.ComponentModel.ISupportInitialize)(this.pgbProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPages)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            this.pnlWarning.PerformLayout();
            this.ResumeLayout(false);
        }

        private CYRETIX.Sequoia.Server.Installer.Controls.CyretixProgressBarControl pgbProgress;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraTab.XtraTabControl tabPages;
        private System.Windows.Forms.ImageList imlSmall;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblDoNotClose;
        private DevExpress.XtraEditors.LabelControl lblCheckingProcess;
    }
}
