namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    partial class CdsDeclarationEditorHostView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsDeclarationEditorHostView));
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barCdsDeclarationButtons = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnValidateDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barCopyButton = new DevExpress.XtraBars.BarSubItem();
            this.btnCopyDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyTestDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyToTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnError = new DevExpress.XtraBars.BarButtonItem();
            this.btnReports = new DevExpress.XtraBars.BarButtonItem();
            this.btnRevenue = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnToggleLabels = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowState = new DevExpress.XtraBars.BarButtonItem();
            this.btnRevert = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnLock = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileUpload = new DevExpress.XtraBars.BarButtonItem();
            this.btnArriveDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorksheet = new DevExpress.XtraBars.BarSubItem();
            this.btnImportWorksheet = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewTransitionalData = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomsWarehousing = new DevExpress.XtraBars.BarSubItem();
            this.btnListAssociatedRemovals = new DevExpress.XtraBars.BarButtonItem();
            this.btnValidate = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewMessages = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblLrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.dblAcceptanceDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblAcceptanceDate = new DevExpress.XtraEditors.LabelControl();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.tabCdsDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgCdsDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tpgCdsDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.expMessagesAndState = new System.Windows.Forms.Panel();
            this.lblDataElements = new DevExpress.XtraEditors.LabelControl();
            this.btnDataElements = new DevExpress.XtraEditors.SimpleButton();
            this.tlpDeclarationRegime = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeclarationCategory = new DevExpress.XtraEditors.LabelControl();
            this.btnDeclarationCategory = new DevExpress.XtraEditors.SimpleButton();
            this.cboDeclarationRegime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnNewIcsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewIcsTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenIcsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptanceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationDetail)).BeginInit();
            this.tabCdsDeclarationDetail.SuspendLayout();
            this.tpgCdsDeclarationHeader.SuspendLayout();
            this.tlpDeclarationRegime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationRegime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCdsDeclarationButtons});
            this.bmToolbarManager.Controller = this.barAndDockingController1;
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnSend,
            this.btnDelete,
            this.btnViewMessages,
            this.barSubItem1,
            this.btnUnLock,
            this.btnWorksheet,
            this.btnImportWorksheet,
            this.btnReports,
            this.btnRevenue,
            this.btnViewTransitionalData,
            this.btnShowState,
            this.btnError,
            this.btnValidate,
            this.barCopyButton,
            this.btnCopyDeclaration,
            this.btnCopyToTemplate,
            this.btnCopyTestDeclaration,
            this.btnValidateDeclaration,
            this.btnFileUpload,
            this.btnArriveDeclaration,
            this.btnCustomsWarehousing,
            this.btnListAssociatedRemovals,
            this.btnToggleLabels,
            this.btnRevert,
            this.btnEnsDeclaration,
            this.btnNewIcsDeclaration,
            this.btnNewIcsTemplate,
            this.btnOpenIcsDeclaration});
            this.bmToolbarManager.MaxItemId = 58;
            this.bmToolbarManager.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBarManagerKeyDown);
            // 
            // barCdsDeclarationButtons
            // 
            this.barCdsDeclarationButtons.BarName = "Main menu";
            this.barCdsDeclarationButtons.DockCol = 0;
            this.barCdsDeclarationButtons.DockRow = 0;
            this.barCdsDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCdsDeclarationButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSend, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnValidateDeclaration, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barCopyButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnError, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnReports, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRevenue, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnWorksheet, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCustomsWarehousing),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnValidate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnViewMessages, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barCdsDeclarationButtons.OptionsBar.AllowQuickCustomization = false;
            this.barCdsDeclarationButtons.OptionsBar.DisableCustomization = true;
            this.barCdsDeclarationButtons.OptionsBar.DrawDragBorder = false;
            this.barCdsDeclarationButtons.OptionsBar.UseWholeRow = true;
            this.barCdsDeclarationButtons.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "S&end";
            this.btnSend.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSend.Glyph")));
            this.btnSend.Id = 1;
            this.btnSend.Name = "btnSend";
            // 
            // btnValidateDeclaration
            // 
            this.btnValidateDeclaration.Caption = "Va&lidate";
            this.btnValidateDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.List_Check;
            this.btnValidateDeclaration.Id = 46;
            this.btnValidateDeclaration.Name = "btnValidateDeclaration";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 30;
            this.btnDelete.Name = "btnDelete";
            // 
            // barCopyButton
            // 
            this.barCopyButton.Caption = "Copy";
            this.barCopyButton.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Copy;
            this.barCopyButton.Id = 42;
            this.barCopyButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyDeclaration, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyTestDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyToTemplate)});
            this.barCopyButton.Name = "barCopyButton";
            // 
            // btnCopyDeclaration
            // 
            this.btnCopyDeclaration.Caption = "Copy Declaration";
            this.btnCopyDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Copy;
            this.btnCopyDeclaration.Id = 43;
            this.btnCopyDeclaration.Name = "btnCopyDeclaration";
            // 
            // btnCopyTestDeclaration
            // 
            this.btnCopyTestDeclaration.Caption = "Copy to Test";
            this.btnCopyTestDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Copy;
            this.btnCopyTestDeclaration.Id = 45;
            this.btnCopyTestDeclaration.Name = "btnCopyTestDeclaration";
            this.btnCopyTestDeclaration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnCopyToTemplate
            // 
            this.btnCopyToTemplate.Caption = "Copy to Template";
            this.btnCopyToTemplate.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Copy;
            this.btnCopyToTemplate.Id = 44;
            this.btnCopyToTemplate.Name = "btnCopyToTemplate";
            // 
            // btnError
            // 
            this.btnError.Caption = "Errors";
            this.btnError.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.ErrorNew1;
            this.btnError.Id = 38;
            this.btnError.Name = "btnError";
            // 
            // btnReports
            // 
            this.btnReports.Caption = "Reports";
            this.btnReports.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Reports;
            this.btnReports.Id = 36;
            this.btnReports.Name = "btnReports";
            // 
            // btnRevenue
            // 
            this.btnRevenue.Caption = "Revenue";
            this.btnRevenue.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Revenue_small;
            this.btnRevenue.Id = 47;
            this.btnRevenue.Name = "btnRevenue";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Tools";
            this.barSubItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem1.Glyph")));
            this.barSubItem1.Id = 32;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnToggleLabels, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowState, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRevert),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUnLock),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnFileUpload, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnArriveDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEnsDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewIcsDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewIcsTemplate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenIcsDeclaration)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnToggleLabels
            // 
            this.btnToggleLabels.Caption = "Toggle Labels";
            this.btnToggleLabels.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Toggle_small;
            this.btnToggleLabels.Id = 52;
            this.btnToggleLabels.Name = "btnToggleLabels";
            // 
            // btnShowState
            // 
            this.btnShowState.Caption = "Show State";
            this.btnShowState.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.checkbox;
            this.btnShowState.Id = 37;
            this.btnShowState.Name = "btnShowState";
            this.btnShowState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowStateButtonClicked);
            // 
            // btnRevert
            // 
            this.btnRevert.Caption = "Revert Declaration";
            this.btnRevert.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Revert;
            this.btnRevert.Id = 53;
            this.btnRevert.Name = "btnRevert";
            // 
            // btnUnLock
            // 
            this.btnUnLock.Caption = "Unlock";
            this.btnUnLock.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Unlock;
            this.btnUnLock.Id = 33;
            this.btnUnLock.Name = "btnUnLock";
            this.btnUnLock.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnFileUpload
            // 
            this.btnFileUpload.Caption = "File Upload";
            this.btnFileUpload.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.FileUpload_small;
            this.btnFileUpload.Id = 48;
            this.btnFileUpload.Name = "btnFileUpload";
            this.btnFileUpload.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnArriveDeclaration
            // 
            this.btnArriveDeclaration.Caption = "Arrive Declaration";
            this.btnArriveDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Goods_Arrival_small;
            this.btnArriveDeclaration.Id = 49;
            this.btnArriveDeclaration.Name = "btnArriveDeclaration";
            // 
            // btnEnsDeclaration
            // 
            this.btnEnsDeclaration.Caption = "ENS Declaration";
            this.btnEnsDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnEnsDeclaration.Id = 54;
            this.btnEnsDeclaration.Name = "btnEnsDeclaration";
            this.btnEnsDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEnsDeclaration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnWorksheet
            // 
            this.btnWorksheet.Caption = "Worksheet";
            this.btnWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Worksheet1;
            this.btnWorksheet.Id = 34;
            this.btnWorksheet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewTransitionalData)});
            this.btnWorksheet.Name = "btnWorksheet";
            this.btnWorksheet.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnWorksheet.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnImportWorksheet
            // 
            this.btnImportWorksheet.Caption = "Import Items from Worksheet";
            this.btnImportWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Settings;
            this.btnImportWorksheet.Id = 35;
            this.btnImportWorksheet.Name = "btnImportWorksheet";
            // 
            // btnViewTransitionalData
            // 
            this.btnViewTransitionalData.Caption = "View Transitional Data";
            this.btnViewTransitionalData.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Screen;
            this.btnViewTransitionalData.Id = 36;
            this.btnViewTransitionalData.Name = "btnViewTransitionalData";
            // 
            // btnCustomsWarehousing
            // 
            this.btnCustomsWarehousing.Caption = "Customs Warehousing";
            this.btnCustomsWarehousing.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Customs_Warehouse_small;
            this.btnCustomsWarehousing.Id = 50;
            this.btnCustomsWarehousing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnListAssociatedRemovals)});
            this.btnCustomsWarehousing.Name = "btnCustomsWarehousing";
            this.btnCustomsWarehousing.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCustomsWarehousing.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnListAssociatedRemovals
            // 
            this.btnListAssociatedRemovals.Caption = "List of Associated Removals";
            this.btnListAssociatedRemovals.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Associated_Removals;
            this.btnListAssociatedRemovals.Id = 51;
            this.btnListAssociatedRemovals.Name = "btnListAssociatedRemovals";
            // 
            // btnValidate
            // 
            this.btnValidate.Caption = "P&&R Check";
            this.btnValidate.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.List_Check;
            this.btnValidate.Id = 39;
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnViewMessages
            // 
            this.btnViewMessages.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnViewMessages.Caption = "Show Messages";
            this.btnViewMessages.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.ViewMessages;
            this.btnViewMessages.Id = 29;
            this.btnViewMessages.Name = "btnViewMessages";
            this.btnViewMessages.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnViewMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnViewMessagesButtonClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1020, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 704);
            this.barDockControlBottom.Size = new System.Drawing.Size(1020, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 673);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1020, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 673);
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(9, 32);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(1000, 40);
            this.pnlHeaderBackground.TabIndex = 4;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33981F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.63107F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.68932F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33981F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblAcceptanceDate, 5, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblAcceptanceDate, 4, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblMrn, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 2, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblStatus, 6, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblStatus, 8, 0);
            this.tlpHeaderTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(998, 38);
            this.tlpHeaderTableLayoutPanel.TabIndex = 0;
            // 
            // dblLrn
            // 
            this.dblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLrn.Location = new System.Drawing.Point(45, 10);
            this.dblLrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblLrn.Name = "dblLrn";
            this.dblLrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblLrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblLrn.Properties.Appearance.Options.UseTextOptions = true;
            this.dblLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLrn.Properties.ReadOnly = true;
            this.dblLrn.Size = new System.Drawing.Size(229, 18);
            this.dblLrn.TabIndex = 19;
            this.dblLrn.TabStop = false;
            this.dblLrn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDataBoundLabelMouseUp);
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.Location = new System.Drawing.Point(19, 12);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 18;
            this.lblLrn.Text = "LRN:";
            // 
            // dblAcceptanceDate
            // 
            this.dblAcceptanceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblAcceptanceDate.Location = new System.Drawing.Point(550, 10);
            this.dblAcceptanceDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblAcceptanceDate.Name = "dblAcceptanceDate";
            this.dblAcceptanceDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblAcceptanceDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblAcceptanceDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAcceptanceDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAcceptanceDate.Properties.ReadOnly = true;
            this.dblAcceptanceDate.Size = new System.Drawing.Size(141, 18);
            this.dblAcceptanceDate.TabIndex = 14;
            this.dblAcceptanceDate.TabStop = false;
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAcceptanceDate.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblAcceptanceDate.Location = new System.Drawing.Point(487, 12);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Size = new System.Drawing.Size(60, 13);
            this.lblAcceptanceDate.TabIndex = 3;
            this.lblAcceptanceDate.Text = "Acceptance:";
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.EditValue = "";
            this.dblMrn.Location = new System.Drawing.Point(319, 10);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Properties.ReadOnly = true;
            this.dblMrn.Size = new System.Drawing.Size(156, 18);
            this.dblMrn.TabIndex = 11;
            this.dblMrn.TabStop = false;
            this.dblMrn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDataBoundLabelMouseUp);
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(290, 12);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "MRN:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(728, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Status:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(766, 10);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(232, 18);
            this.dblStatus.TabIndex = 21;
            this.dblStatus.TabStop = false;
            // 
            // tabCdsDeclarationDetail
            // 
            this.tabCdsDeclarationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCdsDeclarationDetail.Location = new System.Drawing.Point(8, 79);
            this.tabCdsDeclarationDetail.Name = "tabCdsDeclarationDetail";
            this.tabCdsDeclarationDetail.SelectedTabPage = this.tpgCdsDeclarationHeader;
            this.tabCdsDeclarationDetail.Size = new System.Drawing.Size(1004, 618);
            this.tabCdsDeclarationDetail.TabIndex = 5;
            this.tabCdsDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgCdsDeclarationHeader,
            this.tpgCdsDeclarationItem});
            this.tabCdsDeclarationDetail.TabStop = false;
            // 
            // tpgCdsDeclarationHeader
            // 
            this.tpgCdsDeclarationHeader.Controls.Add(this.panel1);
            this.tpgCdsDeclarationHeader.Name = "tpgCdsDeclarationHeader";
            this.tpgCdsDeclarationHeader.Size = new System.Drawing.Size(998, 592);
            this.tpgCdsDeclarationHeader.Text = "Header";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 592);
            this.panel1.TabIndex = 0;
            // 
            // tpgCdsDeclarationItem
            // 
            this.tpgCdsDeclarationItem.Name = "tpgCdsDeclarationItem";
            this.tpgCdsDeclarationItem.Size = new System.Drawing.Size(998, 592);
            this.tpgCdsDeclarationItem.Text = "Items";
            // 
            // expMessagesAndState
            // 
            this.expMessagesAndState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expMessagesAndState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expMessagesAndState.Location = new System.Drawing.Point(214, 31);
            this.expMessagesAndState.Name = "expMessagesAndState";
            this.expMessagesAndState.Size = new System.Drawing.Size(807, 450);
            this.expMessagesAndState.TabIndex = 1;
            this.expMessagesAndState.Visible = false;
            // 
            // lblDataElements
            // 
            this.lblDataElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataElements.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDataElements.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDataElements.Location = new System.Drawing.Point(904, 79);
            this.lblDataElements.Name = "lblDataElements";
            this.lblDataElements.Size = new System.Drawing.Size(104, 13);
            this.lblDataElements.TabIndex = 1;
            this.lblDataElements.Text = "Show Data Elements";
            // 
            // btnDataElements
            // 
            this.btnDataElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataElements.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnDataElements.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.DataElement;
            this.btnDataElements.Location = new System.Drawing.Point(873, 75);
            this.btnDataElements.Name = "btnDataElements";
            this.btnDataElements.Size = new System.Drawing.Size(25, 21);
            this.btnDataElements.TabIndex = 0;
            this.btnDataElements.Text = "simpleButton1";
            this.btnDataElements.Click += new System.EventHandler(this.OnDataElementsButtonClick);
            // 
            // tlpDeclarationRegime
            // 
            this.tlpDeclarationRegime.ColumnCount = 3;
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpDeclarationRegime.Controls.Add(this.lblDeclarationCategory, 0, 0);
            this.tlpDeclarationRegime.Controls.Add(this.btnDeclarationCategory, 2, 0);
            this.tlpDeclarationRegime.Controls.Add(this.cboDeclarationRegime, 1, 0);
            this.tlpDeclarationRegime.Location = new System.Drawing.Point(265, 72);
            this.tlpDeclarationRegime.Name = "tlpDeclarationRegime";
            this.tlpDeclarationRegime.RowCount = 1;
            this.tlpDeclarationRegime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationRegime.Size = new System.Drawing.Size(352, 27);
            this.tlpDeclarationRegime.TabIndex = 10;
            // 
            // lblDeclarationCategory
            // 
            this.lblDeclarationCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeclarationCategory.Location = new System.Drawing.Point(3, 7);
            this.lblDeclarationCategory.Name = "lblDeclarationCategory";
            this.lblDeclarationCategory.Size = new System.Drawing.Size(114, 13);
            this.lblDeclarationCategory.TabIndex = 13;
            this.lblDeclarationCategory.Text = "Declaration Category:";
            // 
            // btnDeclarationCategory
            // 
            this.btnDeclarationCategory.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeclarationCategory.Appearance.Options.UseBackColor = true;
            this.btnDeclarationCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDeclarationCategory.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Info_black1;
            this.btnDeclarationCategory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeclarationCategory.Location = new System.Drawing.Point(324, 3);
            this.btnDeclarationCategory.Name = "btnDeclarationCategory";
            this.btnDeclarationCategory.Size = new System.Drawing.Size(25, 20);
            this.btnDeclarationCategory.TabIndex = 12;
            this.btnDeclarationCategory.Text = "simpleButton1";
            this.btnDeclarationCategory.Click += new System.EventHandler(this.OnShowDeclarationRegimeInformationButtonClick);
            // 
            // cboDeclarationRegime
            // 
            this.cboDeclarationRegime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDeclarationRegime.EditValue = "";
            this.cboDeclarationRegime.Location = new System.Drawing.Point(123, 3);
            this.cboDeclarationRegime.Name = "cboDeclarationRegime";
            this.cboDeclarationRegime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDeclarationRegime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDeclarationRegime.Size = new System.Drawing.Size(195, 20);
            this.cboDeclarationRegime.TabIndex = 11;
            this.cboDeclarationRegime.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            // 
            // btnNewIcsDeclaration
            // 
            this.btnNewIcsDeclaration.Caption = "New ICS2 ENS Declaration";
            this.btnNewIcsDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnNewIcsDeclaration.Id = 55;
            this.btnNewIcsDeclaration.Name = "btnNewIcsDeclaration";
            this.btnNewIcsDeclaration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnNewIcsTemplate
            // 
            this.btnNewIcsTemplate.Caption = "New ICS2 ENS Declaration from Template";
            this.btnNewIcsTemplate.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnNewIcsTemplate.Id = 56;
            this.btnNewIcsTemplate.Name = "btnNewIcsTemplate";
            this.btnNewIcsTemplate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnOpenIcsDeclaration
            // 
            this.btnOpenIcsDeclaration.Caption = "Open ICS2 ENS Declaration";
            this.btnOpenIcsDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnOpenIcsDeclaration.Id = 57;
            this.btnOpenIcsDeclaration.Name = "btnOpenIcsDeclaration";
            this.btnOpenIcsDeclaration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // CdsDeclarationEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDeclarationRegime);
            this.Controls.Add(this.lblDataElements);
            this.Controls.Add(this.btnDataElements);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.tabCdsDeclarationDetail);
            this.Controls.Add(this.expMessagesAndState);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "CdsDeclarationEditorHostView";
            this.Size = new System.Drawing.Size(1020, 704);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptanceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationDetail)).EndInit();
            this.tabCdsDeclarationDetail.ResumeLayout(false);
            this.tpgCdsDeclarationHeader.ResumeLayout(false);
            this.tlpDeclarationRegime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationRegime.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar barCdsDeclarationButtons;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLrn;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAcceptanceDate;
        private DevExpress.XtraEditors.LabelControl lblAcceptanceDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraTab.XtraTabControl tabCdsDeclarationDetail;
        private DevExpress.XtraTab.XtraTabPage tpgCdsDeclarationHeader;
        private DevExpress.XtraTab.XtraTabPage tpgCdsDeclarationItem;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private DevExpress.XtraBars.BarButtonItem btnViewMessages;
        private System.Windows.Forms.Panel expMessagesAndState;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnDataElements;
        private DevExpress.XtraEditors.LabelControl lblDataElements;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationRegime;
        private DevExpress.XtraEditors.SimpleButton btnDeclarationCategory;
        private DevExpress.XtraEditors.LabelControl lblDeclarationCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationRegime;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnUnLock;
        private DevExpress.XtraBars.BarSubItem btnWorksheet;
        private DevExpress.XtraBars.BarButtonItem btnImportWorksheet;
        private DevExpress.XtraBars.BarButtonItem btnReports;
        private DevExpress.XtraBars.BarButtonItem btnViewTransitionalData;
        private DevExpress.XtraBars.BarButtonItem btnShowState;
        private DevExpress.XtraBars.BarButtonItem btnError;
        private DevExpress.XtraBars.BarButtonItem btnValidate;
        private DevExpress.XtraBars.BarSubItem barCopyButton;
        private DevExpress.XtraBars.BarButtonItem btnCopyDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnCopyToTemplate;
        private DevExpress.XtraBars.BarButtonItem btnCopyTestDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnValidateDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnRevenue;
        private DevExpress.XtraBars.BarButtonItem btnFileUpload;
        private DevExpress.XtraBars.BarButtonItem btnArriveDeclaration;
        private DevExpress.XtraBars.BarSubItem btnCustomsWarehousing;
        private DevExpress.XtraBars.BarButtonItem btnListAssociatedRemovals;
        private DevExpress.XtraBars.BarButtonItem btnToggleLabels;
        private DevExpress.XtraBars.BarButtonItem btnRevert;
        private DevExpress.XtraBars.BarButtonItem btnEnsDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnNewIcsDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnNewIcsTemplate;
        private DevExpress.XtraBars.BarButtonItem btnOpenIcsDeclaration;
    }
}
