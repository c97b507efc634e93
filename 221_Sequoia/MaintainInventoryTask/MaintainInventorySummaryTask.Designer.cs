namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    partial class MaintainInventorySummaryTask
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintainInventorySummaryTask));
			FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
			FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
			FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
			FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Read);
			FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Read);
			this.tlpInventorySummary = new System.Windows.Forms.TableLayoutPanel();
			this.dblNpr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.dblNpx = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.lblConsignmentInformation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
			this.lblNpx = new DevExpress.XtraEditors.LabelControl();
			this.lblNpr = new DevExpress.XtraEditors.LabelControl();
			this.lblCustomsStatus = new DevExpress.XtraEditors.LabelControl();
			this.dblCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.lblInventoryStatus = new DevExpress.XtraEditors.LabelControl();
			this.dblInventoryStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.lblStatus1 = new DevExpress.XtraEditors.LabelControl();
			this.dblStatus1 = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
			this.cbmAgentInventory = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.bmrContext = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenInventory = new DevExpress.XtraBars.BarButtonItem();
			this.pumInventory = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
			this.tlpInventorySummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dblNpr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblNpx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblInventoryStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dblStatus1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmAgentInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmrContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumInventory)).BeginInit();
			this.SuspendLayout();
			// 
			// pbTaskComplete
			// 
			this.pbTaskComplete.Location = new System.Drawing.Point(693, 27);
			this.pbTaskComplete.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// imlCompletedTaskImageList
			// 
			this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
			this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
			this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
			// 
			// tlpInventorySummary
			// 
			this.tlpInventorySummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpInventorySummary.ColumnCount = 6;
			this.tlpInventorySummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tlpInventorySummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.72562F));
			this.tlpInventorySummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tlpInventorySummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29485F));
			this.tlpInventorySummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpInventorySummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.97953F));
			this.tlpInventorySummary.Controls.Add(this.dblNpr, 3, 2);
			this.tlpInventorySummary.Controls.Add(this.dblNpx, 3, 1);
			this.tlpInventorySummary.Controls.Add(this.lblConsignmentInformation, 0, 0);
			this.tlpInventorySummary.Controls.Add(this.lblNpx, 2, 1);
			this.tlpInventorySummary.Controls.Add(this.lblNpr, 2, 2);
			this.tlpInventorySummary.Controls.Add(this.lblCustomsStatus, 0, 1);
			this.tlpInventorySummary.Controls.Add(this.dblCustomsStatus, 1, 1);
			this.tlpInventorySummary.Controls.Add(this.lblInventoryStatus, 0, 2);
			this.tlpInventorySummary.Controls.Add(this.dblInventoryStatus, 1, 2);
			this.tlpInventorySummary.Controls.Add(this.lblStatus1, 4, 1);
			this.tlpInventorySummary.Controls.Add(this.dblStatus1, 5, 1);
			this.tlpInventorySummary.Location = new System.Drawing.Point(4, 25);
			this.tlpInventorySummary.Name = "tlpInventorySummary";
			this.tlpInventorySummary.RowCount = 3;
			this.tlpInventorySummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpInventorySummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpInventorySummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpInventorySummary.Size = new System.Drawing.Size(683, 66);
			this.tlpInventorySummary.TabIndex = 2;
			this.tlpInventorySummary.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// dblNpr
			// 
			this.dblNpr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dblNpr.Location = new System.Drawing.Point(441, 47);
			this.dblNpr.Margin = new System.Windows.Forms.Padding(0);
			this.dblNpr.Name = "dblNpr";
			this.dblNpr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblNpr.Properties.Appearance.Options.UseBackColor = true;
			this.dblNpr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblNpr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblNpr.Size = new System.Drawing.Size(59, 18);
			this.dblNpr.TabIndex = 34;
			this.dblNpr.TabStop = false;
			this.dblNpr.DoubleClick += new System.EventHandler(this.OnDataBoundLabelDoubleClick);
			// 
			// dblNpx
			// 
			this.dblNpx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dblNpx.Location = new System.Drawing.Point(441, 27);
			this.dblNpx.Margin = new System.Windows.Forms.Padding(0);
			this.dblNpx.Name = "dblNpx";
			this.dblNpx.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblNpx.Properties.Appearance.Options.UseBackColor = true;
			this.dblNpx.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblNpx.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblNpx.Size = new System.Drawing.Size(59, 18);
			this.dblNpx.TabIndex = 32;
			this.dblNpx.TabStop = false;
			this.dblNpx.DoubleClick += new System.EventHandler(this.OnDataBoundLabelDoubleClick);
			// 
			// lblConsignmentInformation
			// 
			this.lblConsignmentInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.lblConsignmentInformation.AutoSize = true;
			this.lblConsignmentInformation.BackColor = System.Drawing.Color.Transparent;
			this.tlpInventorySummary.SetColumnSpan(this.lblConsignmentInformation, 4);
			this.lblConsignmentInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConsignmentInformation.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lblConsignmentInformation.Location = new System.Drawing.Point(3, 1);
			this.lblConsignmentInformation.Name = "lblConsignmentInformation";
			this.lblConsignmentInformation.Size = new System.Drawing.Size(323, 24);
			this.lblConsignmentInformation.TabIndex = 18;
			this.lblConsignmentInformation.Text = "ASX LHR 125-12345678-00000001/01";
			this.lblConsignmentInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblConsignmentInformation.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// lblNpx
			// 
			this.lblNpx.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblNpx.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblNpx.Appearance.Options.UseForeColor = true;
			this.lblNpx.Location = new System.Drawing.Point(326, 29);
			this.lblNpx.Name = "lblNpx";
			this.lblNpx.Size = new System.Drawing.Size(112, 13);
			this.lblNpx.TabIndex = 25;
			this.lblNpx.Text = "Pieces Expected (NPX):";
			this.lblNpx.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// lblNpr
			// 
			this.lblNpr.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblNpr.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblNpr.Appearance.Options.UseForeColor = true;
			this.lblNpr.Location = new System.Drawing.Point(329, 49);
			this.lblNpr.Name = "lblNpr";
			this.lblNpr.Size = new System.Drawing.Size(109, 13);
			this.lblNpr.TabIndex = 26;
			this.lblNpr.Text = "Pieces received (NPR):";
			this.lblNpr.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// lblCustomsStatus
			// 
			this.lblCustomsStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCustomsStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblCustomsStatus.Appearance.Options.UseForeColor = true;
			this.lblCustomsStatus.Location = new System.Drawing.Point(18, 29);
			this.lblCustomsStatus.Name = "lblCustomsStatus";
			this.lblCustomsStatus.Size = new System.Drawing.Size(79, 13);
			this.lblCustomsStatus.TabIndex = 24;
			this.lblCustomsStatus.Text = "Customs Status:";
			this.lblCustomsStatus.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// dblCustomsStatus
			// 
			this.dblCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dblCustomsStatus.Location = new System.Drawing.Point(100, 27);
			this.dblCustomsStatus.Margin = new System.Windows.Forms.Padding(0);
			this.dblCustomsStatus.Name = "dblCustomsStatus";
			this.dblCustomsStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
			this.dblCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblCustomsStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblCustomsStatus.Size = new System.Drawing.Size(221, 18);
			this.dblCustomsStatus.TabIndex = 41;
			this.dblCustomsStatus.TabStop = false;
			this.dblCustomsStatus.DoubleClick += new System.EventHandler(this.OnDataBoundLabelDoubleClick);
			// 
			// lblInventoryStatus
			// 
			this.lblInventoryStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblInventoryStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblInventoryStatus.Appearance.Options.UseForeColor = true;
			this.lblInventoryStatus.Location = new System.Drawing.Point(16, 49);
			this.lblInventoryStatus.Name = "lblInventoryStatus";
			this.lblInventoryStatus.Size = new System.Drawing.Size(81, 13);
			this.lblInventoryStatus.TabIndex = 30;
			this.lblInventoryStatus.Text = "Inventory State:";
			this.lblInventoryStatus.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// dblInventoryStatus
			// 
			this.dblInventoryStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dblInventoryStatus.Location = new System.Drawing.Point(100, 47);
			this.dblInventoryStatus.Margin = new System.Windows.Forms.Padding(0);
			this.dblInventoryStatus.Name = "dblInventoryStatus";
			this.dblInventoryStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblInventoryStatus.Properties.Appearance.Options.UseBackColor = true;
			this.dblInventoryStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblInventoryStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblInventoryStatus.Size = new System.Drawing.Size(221, 18);
			this.dblInventoryStatus.TabIndex = 42;
			this.dblInventoryStatus.TabStop = false;
			this.dblInventoryStatus.DoubleClick += new System.EventHandler(this.OnDataBoundLabelDoubleClick);
			// 
			// lblStatus1
			// 
			this.lblStatus1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStatus1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblStatus1.Appearance.Options.UseForeColor = true;
			this.lblStatus1.Location = new System.Drawing.Point(503, 29);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(44, 13);
			this.lblStatus1.TabIndex = 28;
			this.lblStatus1.Text = "Status 1:";
			this.lblStatus1.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			// 
			// dblStatus1
			// 
			this.dblStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dblStatus1.Location = new System.Drawing.Point(550, 27);
			this.dblStatus1.Margin = new System.Windows.Forms.Padding(0);
			this.dblStatus1.Name = "dblStatus1";
			this.dblStatus1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.dblStatus1.Properties.Appearance.Options.UseBackColor = true;
			this.dblStatus1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dblStatus1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dblStatus1.Size = new System.Drawing.Size(133, 18);
			this.dblStatus1.TabIndex = 38;
			this.dblStatus1.TabStop = false;
			this.dblStatus1.DoubleClick += new System.EventHandler(this.OnDataBoundLabelDoubleClick);
			// 
			// cbmAgentInventory
			// 
			this.cbmAgentInventory.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory);
			defaultConverter2.Editability = FensaFen.UI.Editability.Read;
			defaultConverter3.Editability = FensaFen.UI.Editability.Read;
			defaultConverter4.Editability = FensaFen.UI.Editability.Read;
			dateConverter1.Editability = FensaFen.UI.Editability.Read;
			dateConverter1.FormatString = "g";
			defaultConverter7.Editability = FensaFen.UI.Editability.Read;
			this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblCustomsStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "CustomsStatus", defaultConverter2));
			this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblNpx, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "PiecesExpected", defaultConverter3));
			this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblNpr, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "PiecesRecieved", defaultConverter4));
			this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblStatus1, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "Status1Set", dateConverter1));
			this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblInventoryStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "InventoryStatus", defaultConverter7));
			// 
			// bmrContext
			// 
			this.bmrContext.DockControls.Add(this.barDockControlTop);
			this.bmrContext.DockControls.Add(this.barDockControlBottom);
			this.bmrContext.DockControls.Add(this.barDockControlLeft);
			this.bmrContext.DockControls.Add(this.barDockControlRight);
			this.bmrContext.Form = this;
			this.bmrContext.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveLink,
            this.btnOpenInventory});
			this.bmrContext.MaxItemId = 2;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(748, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 93);
			this.barDockControlBottom.Size = new System.Drawing.Size(748, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 93);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(748, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 93);
			// 
			// btnRemoveLink
			// 
			this.btnRemoveLink.Caption = "Remove Link to Job";
			this.btnRemoveLink.Id = 0;
			this.btnRemoveLink.Name = "btnRemoveLink";
			// 
			// btnOpenInventory
			// 
			this.btnOpenInventory.Caption = "Open...";
			this.btnOpenInventory.Id = 1;
			this.btnOpenInventory.Name = "btnOpenInventory";
			// 
			// pumInventory
			// 
			this.pumInventory.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenInventory)});
			this.pumInventory.Manager = this.bmrContext;
			this.pumInventory.Name = "pumInventory";
			// 
			// MaintainInventorySummaryTask
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.tlpInventorySummary);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "MaintainInventorySummaryTask";
			this.bmrContext.SetPopupContextMenu(this, this.pumInventory);
			this.Size = new System.Drawing.Size(748, 93);
			this.Title = "";
			this.CloseButtonClicked += new System.EventHandler(this.MaintainInventorySummaryTaskViewCloseButtonClicked);
			this.DoubleClick += new System.EventHandler(this.OnMaintainInventorySummaryTaskDoubleClick);
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.tlpInventorySummary, 0);
			this.Controls.SetChildIndex(this.pbTaskComplete, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
			this.tlpInventorySummary.ResumeLayout(false);
			this.tlpInventorySummary.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dblNpr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblNpx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblInventoryStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dblStatus1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmAgentInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmrContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumInventory)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpInventorySummary;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblConsignmentInformation;
		private Sequoia.Controls.WinForms.DataBoundLabel dblInventoryStatus;
		private Sequoia.Controls.WinForms.DataBoundLabel dblCustomsStatus;
		private Sequoia.Controls.WinForms.DataBoundLabel dblStatus1;
		private Sequoia.Controls.WinForms.DataBoundLabel dblNpr;
		private Sequoia.Controls.WinForms.DataBoundLabel dblNpx;
		private DevExpress.XtraEditors.LabelControl lblCustomsStatus;
		private DevExpress.XtraEditors.LabelControl lblNpx;
		private DevExpress.XtraEditors.LabelControl lblNpr;
		private DevExpress.XtraEditors.LabelControl lblStatus1;
		private DevExpress.XtraEditors.LabelControl lblInventoryStatus;
		private FensaFen.UI.WinForms.ControlBindingManager cbmAgentInventory;
		private DevExpress.XtraBars.BarManager bmrContext;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu pumInventory;
		private DevExpress.XtraBars.BarButtonItem btnRemoveLink;
		private DevExpress.XtraBars.BarButtonItem btnOpenInventory;
    }
}
