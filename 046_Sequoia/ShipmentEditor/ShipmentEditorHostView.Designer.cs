namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    partial class ShipmentEditorHostView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar jobToolBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlShipmentDetails;
        private DevExpress.XtraBars.BarButtonItem tbnNew;
        private DevExpress.XtraBars.BarButtonItem tbnSave;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private DevExpress.XtraBars.BarButtonItem btnFinalize;
        private DevExpress.XtraBars.BarButtonItem btnPrintAds;
        private DevExpress.XtraBars.BarButtonItem btnAlerts;
        private DevExpress.XtraBars.BarButtonItem btnSendFhl;
        private DevExpress.XtraBars.BarButtonItem tbnDeliveryNotes;
        private DevExpress.XtraBars.BarButtonItem btnAirWaybill;
        private DevExpress.XtraBars.BarSubItem bsiBackToBack;
        private DevExpress.XtraBars.BarButtonItem btnMasterAirWaybill;
        private DevExpress.XtraBars.BarButtonItem btnHouseAirWaybill;
        private DevExpress.XtraBars.BarSubItem bsiCoLoad;
        private DevExpress.XtraBars.BarButtonItem btnMasterHouseAirWaybill;
        private DevExpress.XtraBars.BarButtonItem btnCoLoadHouseAirWaybill;
        private DevExpress.XtraBars.BarSubItem bsiDocumentation;
        private DevExpress.XtraBars.BarButtonItem btnBarcodeLabels;
        private DevExpress.XtraBars.BarButtonItem btnConsignmentSecurityDeclaration;
        private DevExpress.XtraNavBar.NavBarControl nbcConsolidationPages;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraTab.XtraTabControl xtcTasks;
        private DevExpress.XtraBars.BarButtonItem btnPrintShipmentManifest;
        private DevExpress.XtraBars.BarButtonItem btnCreateShipmentManifestPdf;
        private DevExpress.XtraBars.BarSubItem bsiBarcodeLabels;
        private DevExpress.XtraBars.BarButtonItem btnMasterBarcode;
        private DevExpress.XtraBars.BarButtonItem btnHouseBarcode;
        private DevExpress.XtraBars.BarButtonItem btn;
        private DevExpress.XtraBars.BarButtonItem btnOceanExportDocumentMaster;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem btnOceanExportDocument;
        private DevExpress.XtraBars.BarButtonItem btnHouseBoLLabel;
        private DevExpress.XtraBars.BarButtonItem tbnJobCostingEditor;
        private DevExpress.XtraBars.BarButtonItem btnIcsDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnFinaliseError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager = new DevExpress.XtraBars.BarManager(components);
            jobToolBar = new DevExpress.XtraBars.Bar();
            tbnNew = new DevExpress.XtraBars.BarButtonItem();
            tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            tbnSave = new DevExpress.XtraBars.BarButtonItem();
            btnFinalize = new DevExpress.XtraBars.BarButtonItem();
            btnAlerts = new DevExpress.XtraBars.BarButtonItem();
            btnSendFhl = new DevExpress.XtraBars.BarButtonItem();
            tbnJobCostingEditor = new DevExpress.XtraBars.BarButtonItem();
            bsiDocumentation = new DevExpress.XtraBars.BarSubItem();
            btnAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            bsiBackToBack = new DevExpress.XtraBars.BarSubItem();
            btnMasterAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            btnHouseAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            bsiCoLoad = new DevExpress.XtraBars.BarSubItem();
            btnMasterHouseAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            btnCoLoadHouseAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            btnBarcodeLabels = new DevExpress.XtraBars.BarButtonItem();
            bsiBarcodeLabels = new DevExpress.XtraBars.BarSubItem();
            btnMasterBarcode = new DevExpress.XtraBars.BarButtonItem();
            btnHouseBarcode = new DevExpress.XtraBars.BarButtonItem();
            btnConsignmentSecurityDeclaration = new DevExpress.XtraBars.BarButtonItem();
            tbnDeliveryNotes = new DevExpress.XtraBars.BarButtonItem();
            btnPrintAds = new DevExpress.XtraBars.BarButtonItem();
            btnPrintShipmentManifest = new DevExpress.XtraBars.BarButtonItem();
            btnCreateShipmentManifestPdf = new DevExpress.XtraBars.BarButtonItem();
            btnOceanExportDocument = new DevExpress.XtraBars.BarButtonItem();
            btnHouseBoLLabel = new DevExpress.XtraBars.BarButtonItem();
            btnIcsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            btnFinaliseError = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            btn = new DevExpress.XtraBars.BarButtonItem();
            btnOceanExportDocumentMaster = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            pnlShipmentDetails = new System.Windows.Forms.Panel();
            nbcConsolidationPages = new DevExpress.XtraNavBar.NavBarControl();
            navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            xtcTasks = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nbcConsolidationPages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtcTasks).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                jobToolBar});
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                tbnNew,
                tbnSave,
                tbnDelete,
                btnFinalize,
                btnPrintAds,
                btnAlerts,
                btnSendFhl,
                tbnJobCostingEditor,
                tbnDeliveryNotes,
                btnAirWaybill,
                bsiBackToBack,
                btnMasterAirWaybill,
                btnHouseAirWaybill,
                bsiCoLoad,
                btnMasterHouseAirWaybill,
                btnCoLoadHouseAirWaybill,
                bsiDocumentation,
                btnBarcodeLabels,
                btnConsignmentSecurityDeclaration,
                btnPrintShipmentManifest,
                btnCreateShipmentManifestPdf,
                btn,
                bsiBarcodeLabels,
                btnMasterBarcode,
                btnHouseBarcode,
                btnOceanExportDocumentMaster,
                barButtonItem2,
                btnOceanExportDocument,
                btnHouseBoLLabel,
                btnIcsDeclaration,
                btnFinaliseError});
            barManager.MaxItemId = 34;
            // 
            // jobToolBar
            // 
            jobToolBar.BarName = "Main menu";
            jobToolBar.DockCol = 0;
            jobToolBar.DockRow = 0;
            jobToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            jobToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, tbnNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, tbnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, tbnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(btnFinalize),
                new DevExpress.XtraBars.LinkPersistInfo(btnAlerts),
                new DevExpress.XtraBars.LinkPersistInfo(btnSendFhl),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, tbnJobCostingEditor, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(bsiDocumentation),
                new DevExpress.XtraBars.LinkPersistInfo(btnIcsDeclaration),
                new DevExpress.XtraBars.LinkPersistInfo(btnFinaliseError)});
            jobToolBar.OptionsBar.AllowQuickCustomization = false;
            jobToolBar.OptionsBar.DrawDragBorder = false;
            jobToolBar.OptionsBar.MultiLine = true;
            jobToolBar.OptionsBar.RotateWhenVertical = false;
            jobToolBar.OptionsBar.UseWholeRow = true;
            jobToolBar.Text = "Main menu";
            // 
            // tbnNew
            // 
            tbnNew.Caption = "New";
            tbnNew.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.exportAddImage;
            tbnNew.Id = 0;
            tbnNew.Name = "tbnNew";
            // 
            // tbnDelete
            // 
            tbnDelete.Caption = "Delete";
            tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.exportDeleteImage;
            tbnDelete.Id = 2;
            tbnDelete.Name = "tbnDelete";
            tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnSave
            // 
            tbnSave.Caption = "Save";
            tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.exportSaveImage;
            tbnSave.Id = 1;
            tbnSave.Name = "tbnSave";
            tbnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnFinalize
            // 
            btnFinalize.Caption = "Finalise";
            btnFinalize.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.exportFinaliseImage;
            btnFinalize.Id = 5;
            btnFinalize.Name = "btnFinalize";
            btnFinalize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAlerts
            // 
            btnAlerts.Caption = "Alerts";
            btnAlerts.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.accountAlertIcon;
            btnAlerts.Id = 7;
            btnAlerts.Name = "btnAlerts";
            btnAlerts.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSendFhl
            // 
            btnSendFhl.Caption = "Send FHL";
            btnSendFhl.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.transmit_go;
            btnSendFhl.Id = 8;
            btnSendFhl.Name = "btnSendFhl";
            btnSendFhl.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnJobCostingEditor
            // 
            tbnJobCostingEditor.Caption = "Open Job Costing";
            tbnJobCostingEditor.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.AccountBalance;
            tbnJobCostingEditor.Id = 30;
            tbnJobCostingEditor.Name = "tbnJobCostingEditor";
            // 
            // bsiDocumentation
            // 
            bsiDocumentation.Caption = "Documentation";
            bsiDocumentation.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.FolderWithDoc;
            bsiDocumentation.Id = 17;
            bsiDocumentation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(btnAirWaybill),
                new DevExpress.XtraBars.LinkPersistInfo(bsiBackToBack),
                new DevExpress.XtraBars.LinkPersistInfo(bsiCoLoad),
                new DevExpress.XtraBars.LinkPersistInfo(btnBarcodeLabels),
                new DevExpress.XtraBars.LinkPersistInfo(bsiBarcodeLabels),
                new DevExpress.XtraBars.LinkPersistInfo(btnConsignmentSecurityDeclaration),
                new DevExpress.XtraBars.LinkPersistInfo(tbnDeliveryNotes),
                new DevExpress.XtraBars.LinkPersistInfo(btnPrintAds),
                new DevExpress.XtraBars.LinkPersistInfo(btnPrintShipmentManifest),
                new DevExpress.XtraBars.LinkPersistInfo(btnCreateShipmentManifestPdf),
                new DevExpress.XtraBars.LinkPersistInfo(btnOceanExportDocument),
                new DevExpress.XtraBars.LinkPersistInfo(btnHouseBoLLabel)});
            bsiDocumentation.Name = "bsiDocumentation";
            bsiDocumentation.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAirWaybill
            // 
            btnAirWaybill.Caption = "Air Waybill";
            btnAirWaybill.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.page_world;
            btnAirWaybill.Id = 10;
            btnAirWaybill.Name = "btnAirWaybill";
            btnAirWaybill.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnAirWaybill.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bsiBackToBack
            // 
            bsiBackToBack.Caption = "Air Waybill";
            bsiBackToBack.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.page_world;
            bsiBackToBack.Id = 11;
            bsiBackToBack.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(btnMasterAirWaybill),
                new DevExpress.XtraBars.LinkPersistInfo(btnHouseAirWaybill)});
            bsiBackToBack.Name = "bsiBackToBack";
            bsiBackToBack.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            bsiBackToBack.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnMasterAirWaybill
            // 
            btnMasterAirWaybill.Caption = "Master Air Waybill";
            btnMasterAirWaybill.Id = 12;
            btnMasterAirWaybill.Name = "btnMasterAirWaybill";
            // 
            // btnHouseAirWaybill
            // 
            btnHouseAirWaybill.Caption = "House  Air Waybill";
            btnHouseAirWaybill.Id = 13;
            btnHouseAirWaybill.Name = "btnHouseAirWaybill";
            // 
            // bsiCoLoad
            // 
            bsiCoLoad.Caption = "Air Waybill";
            bsiCoLoad.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.page_world;
            bsiCoLoad.Id = 14;
            bsiCoLoad.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(btnMasterHouseAirWaybill),
                new DevExpress.XtraBars.LinkPersistInfo(btnCoLoadHouseAirWaybill)});
            bsiCoLoad.Name = "bsiCoLoad";
            bsiCoLoad.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            bsiCoLoad.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnMasterHouseAirWaybill
            // 
            btnMasterHouseAirWaybill.Caption = "Master House  Air Waybill";
            btnMasterHouseAirWaybill.Id = 15;
            btnMasterHouseAirWaybill.Name = "btnMasterHouseAirWaybill";
            // 
            // btnCoLoadHouseAirWaybill
            // 
            btnCoLoadHouseAirWaybill.Caption = "House  Air Waybill";
            btnCoLoadHouseAirWaybill.Id = 16;
            btnCoLoadHouseAirWaybill.Name = "btnCoLoadHouseAirWaybill";
            // 
            // btnBarcodeLabels
            // 
            btnBarcodeLabels.Caption = "Barcode Label";
            btnBarcodeLabels.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.BarCode;
            btnBarcodeLabels.Id = 18;
            btnBarcodeLabels.Name = "btnBarcodeLabels";
            btnBarcodeLabels.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnBarcodeLabels.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bsiBarcodeLabels
            // 
            bsiBarcodeLabels.Caption = "Barcode Label";
            bsiBarcodeLabels.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.BarCode;
            bsiBarcodeLabels.Id = 23;
            bsiBarcodeLabels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(btnMasterBarcode),
                new DevExpress.XtraBars.LinkPersistInfo(btnHouseBarcode)});
            bsiBarcodeLabels.Name = "bsiBarcodeLabels";
            bsiBarcodeLabels.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            bsiBarcodeLabels.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnMasterBarcode
            // 
            btnMasterBarcode.Caption = "Master Barcode Label";
            btnMasterBarcode.Id = 24;
            btnMasterBarcode.Name = "btnMasterBarcode";
            // 
            // btnHouseBarcode
            // 
            btnHouseBarcode.Caption = "House Barcode Label";
            btnHouseBarcode.Id = 25;
            btnHouseBarcode.Name = "btnHouseBarcode";
            // 
            // btnConsignmentSecurityDeclaration
            // 
            btnConsignmentSecurityDeclaration.Caption = "Consignment Security Declaration";
            btnConsignmentSecurityDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.CSD;
            btnConsignmentSecurityDeclaration.Id = 19;
            btnConsignmentSecurityDeclaration.Name = "btnConsignmentSecurityDeclaration";
            btnConsignmentSecurityDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDeliveryNotes
            // 
            tbnDeliveryNotes.Caption = "&Delivery Notes";
            tbnDeliveryNotes.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.deliveryNote;
            tbnDeliveryNotes.Id = 9;
            tbnDeliveryNotes.Name = "tbnDeliveryNotes";
            tbnDeliveryNotes.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintAds
            // 
            btnPrintAds.Caption = "Print ADS";
            btnPrintAds.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.exportPrintImage;
            btnPrintAds.Id = 6;
            btnPrintAds.Name = "btnPrintAds";
            btnPrintAds.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintShipmentManifest
            // 
            btnPrintShipmentManifest.Caption = "Print Shipment Manifest";
            btnPrintShipmentManifest.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.ManifestEdit;
            btnPrintShipmentManifest.Id = 20;
            btnPrintShipmentManifest.Name = "btnPrintShipmentManifest";
            btnPrintShipmentManifest.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnCreateShipmentManifestPdf
            // 
            btnCreateShipmentManifestPdf.Caption = "Create Shipment Manifest PDF";
            btnCreateShipmentManifestPdf.Id = 21;
            btnCreateShipmentManifestPdf.Name = "btnCreateShipmentManifestPdf";
            // 
            // btnOceanExportDocument
            // 
            btnOceanExportDocument.Caption = "Ocean Export Document";
            btnOceanExportDocument.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.CSD;
            btnOceanExportDocument.Id = 28;
            btnOceanExportDocument.Name = "btnOceanExportDocument";
            // 
            // btnHouseBoLLabel
            // 
            btnHouseBoLLabel.Caption = "House Bill of Lading Label";
            btnHouseBoLLabel.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.page_world;
            btnHouseBoLLabel.Id = 29;
            btnHouseBoLLabel.Name = "btnHouseBoLLabel";
            btnHouseBoLLabel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnIcsDeclaration
            // 
            btnIcsDeclaration.Id = 32;
            btnIcsDeclaration.Name = "btnIcsDeclaration";
            // 
            // btnFinaliseError
            // 
            btnFinaliseError.Caption = "Finalisation Errors";
            btnFinaliseError.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.page_error;
            btnFinaliseError.Id = 33;
            btnFinaliseError.Name = "btnFinaliseError";
            btnFinaliseError.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(955, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 520);
            barDockControlBottom.Size = new System.Drawing.Size(955, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            barDockControlLeft.Size = new System.Drawing.Size(0, 489);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(955, 31);
            barDockControlRight.Size = new System.Drawing.Size(0, 489);
            // 
            // btn
            // 
            btn.Caption = "House Barcode Label";
            btn.Id = 22;
            btn.Name = "btn";
            // 
            // btnOceanExportDocumentMaster
            // 
            btnOceanExportDocumentMaster.Caption = "Ocean Export Document";
            btnOceanExportDocumentMaster.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.CSD;
            btnOceanExportDocumentMaster.Id = 26;
            btnOceanExportDocumentMaster.Name = "btnOceanExportDocumentMaster";
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Master Ocean Documentation";
            barButtonItem2.Id = 27;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // pnlShipmentDetails
            // 
            pnlShipmentDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlShipmentDetails.Location = new System.Drawing.Point(119, 31);
            pnlShipmentDetails.Name = "pnlShipmentDetails";
            pnlShipmentDetails.Size = new System.Drawing.Size(828, 230);
            pnlShipmentDetails.TabIndex = 0;
            // 
            // nbcConsolidationPages
            // 
            nbcConsolidationPages.ActiveGroup = navBarGroup1;
            nbcConsolidationPages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            nbcConsolidationPages.ContentButtonHint = null;
            nbcConsolidationPages.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
                navBarGroup1});
            nbcConsolidationPages.Location = new System.Drawing.Point(8, 31);
            nbcConsolidationPages.Name = "nbcConsolidationPages";
            nbcConsolidationPages.OptionsNavPane.ExpandedWidth = 105;
            nbcConsolidationPages.OptionsNavPane.ShowExpandButton = false;
            nbcConsolidationPages.OptionsNavPane.ShowOverflowButton = false;
            nbcConsolidationPages.OptionsNavPane.ShowOverflowPanel = false;
            nbcConsolidationPages.OptionsNavPane.ShowSplitter = false;
            nbcConsolidationPages.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            nbcConsolidationPages.Size = new System.Drawing.Size(105, 486);
            nbcConsolidationPages.StoreDefaultPaintStyleName = true;
            nbcConsolidationPages.TabIndex = 12;
            nbcConsolidationPages.Text = "navBarControl1";
            nbcConsolidationPages.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(OnSelectedLinkChanged);
            nbcConsolidationPages.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(OnLinkClicked);
            // 
            // navBarGroup1
            // 
            navBarGroup1.Appearance.Options.UseTextOptions = true;
            navBarGroup1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            navBarGroup1.Caption = "TASKS";
            navBarGroup1.Expanded = true;
            navBarGroup1.GroupClientHeight = 500;
            navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            navBarGroup1.Name = "navBarGroup1";
            navBarGroup1.NavigationPaneVisible = false;
            // 
            // xtcTasks
            // 
            xtcTasks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            xtcTasks.Location = new System.Drawing.Point(119, 267);
            xtcTasks.Name = "xtcTasks";
            xtcTasks.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            xtcTasks.Size = new System.Drawing.Size(828, 253);
            xtcTasks.TabIndex = 13;
            // 
            // ShipmentEditorHostView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtcTasks);
            Controls.Add(nbcConsolidationPages);
            Controls.Add(pnlShipmentDetails);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ShipmentEditorHostView";
            Size = new System.Drawing.Size(955, 520);
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)nbcConsolidationPages).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtcTasks).EndInit();
            ResumeLayout(false);
        }
    }
}
