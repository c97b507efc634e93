namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    partial class AirImportRemovalSummaryView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.dblDestination = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblRemovalType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblCustomsActionCode = new DevExpress.XtraEditors.LabelControl();
            this.dblCustomsAction = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblEntryNumber = new DevExpress.XtraEditors.LabelControl();
            this.dblEntry = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDateTime = new DevExpress.XtraEditors.LabelControl();
            this.dblDateTime = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveTask = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cbmRemoval = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblRemovalType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmRemoval)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(540, 24);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlCompletedTaskImageList.ImageSize = new System.Drawing.Size(47, 43);
            this.imlCompletedTaskImageList.ImageStream = null;
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 4;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeclarationSummary.Controls.Add(this.lblDestination, 2, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblDestination, 3, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblRemovalType, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblCustomsActionCode, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblCustomsAction, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblEntryNumber, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblEntry, 1, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblDateTime, 2, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblDateTime, 3, 2);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 3;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(530, 68);
            this.tlpDeclarationSummary.TabIndex = 3;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Appearance.Options.UseForeColor = true;
            this.lblDestination.Location = new System.Drawing.Point(295, 31);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(58, 13);
            this.lblDestination.TabIndex = 46;
            this.lblDestination.Text = "Destination:";
            this.lblDestination.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            // 
            // dblDestination
            // 
            this.dblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDestination.Location = new System.Drawing.Point(356, 29);
            this.dblDestination.Margin = new System.Windows.Forms.Padding(0);
            this.dblDestination.Name = "dblDestination";
            this.dblDestination.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDestination.Properties.Appearance.Options.UseBackColor = true;
            this.dblDestination.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDestination.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDestination.Properties.ReadOnly = true;
            this.dblDestination.Size = new System.Drawing.Size(174, 18);
            this.dblDestination.TabIndex = 50;
            this.dblDestination.TabStop = false;
            this.dblDestination.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblRemovalType
            // 
            this.dblRemovalType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblRemovalType, 3);
            this.dblRemovalType.Location = new System.Drawing.Point(0, 0);
            this.dblRemovalType.Margin = new System.Windows.Forms.Padding(0);
            this.dblRemovalType.Name = "dblRemovalType";
            this.dblRemovalType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblRemovalType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblRemovalType.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblRemovalType.Properties.Appearance.Options.UseBackColor = true;
            this.dblRemovalType.Properties.Appearance.Options.UseFont = true;
            this.dblRemovalType.Properties.Appearance.Options.UseForeColor = true;
            this.dblRemovalType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblRemovalType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblRemovalType.Properties.ReadOnly = true;
            this.dblRemovalType.Size = new System.Drawing.Size(356, 28);
            this.dblRemovalType.TabIndex = 45;
            this.dblRemovalType.TabStop = false;
            this.dblRemovalType.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblCustomsActionCode
            // 
            this.lblCustomsActionCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsActionCode.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomsActionCode.Appearance.Options.UseForeColor = true;
            this.lblCustomsActionCode.Location = new System.Drawing.Point(6, 31);
            this.lblCustomsActionCode.Name = "lblCustomsActionCode";
            this.lblCustomsActionCode.Size = new System.Drawing.Size(106, 13);
            this.lblCustomsActionCode.TabIndex = 47;
            this.lblCustomsActionCode.Text = "Customs Action Code:";
            this.lblCustomsActionCode.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            // 
            // dblCustomsAction
            // 
            this.dblCustomsAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblCustomsAction.Location = new System.Drawing.Point(115, 29);
            this.dblCustomsAction.Margin = new System.Windows.Forms.Padding(0);
            this.dblCustomsAction.Name = "dblCustomsAction";
            this.dblCustomsAction.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblCustomsAction.Properties.Appearance.Options.UseBackColor = true;
            this.dblCustomsAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCustomsAction.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCustomsAction.Properties.ReadOnly = true;
            this.dblCustomsAction.Size = new System.Drawing.Size(173, 18);
            this.dblCustomsAction.TabIndex = 51;
            this.dblCustomsAction.TabStop = false;
            this.dblCustomsAction.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEntryNumber.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblEntryNumber.Appearance.Options.UseForeColor = true;
            this.lblEntryNumber.Location = new System.Drawing.Point(42, 51);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Size = new System.Drawing.Size(70, 13);
            this.lblEntryNumber.TabIndex = 48;
            this.lblEntryNumber.Text = "Entry Number:";
            this.lblEntryNumber.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            // 
            // dblEntry
            // 
            this.dblEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblEntry.Location = new System.Drawing.Point(115, 49);
            this.dblEntry.Margin = new System.Windows.Forms.Padding(0);
            this.dblEntry.Name = "dblEntry";
            this.dblEntry.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblEntry.Properties.Appearance.Options.UseBackColor = true;
            this.dblEntry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblEntry.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblEntry.Properties.ReadOnly = true;
            this.dblEntry.Size = new System.Drawing.Size(173, 18);
            this.dblEntry.TabIndex = 52;
            this.dblEntry.TabStop = false;
            this.dblEntry.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblDateTime
            // 
            this.lblDateTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDateTime.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDateTime.Appearance.Options.UseForeColor = true;
            this.lblDateTime.Location = new System.Drawing.Point(300, 51);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(53, 13);
            this.lblDateTime.TabIndex = 53;
            this.lblDateTime.Text = "Date/Time:";
            this.lblDateTime.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            // 
            // dblDateTime
            // 
            this.dblDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDateTime.Location = new System.Drawing.Point(356, 49);
            this.dblDateTime.Margin = new System.Windows.Forms.Padding(0);
            this.dblDateTime.Name = "dblDateTime";
            this.dblDateTime.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDateTime.Properties.Appearance.Options.UseBackColor = true;
            this.dblDateTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDateTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDateTime.Properties.ReadOnly = true;
            this.dblDateTime.Size = new System.Drawing.Size(174, 18);
            this.dblDateTime.TabIndex = 54;
            this.dblDateTime.TabStop = false;
            this.dblDateTime.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveLink,
            this.btnOpenDeclaration,
            this.btnDelete,
            this.btnRemoveTask});
            this.bmrContextMenu.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(595, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 101);
            this.barDockControlBottom.Size = new System.Drawing.Size(595, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 101);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(595, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 101);
            // 
            // btnRemoveLink
            // 
            this.btnRemoveLink.Caption = "Remove Link to Job";
            this.btnRemoveLink.Id = 0;
            this.btnRemoveLink.Name = "btnRemoveLink";
            // 
            // btnOpenDeclaration
            // 
            this.btnOpenDeclaration.Caption = "Open Declaration";
            this.btnOpenDeclaration.Id = 1;
            this.btnOpenDeclaration.Name = "btnOpenDeclaration";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnRemoveTask
            // 
            this.btnRemoveTask.Caption = "Remove Link";
            this.btnRemoveTask.Id = 3;
            this.btnRemoveTask.Name = "btnRemoveTask";
            this.btnRemoveTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveTaskItemClick);
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveTask)});
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // cbmRemoval
            // 
            this.cbmRemoval.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            // 
            // AirImportRemovalSummaryView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "AirImportRemovalSummaryView";
            this.bmrContextMenu.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(595, 101);
            this.CloseButtonClicked += new System.EventHandler(this.AirImportRemovalSummaryViewCloseButtonClicked);
            this.DoubleClick += new System.EventHandler(this.AirImportRemovalSummaryViewDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblRemovalType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmRemoval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblEntryNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDestination;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblEntry;
        private DevExpress.XtraEditors.LabelControl lblCustomsActionCode;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCustomsAction;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblRemovalType;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnRemoveLink;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnRemoveTask;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraEditors.LabelControl lblDateTime;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDateTime;
        private FensaFen.UI.WinForms.ControlBindingManager cbmRemoval;
    }
}
