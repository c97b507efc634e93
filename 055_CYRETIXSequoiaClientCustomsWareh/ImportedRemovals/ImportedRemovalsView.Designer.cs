namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
  partial class ImportedRemovalsView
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
      this.barTitleBar = new DevExpress.XtraBars.Bar();
      this.btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
      this.btnDeleteFile = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.pnlHeader = new System.Windows.Forms.Panel();
      this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
      this.lblReference = new DevExpress.XtraEditors.LabelControl();
      this.dblReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblDepositor = new DevExpress.XtraEditors.LabelControl();
      this.dblDepositor = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblFilename = new DevExpress.XtraEditors.LabelControl();
      this.dblFilename = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblCreated = new DevExpress.XtraEditors.LabelControl();
      this.dblCreatedOn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblBy = new DevExpress.XtraEditors.LabelControl();
      this.dblCreatedBy = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.gridRemovalItems = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colItemNumber = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColValidationState = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.gridColHoldState = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repProdCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColSerialNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repInvoiceNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColRemovalDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repRemovalDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
      this.gridColCpc = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repCpc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColDestinationCountry = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repDestCtry = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColOwnerCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repOwnerCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColSaleCurr = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSaleCurr = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColSaleInWarehouseValue = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSaleInWhseValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColState = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColProcessingErrors = new DevExpress.XtraGrid.Columns.GridColumn();
      this.bmGrid = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
      this.btnDeleteRestoreItem = new DevExpress.XtraBars.BarButtonItem();
      this.btnHoldReleaseHold = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
      this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
      this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
      this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.popGridMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.popupNotificationManager = new CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager();
      this.pnlGridPanel = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
      this.pnlHeader.SuspendLayout();
      this.tlpReferences.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblDepositor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblFilename.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblCreatedOn.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblCreatedBy.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridRemovalItems)).BeginInit();
      this.gridRemovalItems.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repProdCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repInvoiceNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRemovalDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRemovalDate.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repCpc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repQuantity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDestCtry)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repOwnerCustomer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSaleCurr)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSaleInWhseValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popGridMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlGridPanel)).BeginInit();
      this.pnlGridPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // standaloneBarDockControl1
      // 
      this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.standaloneBarDockControl1.CausesValidation = false;
      this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
      this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
      this.standaloneBarDockControl1.Size = new System.Drawing.Size(1278, 25);
      this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
      // 
      // bmMain
      // 
      this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTitleBar});
      this.bmMain.DockControls.Add(this.barDockControlTop);
      this.bmMain.DockControls.Add(this.barDockControlBottom);
      this.bmMain.DockControls.Add(this.barDockControlLeft);
      this.bmMain.DockControls.Add(this.barDockControlRight);
      this.bmMain.DockControls.Add(this.standaloneBarDockControl1);
      this.bmMain.DockControls.Add(this.standaloneBarDockControl2);
      this.bmMain.Form = this;
      this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSaveAndClose,
            this.btnDeleteFile});
      this.bmMain.MaxItemId = 2;
      // 
      // barTitleBar
      // 
      this.barTitleBar.BarName = "Tools";
      this.barTitleBar.DockCol = 0;
      this.barTitleBar.DockRow = 0;
      this.barTitleBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.barTitleBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteFile)});
      this.barTitleBar.OptionsBar.AllowQuickCustomization = false;
      this.barTitleBar.OptionsBar.DrawDragBorder = false;
      this.barTitleBar.OptionsBar.UseWholeRow = true;
      this.barTitleBar.StandaloneBarDockControl = this.standaloneBarDockControl1;
      this.barTitleBar.Text = "Tools";
      // 
      // btnSaveAndClose
      // 
      this.btnSaveAndClose.Caption = "&Save && Close";
      this.btnSaveAndClose.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.disk;
      this.btnSaveAndClose.Id = 0;
      this.btnSaveAndClose.Name = "btnSaveAndClose";
      this.btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // btnDeleteFile
      // 
      this.btnDeleteFile.Caption = "Delete File";
      this.btnDeleteFile.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.Delete;
      this.btnDeleteFile.Id = 1;
      this.btnDeleteFile.Name = "btnDeleteFile";
      this.btnDeleteFile.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(1278, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 519);
      this.barDockControlBottom.Size = new System.Drawing.Size(1278, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 519);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(1278, 0);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 519);
      // 
      // standaloneBarDockControl2
      // 
      this.standaloneBarDockControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.standaloneBarDockControl2.CausesValidation = false;
      this.standaloneBarDockControl2.Location = new System.Drawing.Point(2, 2);
      this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
      this.standaloneBarDockControl2.Size = new System.Drawing.Size(1258, 25);
      this.standaloneBarDockControl2.Text = "standaloneBarDockControl1";
      // 
      // pnlHeader
      // 
      this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlHeader.BackColor = System.Drawing.Color.White;
      this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlHeader.Controls.Add(this.tlpReferences);
      this.pnlHeader.Location = new System.Drawing.Point(8, 36);
      this.pnlHeader.Name = "pnlHeader";
      this.pnlHeader.Size = new System.Drawing.Size(1262, 70);
      this.pnlHeader.TabIndex = 30;
      // 
      // tlpReferences
      // 
      this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpReferences.ColumnCount = 6;
      this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
      this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 183F));
      this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
      this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
      this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpReferences.Controls.Add(this.lblReference, 0, 0);
      this.tlpReferences.Controls.Add(this.dblReference, 1, 0);
      this.tlpReferences.Controls.Add(this.lblDepositor, 2, 0);
      this.tlpReferences.Controls.Add(this.dblDepositor, 3, 0);
      this.tlpReferences.Controls.Add(this.lblFilename, 0, 1);
      this.tlpReferences.Controls.Add(this.dblFilename, 1, 1);
      this.tlpReferences.Controls.Add(this.lblCreated, 2, 1);
      this.tlpReferences.Controls.Add(this.dblCreatedOn, 3, 1);
      this.tlpReferences.Controls.Add(this.lblBy, 4, 1);
      this.tlpReferences.Controls.Add(this.dblCreatedBy, 5, 1);
      this.tlpReferences.Location = new System.Drawing.Point(8, 8);
      this.tlpReferences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.tlpReferences.Name = "tlpReferences";
      this.tlpReferences.RowCount = 3;
      this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
      this.tlpReferences.Size = new System.Drawing.Size(1249, 57);
      this.tlpReferences.TabIndex = 0;
      // 
      // lblReference
      // 
      this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblReference.Location = new System.Drawing.Point(14, 7);
      this.lblReference.Name = "lblReference";
      this.lblReference.Size = new System.Drawing.Size(54, 13);
      this.lblReference.TabIndex = 0;
      this.lblReference.Text = "Reference:";
      // 
      // dblReference
      // 
      this.dblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.dblReference.EditValue = "";
      this.dblReference.Location = new System.Drawing.Point(71, 0);
      this.dblReference.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.dblReference.Name = "dblReference";
      this.dblReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dblReference.Properties.Appearance.Options.UseBackColor = true;
      this.dblReference.Properties.Appearance.Options.UseFont = true;
      this.dblReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblReference.Properties.ReadOnly = true;
      this.dblReference.Size = new System.Drawing.Size(183, 24);
      this.dblReference.TabIndex = 1;
      this.dblReference.TabStop = false;
      // 
      // lblDepositor
      // 
      this.lblDepositor.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblDepositor.Location = new System.Drawing.Point(262, 7);
      this.lblDepositor.Name = "lblDepositor";
      this.lblDepositor.Size = new System.Drawing.Size(50, 13);
      this.lblDepositor.TabIndex = 2;
      this.lblDepositor.Text = "Depositor:";
      // 
      // dblDepositor
      // 
      this.dblDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpReferences.SetColumnSpan(this.dblDepositor, 3);
      this.dblDepositor.EditValue = "";
      this.dblDepositor.Location = new System.Drawing.Point(315, 0);
      this.dblDepositor.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.dblDepositor.Name = "dblDepositor";
      this.dblDepositor.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblDepositor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dblDepositor.Properties.Appearance.Options.UseBackColor = true;
      this.dblDepositor.Properties.Appearance.Options.UseFont = true;
      this.dblDepositor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblDepositor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblDepositor.Properties.ReadOnly = true;
      this.dblDepositor.Size = new System.Drawing.Size(934, 24);
      this.dblDepositor.TabIndex = 3;
      this.dblDepositor.TabStop = false;
      // 
      // lblFilename
      // 
      this.lblFilename.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblFilename.Location = new System.Drawing.Point(18, 34);
      this.lblFilename.Name = "lblFilename";
      this.lblFilename.Size = new System.Drawing.Size(50, 13);
      this.lblFilename.TabIndex = 4;
      this.lblFilename.Text = "File Name:";
      // 
      // dblFilename
      // 
      this.dblFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.dblFilename.EditValue = "";
      this.dblFilename.Location = new System.Drawing.Point(71, 27);
      this.dblFilename.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.dblFilename.Name = "dblFilename";
      this.dblFilename.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblFilename.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dblFilename.Properties.Appearance.Options.UseBackColor = true;
      this.dblFilename.Properties.Appearance.Options.UseFont = true;
      this.dblFilename.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblFilename.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblFilename.Properties.ReadOnly = true;
      this.dblFilename.Size = new System.Drawing.Size(183, 24);
      this.dblFilename.TabIndex = 6;
      this.dblFilename.TabStop = false;
      // 
      // lblCreated
      // 
      this.lblCreated.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblCreated.Location = new System.Drawing.Point(269, 34);
      this.lblCreated.Name = "lblCreated";
      this.lblCreated.Size = new System.Drawing.Size(43, 13);
      this.lblCreated.TabIndex = 5;
      this.lblCreated.Text = "Created:";
      // 
      // dblCreatedOn
      // 
      this.dblCreatedOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.dblCreatedOn.EditValue = "";
      this.dblCreatedOn.Location = new System.Drawing.Point(315, 27);
      this.dblCreatedOn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.dblCreatedOn.Name = "dblCreatedOn";
      this.dblCreatedOn.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblCreatedOn.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dblCreatedOn.Properties.Appearance.Options.UseBackColor = true;
      this.dblCreatedOn.Properties.Appearance.Options.UseFont = true;
      this.dblCreatedOn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblCreatedOn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblCreatedOn.Properties.ReadOnly = true;
      this.dblCreatedOn.Size = new System.Drawing.Size(200, 24);
      this.dblCreatedOn.TabIndex = 7;
      this.dblCreatedOn.TabStop = false;
      // 
      // lblBy
      // 
      this.lblBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblBy.Location = new System.Drawing.Point(523, 34);
      this.lblBy.Name = "lblBy";
      this.lblBy.Size = new System.Drawing.Size(16, 13);
      this.lblBy.TabIndex = 8;
      this.lblBy.Text = "By:";
      // 
      // dblCreatedBy
      // 
      this.dblCreatedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.dblCreatedBy.EditValue = "";
      this.dblCreatedBy.Location = new System.Drawing.Point(542, 27);
      this.dblCreatedBy.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
      this.dblCreatedBy.Name = "dblCreatedBy";
      this.dblCreatedBy.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblCreatedBy.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dblCreatedBy.Properties.Appearance.Options.UseBackColor = true;
      this.dblCreatedBy.Properties.Appearance.Options.UseFont = true;
      this.dblCreatedBy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblCreatedBy.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblCreatedBy.Properties.ReadOnly = true;
      this.dblCreatedBy.Size = new System.Drawing.Size(707, 24);
      this.dblCreatedBy.TabIndex = 9;
      this.dblCreatedBy.TabStop = false;
      // 
      // gridRemovalItems
      // 
      this.gridRemovalItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridRemovalItems.Location = new System.Drawing.Point(2, 27);
      this.gridRemovalItems.MainView = this.gridView1;
      this.gridRemovalItems.MenuManager = this.bmGrid;
      this.gridRemovalItems.Name = "gridRemovalItems";
      this.gridRemovalItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repProdCode,
            this.repSerialNumber,
            this.repInvoiceNumber,
            this.repRemovalDate,
            this.repCpc,
            this.repQuantity,
            this.repDestCtry,
            this.repOwnerCustomer,
            this.repSaleCurr,
            this.repSaleInWhseValue});
      this.gridRemovalItems.Size = new System.Drawing.Size(1258, 368);
      this.gridRemovalItems.TabIndex = 31;
      this.gridRemovalItems.ToolTipController = this.toolTipController;
      this.gridRemovalItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
      // 
      // gridView1
      // 
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemNumber,
            this.gridColValidationState,
            this.gridColHoldState,
            this.gridColProductCode,
            this.gridColSerialNo,
            this.gridColInvoiceNo,
            this.gridColRemovalDate,
            this.gridColCpc,
            this.gridColQuantity,
            this.gridColDestinationCountry,
            this.gridColOwnerCustomer,
            this.gridColSaleCurr,
            this.gridColSaleInWarehouseValue,
            this.gridColState,
            this.gridColProcessingErrors});
      this.gridView1.GridControl = this.gridRemovalItems;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsCustomization.AllowColumnMoving = false;
      this.gridView1.OptionsCustomization.AllowFilter = false;
      this.gridView1.OptionsCustomization.AllowGroup = false;
      this.gridView1.OptionsMenu.EnableColumnMenu = false;
      this.gridView1.OptionsMenu.EnableFooterMenu = false;
      this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.OptionsView.ShowIndicator = false;
      this.gridView1.ShownEditor += new System.EventHandler(this.OnShownEditor);
      // 
      // colItemNumber
      // 
      this.colItemNumber.AppearanceCell.Options.UseTextOptions = true;
      this.colItemNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colItemNumber.Caption = "Item";
      this.colItemNumber.FieldName = "ItemNumber";
      this.colItemNumber.Name = "colItemNumber";
      this.colItemNumber.OptionsColumn.AllowEdit = false;
      this.colItemNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colItemNumber.OptionsColumn.AllowShowHide = false;
      this.colItemNumber.OptionsColumn.AllowSize = false;
      this.colItemNumber.OptionsColumn.FixedWidth = true;
      this.colItemNumber.Visible = true;
      this.colItemNumber.VisibleIndex = 0;
      this.colItemNumber.Width = 33;
      // 
      // gridColValidationState
      // 
      this.gridColValidationState.Caption = " ";
      this.gridColValidationState.ColumnEdit = this.repositoryItemPictureEdit1;
      this.gridColValidationState.FieldName = "StateImage";
      this.gridColValidationState.Name = "gridColValidationState";
      this.gridColValidationState.OptionsColumn.AllowEdit = false;
      this.gridColValidationState.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColValidationState.OptionsColumn.AllowShowHide = false;
      this.gridColValidationState.OptionsColumn.AllowSize = false;
      this.gridColValidationState.OptionsColumn.FixedWidth = true;
      this.gridColValidationState.OptionsColumn.ReadOnly = true;
      this.gridColValidationState.Visible = true;
      this.gridColValidationState.VisibleIndex = 1;
      this.gridColValidationState.Width = 20;
      // 
      // repositoryItemPictureEdit1
      // 
      this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
      // 
      // gridColHoldState
      // 
      this.gridColHoldState.Caption = " ";
      this.gridColHoldState.ColumnEdit = this.repositoryItemPictureEdit1;
      this.gridColHoldState.FieldName = "HoldStateImage";
      this.gridColHoldState.Name = "gridColHoldState";
      this.gridColHoldState.OptionsColumn.AllowEdit = false;
      this.gridColHoldState.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColHoldState.OptionsColumn.AllowShowHide = false;
      this.gridColHoldState.OptionsColumn.AllowSize = false;
      this.gridColHoldState.OptionsColumn.FixedWidth = true;
      this.gridColHoldState.OptionsColumn.ReadOnly = true;
      this.gridColHoldState.Visible = true;
      this.gridColHoldState.VisibleIndex = 2;
      this.gridColHoldState.Width = 20;
      // 
      // gridColProductCode
      // 
      this.gridColProductCode.Caption = "Product Code";
      this.gridColProductCode.ColumnEdit = this.repProdCode;
      this.gridColProductCode.FieldName = "ProductCode";
      this.gridColProductCode.Name = "gridColProductCode";
      this.gridColProductCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColProductCode.OptionsColumn.AllowShowHide = false;
      this.gridColProductCode.OptionsColumn.AllowSize = false;
      this.gridColProductCode.Visible = true;
      this.gridColProductCode.VisibleIndex = 3;
      this.gridColProductCode.Width = 131;
      // 
      // repProdCode
      // 
      this.repProdCode.AutoHeight = false;
      this.repProdCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repProdCode.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,40}";
      this.repProdCode.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repProdCode.Mask.ShowPlaceHolders = false;
      this.repProdCode.Name = "repProdCode";
      // 
      // gridColSerialNo
      // 
      this.gridColSerialNo.Caption = "Serial No";
      this.gridColSerialNo.ColumnEdit = this.repSerialNumber;
      this.gridColSerialNo.FieldName = "SerialNumber";
      this.gridColSerialNo.Name = "gridColSerialNo";
      this.gridColSerialNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColSerialNo.OptionsColumn.AllowShowHide = false;
      this.gridColSerialNo.OptionsColumn.AllowSize = false;
      this.gridColSerialNo.Visible = true;
      this.gridColSerialNo.VisibleIndex = 4;
      this.gridColSerialNo.Width = 96;
      // 
      // repSerialNumber
      // 
      this.repSerialNumber.AutoHeight = false;
      this.repSerialNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repSerialNumber.MaxLength = 20;
      this.repSerialNumber.Name = "repSerialNumber";
      // 
      // gridColInvoiceNo
      // 
      this.gridColInvoiceNo.Caption = "Invoice No";
      this.gridColInvoiceNo.ColumnEdit = this.repInvoiceNumber;
      this.gridColInvoiceNo.FieldName = "InvoiceNumber";
      this.gridColInvoiceNo.Name = "gridColInvoiceNo";
      this.gridColInvoiceNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColInvoiceNo.OptionsColumn.AllowShowHide = false;
      this.gridColInvoiceNo.OptionsColumn.AllowSize = false;
      this.gridColInvoiceNo.Visible = true;
      this.gridColInvoiceNo.VisibleIndex = 5;
      this.gridColInvoiceNo.Width = 131;
      // 
      // repInvoiceNumber
      // 
      this.repInvoiceNumber.AutoHeight = false;
      this.repInvoiceNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repInvoiceNumber.MaxLength = 20;
      this.repInvoiceNumber.Name = "repInvoiceNumber";
      // 
      // gridColRemovalDate
      // 
      this.gridColRemovalDate.AppearanceCell.Options.UseTextOptions = true;
      this.gridColRemovalDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColRemovalDate.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColRemovalDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColRemovalDate.Caption = "Removal Date";
      this.gridColRemovalDate.ColumnEdit = this.repRemovalDate;
      this.gridColRemovalDate.FieldName = "RemovalDate";
      this.gridColRemovalDate.Name = "gridColRemovalDate";
      this.gridColRemovalDate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColRemovalDate.OptionsColumn.AllowShowHide = false;
      this.gridColRemovalDate.OptionsColumn.AllowSize = false;
      this.gridColRemovalDate.OptionsColumn.FixedWidth = true;
      this.gridColRemovalDate.Visible = true;
      this.gridColRemovalDate.VisibleIndex = 6;
      this.gridColRemovalDate.Width = 77;
      // 
      // repRemovalDate
      // 
      this.repRemovalDate.AutoHeight = false;
      this.repRemovalDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repRemovalDate.Name = "repRemovalDate";
      this.repRemovalDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      // 
      // gridColCpc
      // 
      this.gridColCpc.Caption = "CPC";
      this.gridColCpc.ColumnEdit = this.repCpc;
      this.gridColCpc.FieldName = "RemovalCpcCode";
      this.gridColCpc.Name = "gridColCpc";
      this.gridColCpc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColCpc.OptionsColumn.AllowShowHide = false;
      this.gridColCpc.OptionsColumn.AllowSize = false;
      this.gridColCpc.OptionsColumn.FixedWidth = true;
      this.gridColCpc.Visible = true;
      this.gridColCpc.VisibleIndex = 7;
      this.gridColCpc.Width = 55;
      // 
      // repCpc
      // 
      this.repCpc.AutoHeight = false;
      this.repCpc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repCpc.Mask.EditMask = "[A-Z0-9]{1,7}";
      this.repCpc.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repCpc.Mask.ShowPlaceHolders = false;
      this.repCpc.Name = "repCpc";
      this.repCpc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCpcRepositoryKeypress);
      // 
      // gridColQuantity
      // 
      this.gridColQuantity.AppearanceCell.Options.UseTextOptions = true;
      this.gridColQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColQuantity.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColQuantity.Caption = "Quantity";
      this.gridColQuantity.ColumnEdit = this.repQuantity;
      this.gridColQuantity.FieldName = "RemovalQuantity";
      this.gridColQuantity.Name = "gridColQuantity";
      this.gridColQuantity.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColQuantity.OptionsColumn.AllowShowHide = false;
      this.gridColQuantity.OptionsColumn.AllowSize = false;
      this.gridColQuantity.OptionsColumn.FixedWidth = true;
      this.gridColQuantity.Visible = true;
      this.gridColQuantity.VisibleIndex = 8;
      this.gridColQuantity.Width = 80;
      // 
      // repQuantity
      // 
      this.repQuantity.AutoHeight = false;
      this.repQuantity.Mask.EditMask = "-?[0-9]{1,14}(\\.[0-9]{1,3})?";
      this.repQuantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repQuantity.Mask.ShowPlaceHolders = false;
      this.repQuantity.Name = "repQuantity";
      // 
      // gridColDestinationCountry
      // 
      this.gridColDestinationCountry.AppearanceCell.Options.UseTextOptions = true;
      this.gridColDestinationCountry.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColDestinationCountry.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColDestinationCountry.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColDestinationCountry.Caption = "Dest Ctry";
      this.gridColDestinationCountry.ColumnEdit = this.repDestCtry;
      this.gridColDestinationCountry.FieldName = "DestinationCountryCode";
      this.gridColDestinationCountry.Name = "gridColDestinationCountry";
      this.gridColDestinationCountry.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColDestinationCountry.OptionsColumn.AllowShowHide = false;
      this.gridColDestinationCountry.OptionsColumn.AllowSize = false;
      this.gridColDestinationCountry.OptionsColumn.FixedWidth = true;
      this.gridColDestinationCountry.Visible = true;
      this.gridColDestinationCountry.VisibleIndex = 9;
      this.gridColDestinationCountry.Width = 60;
      // 
      // repDestCtry
      // 
      this.repDestCtry.AutoHeight = false;
      this.repDestCtry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repDestCtry.Mask.EditMask = "[A-Z]{1,4}";
      this.repDestCtry.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repDestCtry.Mask.ShowPlaceHolders = false;
      this.repDestCtry.MaxLength = 4;
      this.repDestCtry.Name = "repDestCtry";
      this.repDestCtry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDestinationCountryRepositoryKeypress);
      // 
      // gridColOwnerCustomer
      // 
      this.gridColOwnerCustomer.Caption = "Owner/Customer";
      this.gridColOwnerCustomer.ColumnEdit = this.repOwnerCustomer;
      this.gridColOwnerCustomer.FieldName = "RemovalCustomerShortCode";
      this.gridColOwnerCustomer.Name = "gridColOwnerCustomer";
      this.gridColOwnerCustomer.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColOwnerCustomer.OptionsColumn.AllowShowHide = false;
      this.gridColOwnerCustomer.OptionsColumn.AllowSize = false;
      this.gridColOwnerCustomer.Visible = true;
      this.gridColOwnerCustomer.VisibleIndex = 10;
      this.gridColOwnerCustomer.Width = 144;
      // 
      // repOwnerCustomer
      // 
      this.repOwnerCustomer.AutoHeight = false;
      this.repOwnerCustomer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repOwnerCustomer.Mask.EditMask = "[A-Z0-9]{0,20}";
      this.repOwnerCustomer.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repOwnerCustomer.Mask.ShowPlaceHolders = false;
      this.repOwnerCustomer.MaxLength = 20;
      this.repOwnerCustomer.Name = "repOwnerCustomer";
      this.repOwnerCustomer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCustomerRepositoryKeypress);
      // 
      // gridColSaleCurr
      // 
      this.gridColSaleCurr.AppearanceCell.Options.UseTextOptions = true;
      this.gridColSaleCurr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColSaleCurr.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColSaleCurr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColSaleCurr.Caption = "Sale Curr";
      this.gridColSaleCurr.ColumnEdit = this.repSaleCurr;
      this.gridColSaleCurr.FieldName = "SaleInWarehouseCurrencyCode";
      this.gridColSaleCurr.Name = "gridColSaleCurr";
      this.gridColSaleCurr.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColSaleCurr.OptionsColumn.AllowShowHide = false;
      this.gridColSaleCurr.OptionsColumn.AllowSize = false;
      this.gridColSaleCurr.OptionsColumn.FixedWidth = true;
      this.gridColSaleCurr.Visible = true;
      this.gridColSaleCurr.VisibleIndex = 11;
      this.gridColSaleCurr.Width = 55;
      // 
      // repSaleCurr
      // 
      this.repSaleCurr.AutoHeight = false;
      this.repSaleCurr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.repSaleCurr.Mask.EditMask = "[A-Z]{1,4}";
      this.repSaleCurr.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repSaleCurr.Mask.ShowPlaceHolders = false;
      this.repSaleCurr.MaxLength = 4;
      this.repSaleCurr.Name = "repSaleCurr";
      this.repSaleCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnCurrencyRepositoryKeypress);
      // 
      // gridColSaleInWarehouseValue
      // 
      this.gridColSaleInWarehouseValue.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColSaleInWarehouseValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColSaleInWarehouseValue.Caption = "Sale in Whse Value";
      this.gridColSaleInWarehouseValue.ColumnEdit = this.repSaleInWhseValue;
      this.gridColSaleInWarehouseValue.FieldName = "SaleInWarehouseValue";
      this.gridColSaleInWarehouseValue.Name = "gridColSaleInWarehouseValue";
      this.gridColSaleInWarehouseValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColSaleInWarehouseValue.OptionsColumn.AllowShowHide = false;
      this.gridColSaleInWarehouseValue.OptionsColumn.AllowSize = false;
      this.gridColSaleInWarehouseValue.OptionsColumn.FixedWidth = true;
      this.gridColSaleInWarehouseValue.Visible = true;
      this.gridColSaleInWarehouseValue.VisibleIndex = 12;
      this.gridColSaleInWarehouseValue.Width = 95;
      // 
      // repSaleInWhseValue
      // 
      this.repSaleInWhseValue.AutoHeight = false;
      this.repSaleInWhseValue.Mask.EditMask = "-?[0-9]{1,10}(\\.[0-9]{1,2})?";
      this.repSaleInWhseValue.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.repSaleInWhseValue.Mask.ShowPlaceHolders = false;
      this.repSaleInWhseValue.Name = "repSaleInWhseValue";
      // 
      // gridColState
      // 
      this.gridColState.Caption = "State";
      this.gridColState.FieldName = "StateDisplayValue";
      this.gridColState.Name = "gridColState";
      this.gridColState.OptionsColumn.AllowEdit = false;
      this.gridColState.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColState.OptionsColumn.AllowShowHide = false;
      this.gridColState.OptionsColumn.AllowSize = false;
      this.gridColState.OptionsColumn.FixedWidth = true;
      this.gridColState.OptionsColumn.ReadOnly = true;
      this.gridColState.Visible = true;
      this.gridColState.VisibleIndex = 13;
      this.gridColState.Width = 110;
      // 
      // gridColProcessingErrors
      // 
      this.gridColProcessingErrors.Caption = "Processing errors";
      this.gridColProcessingErrors.FieldName = "ProcessingErrorText";
      this.gridColProcessingErrors.Name = "gridColProcessingErrors";
      this.gridColProcessingErrors.OptionsColumn.AllowEdit = false;
      this.gridColProcessingErrors.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColProcessingErrors.OptionsColumn.AllowShowHide = false;
      this.gridColProcessingErrors.OptionsColumn.AllowSize = false;
      this.gridColProcessingErrors.OptionsColumn.ReadOnly = true;
      this.gridColProcessingErrors.Visible = true;
      this.gridColProcessingErrors.VisibleIndex = 14;
      this.gridColProcessingErrors.Width = 153;
      // 
      // bmGrid
      // 
      this.bmGrid.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.bmGrid.DockControls.Add(this.barDockControl1);
      this.bmGrid.DockControls.Add(this.barDockControl2);
      this.bmGrid.DockControls.Add(this.barDockControl3);
      this.bmGrid.DockControls.Add(this.barDockControl4);
      this.bmGrid.Form = this.gridRemovalItems;
      this.bmGrid.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnDeleteRestoreItem,
            this.btnHoldReleaseHold,
            this.barStaticItem1});
      this.bmGrid.MaxItemId = 7;
      // 
      // bar1
      // 
      this.bar1.BarName = "Tools";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteRestoreItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHoldReleaseHold)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.RotateWhenVertical = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
      this.bar1.Text = "Tools";
      // 
      // barStaticItem1
      // 
      this.barStaticItem1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
      this.barStaticItem1.Appearance.Options.UseForeColor = true;
      this.barStaticItem1.Caption = "Removal Items";
      this.barStaticItem1.Id = 6;
      this.barStaticItem1.Name = "barStaticItem1";
      this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // btnDeleteRestoreItem
      // 
      this.btnDeleteRestoreItem.Caption = "Delete/Restore item";
      this.btnDeleteRestoreItem.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.Cross;
      this.btnDeleteRestoreItem.Id = 1;
      this.btnDeleteRestoreItem.Name = "btnDeleteRestoreItem";
      this.btnDeleteRestoreItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // btnHoldReleaseHold
      // 
      this.btnHoldReleaseHold.Caption = "Hold/Release Hold";
      this.btnHoldReleaseHold.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.exclamation;
      this.btnHoldReleaseHold.Id = 2;
      this.btnHoldReleaseHold.Name = "btnHoldReleaseHold";
      this.btnHoldReleaseHold.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barDockControl1
      // 
      this.barDockControl1.CausesValidation = false;
      this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControl1.Location = new System.Drawing.Point(0, 0);
      this.barDockControl1.Size = new System.Drawing.Size(1258, 0);
      // 
      // barDockControl2
      // 
      this.barDockControl2.CausesValidation = false;
      this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControl2.Location = new System.Drawing.Point(0, 368);
      this.barDockControl2.Size = new System.Drawing.Size(1258, 0);
      // 
      // barDockControl3
      // 
      this.barDockControl3.CausesValidation = false;
      this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControl3.Location = new System.Drawing.Point(0, 0);
      this.barDockControl3.Size = new System.Drawing.Size(0, 368);
      // 
      // barDockControl4
      // 
      this.barDockControl4.CausesValidation = false;
      this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControl4.Location = new System.Drawing.Point(1258, 0);
      this.barDockControl4.Size = new System.Drawing.Size(0, 368);
      // 
      // toolTipController
      // 
      this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.TooltipControllerGetActiveObjectInfoHandler);
      // 
      // popGridMenu
      // 
      this.popGridMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteRestoreItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHoldReleaseHold)});
      this.popGridMenu.Manager = this.bmGrid;
      this.popGridMenu.Name = "popGridMenu";
      // 
      // popupNotificationManager
      // 
      this.popupNotificationManager.ContainerControl = this;
      this.popupNotificationManager.HorizontalOffset = 0;
      this.popupNotificationManager.TargetControl = this;
      this.popupNotificationManager.VerticalOffset = 0;
      // 
      // pnlGridPanel
      // 
      this.pnlGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlGridPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.pnlGridPanel.Appearance.BackColor2 = System.Drawing.Color.Transparent;
      this.pnlGridPanel.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.pnlGridPanel.Appearance.Options.UseBackColor = true;
      this.pnlGridPanel.Appearance.Options.UseBorderColor = true;
      this.pnlGridPanel.Controls.Add(this.standaloneBarDockControl2);
      this.pnlGridPanel.Controls.Add(this.gridRemovalItems);
      this.pnlGridPanel.Location = new System.Drawing.Point(8, 114);
      this.pnlGridPanel.Margin = new System.Windows.Forms.Padding(0);
      this.pnlGridPanel.Name = "pnlGridPanel";
      this.pnlGridPanel.Size = new System.Drawing.Size(1262, 397);
      this.pnlGridPanel.TabIndex = 37;
      // 
      // ImportedRemovalsView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlGridPanel);
      this.Controls.Add(this.pnlHeader);
      this.Controls.Add(this.standaloneBarDockControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ImportedRemovalsView";
      this.Size = new System.Drawing.Size(1278, 519);
      ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
      this.pnlHeader.ResumeLayout(false);
      this.tlpReferences.ResumeLayout(false);
      this.tlpReferences.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblDepositor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblFilename.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblCreatedOn.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblCreatedBy.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridRemovalItems)).EndInit();
      this.gridRemovalItems.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repProdCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repInvoiceNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRemovalDate.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRemovalDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repCpc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repQuantity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDestCtry)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repOwnerCustomer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSaleCurr)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSaleInWhseValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popGridMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlGridPanel)).EndInit();
      this.pnlGridPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
    private DevExpress.XtraBars.BarManager bmMain;
    private DevExpress.XtraBars.Bar barTitleBar;
    private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
    private DevExpress.XtraBars.BarButtonItem btnDeleteFile;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.TableLayoutPanel tlpReferences;
    private DevExpress.XtraEditors.LabelControl lblReference;
    private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblReference;
    private DevExpress.XtraEditors.LabelControl lblDepositor;
    private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDepositor;
    private DevExpress.XtraEditors.LabelControl lblFilename;
    private DevExpress.XtraEditors.LabelControl lblCreated;
    private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCreatedOn;
    private DevExpress.XtraEditors.LabelControl lblBy;
    private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblFilename;
    private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCreatedBy;
    private DevExpress.XtraGrid.GridControl gridRemovalItems;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl3;
    private DevExpress.XtraBars.BarDockControl barDockControl4;
    private DevExpress.XtraBars.BarDockControl barDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl1;
    private DevExpress.XtraBars.BarManager bmGrid;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem btnDeleteRestoreItem;
    private DevExpress.XtraBars.BarButtonItem btnHoldReleaseHold;
    private DevExpress.XtraGrid.Columns.GridColumn gridColValidationState;
    private DevExpress.XtraGrid.Columns.GridColumn gridColHoldState;
    private DevExpress.XtraGrid.Columns.GridColumn gridColProductCode;
    private DevExpress.XtraGrid.Columns.GridColumn gridColSerialNo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColInvoiceNo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColCpc;
    private DevExpress.XtraGrid.Columns.GridColumn gridColQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn gridColDestinationCountry;
    private DevExpress.XtraGrid.Columns.GridColumn gridColOwnerCustomer;
    private DevExpress.XtraGrid.Columns.GridColumn gridColSaleCurr;
    private DevExpress.XtraGrid.Columns.GridColumn gridColSaleInWarehouseValue;
    private DevExpress.XtraGrid.Columns.GridColumn gridColState;
    private DevExpress.XtraGrid.Columns.GridColumn gridColProcessingErrors;
    private DevExpress.XtraGrid.Columns.GridColumn gridColRemovalDate;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn colItemNumber;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repProdCode;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSerialNumber;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repInvoiceNumber;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repRemovalDate;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repCpc;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repQuantity;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repDestCtry;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repOwnerCustomer;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSaleCurr;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSaleInWhseValue;
    private DevExpress.XtraBars.PopupMenu popGridMenu;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager popupNotificationManager;
    private DevExpress.XtraEditors.PanelControl pnlGridPanel;
  }
}
