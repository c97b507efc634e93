namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
    partial class OceanDocumentationEditorView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OceanDocumentationEditorView));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkPrintOptions = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnPrintHouseBillOfLading = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintBillOfLadingInstructions = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintStandardShippingNote = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkCreatePdfOptions = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnGenerateHouseBillOfLadingPdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateBillOfLadingInstructionsPdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateStandardShippingNotePdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tlpKeyInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterBillOfLading = new DevExpress.XtraEditors.LabelControl();
            this.lblHouseBillOfLading = new DevExpress.XtraEditors.LabelControl();
            this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.tlpFormLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblCargoInsurance = new DevExpress.XtraEditors.LabelControl();
            this.lblShippersNameAndAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtShippersNameAndAddress = new DevExpress.XtraEditors.MemoEdit();
            this.lblConsigneeNameAndAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtConsigneeNameAndAddress = new DevExpress.XtraEditors.MemoEdit();
            this.lblShippersReference = new DevExpress.XtraEditors.LabelControl();
            this.lblForwardersReference = new DevExpress.XtraEditors.LabelControl();
            this.txtShippersReference = new DevExpress.XtraEditors.TextEdit();
            this.txtForwardersReference = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomsReferenceOrStatus = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomsReferenceOrStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtPlaceofReceipt = new DevExpress.XtraEditors.TextEdit();
            this.txtOceanVessel = new DevExpress.XtraEditors.TextEdit();
            this.txtPortOfLoading = new DevExpress.XtraEditors.TextEdit();
            this.txtPortOfDischarge = new DevExpress.XtraEditors.TextEdit();
            this.txtPlaceOfDelivery = new DevExpress.XtraEditors.TextEdit();
            this.lblPlaceofReceipt = new DevExpress.XtraEditors.LabelControl();
            this.lblOceanVessel = new DevExpress.XtraEditors.LabelControl();
            this.lblPortOfLoading = new DevExpress.XtraEditors.LabelControl();
            this.lblPortOfDischarge = new DevExpress.XtraEditors.LabelControl();
            this.lblPlaceOfDelivery = new DevExpress.XtraEditors.LabelControl();
            this.txtShippingInformation = new DevExpress.XtraEditors.MemoEdit();
            this.lblFreightAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblFreightPayableAt = new DevExpress.XtraEditors.LabelControl();
            this.txtFreightAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtFreightPayableAt = new DevExpress.XtraEditors.TextEdit();
            this.txtPlaceOfIssue = new DevExpress.XtraEditors.TextEdit();
            this.txtDeliveryOfGoods = new DevExpress.XtraEditors.MemoEdit();
            this.lblPlaceOfIssue = new DevExpress.XtraEditors.LabelControl();
            this.lblFreightForwardersNameAndAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalCubeOfGoods = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeightOfGoods = new DevExpress.XtraEditors.LabelControl();
            this.lblTare = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalGrossWeightIncludingTare = new DevExpress.XtraEditors.LabelControl();
            this.lblContainerSizeAndType = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossWeightOfGoods = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalCubeOfGoods = new DevExpress.XtraEditors.TextEdit();
            this.txtInternationalCarrier = new DevExpress.XtraEditors.TextEdit();
            this.txtContainerSizeAndType = new DevExpress.XtraEditors.TextEdit();
            this.txtVehicleRegistrationNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtHauliersName = new DevExpress.XtraEditors.TextEdit();
            this.txtContainerOrVehicleRegistrationNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtBookingNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalGrossWeightIncludingTare = new DevExpress.XtraEditors.TextEdit();
            this.txtFreightForwardersNameAndAddress = new DevExpress.XtraEditors.MemoEdit();
            this.txtSealNumbers = new DevExpress.XtraEditors.MemoEdit();
            this.lblBookingNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblContainerOrVehicleRegistrationNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblSealNumbers = new DevExpress.XtraEditors.LabelControl();
            this.lblHauliersName = new DevExpress.XtraEditors.LabelControl();
            this.lblDeliveryOfGoods = new DevExpress.XtraEditors.LabelControl();
            this.lblVehicleRegistrationNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblShippingNoteHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblShippingInformationCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtNotifyPartyNameAndAddress = new DevExpress.XtraEditors.MemoEdit();
            this.lblNotifyPartyNameAndAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtOtherTransportDetails = new DevExpress.XtraEditors.MemoEdit();
            this.lblOtherTransportDetails = new DevExpress.XtraEditors.LabelControl();
            this.lblInternationalCarrier = new DevExpress.XtraEditors.LabelControl();
            this.txtTare = new DevExpress.XtraEditors.TextEdit();
            this.tlpCargoInsurance = new System.Windows.Forms.TableLayoutPanel();
            this.chkNotCovered = new DevExpress.XtraEditors.CheckEdit();
            this.chkCovered = new DevExpress.XtraEditors.CheckEdit();
            this.lblDateOfIssue = new DevExpress.XtraEditors.LabelControl();
            this.lblNumberOfOriginalBillsOfLading = new DevExpress.XtraEditors.LabelControl();
            this.txtNumberOfOriginalBillsOfLading = new DevExpress.XtraEditors.TextEdit();
            this.dteDateOfIssue = new DevExpress.XtraEditors.DateEdit();
            this.chkExpress = new DevExpress.XtraEditors.CheckEdit();
            this.pnlScrollContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tlpKeyInformation.SuspendLayout();
            this.tlpFormLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippersNameAndAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeNameAndAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippersReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForwardersReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsReferenceOrStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceofReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOceanVessel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortOfLoading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortOfDischarge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfDelivery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightPayableAt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfIssue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryOfGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeightOfGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCubeOfGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternationalCarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContainerSizeAndType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehicleRegistrationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHauliersName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContainerOrVehicleRegistrationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookingNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGrossWeightIncludingTare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightForwardersNameAndAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSealNumbers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotifyPartyNameAndAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherTransportDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTare.Properties)).BeginInit();
            this.tlpCargoInsurance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotCovered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCovered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfOriginalBillsOfLading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateOfIssue.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateOfIssue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpress.Properties)).BeginInit();
            this.pnlScrollContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.barMainMenu });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSaveAndClose,
            this.barLinkPrintOptions,
            this.btnPrintHouseBillOfLading,
            this.btnPrintBillOfLadingInstructions,
            this.btnPrintStandardShippingNote,
            this.barLinkCreatePdfOptions,
            this.btnDelete,
            this.btnGenerateHouseBillOfLadingPdf,
            this.btnGenerateBillOfLadingInstructionsPdf,
            this.btnGenerateStandardShippingNotePdf});
            this.barManager.MaxItemId = 13;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkPrintOptions),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkCreatePdfOptions),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DisableClose = true;
            this.barMainMenu.OptionsBar.DisableCustomization = true;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.RotateWhenVertical = false;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Caption = "&Save && Close";
            this.btnSaveAndClose.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.disk;
            this.btnSaveAndClose.Id = 0;
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barLinkPrintOptions
            // 
            this.barLinkPrintOptions.Caption = "&Print";
            this.barLinkPrintOptions.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.printer;
            this.barLinkPrintOptions.Id = 4;
            this.barLinkPrintOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintHouseBillOfLading),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintBillOfLadingInstructions),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintStandardShippingNote)});
            this.barLinkPrintOptions.Name = "barLinkPrintOptions";
            this.barLinkPrintOptions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintHouseBillOfLading
            // 
            this.btnPrintHouseBillOfLading.Caption = "&House Bill of Lading";
            this.btnPrintHouseBillOfLading.Id = 5;
            this.btnPrintHouseBillOfLading.Name = "btnPrintHouseBillOfLading";
            this.btnPrintHouseBillOfLading.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintBillOfLadingInstructions
            // 
            this.btnPrintBillOfLadingInstructions.Caption = "&Bill of Lading Instructions";
            this.btnPrintBillOfLadingInstructions.Id = 6;
            this.btnPrintBillOfLadingInstructions.Name = "btnPrintBillOfLadingInstructions";
            this.btnPrintBillOfLadingInstructions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintStandardShippingNote
            // 
            this.btnPrintStandardShippingNote.Caption = "Standard Shipping &Note";
            this.btnPrintStandardShippingNote.Id = 7;
            this.btnPrintStandardShippingNote.Name = "btnPrintStandardShippingNote";
            this.btnPrintStandardShippingNote.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barLinkCreatePdfOptions
            // 
            this.barLinkCreatePdfOptions.Caption = "&Create PDF";
            this.barLinkCreatePdfOptions.Id = 8;
            this.barLinkCreatePdfOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGenerateHouseBillOfLadingPdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGenerateBillOfLadingInstructionsPdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGenerateStandardShippingNotePdf)});
            this.barLinkCreatePdfOptions.Name = "barLinkCreatePdfOptions";
            this.barLinkCreatePdfOptions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateHouseBillOfLadingPdf
            // 
            this.btnGenerateHouseBillOfLadingPdf.Caption = "House Bill of Lading";
            this.btnGenerateHouseBillOfLadingPdf.Id = 10;
            this.btnGenerateHouseBillOfLadingPdf.Name = "btnGenerateHouseBillOfLadingPdf";
            this.btnGenerateHouseBillOfLadingPdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateBillOfLadingInstructionsPdf
            // 
            this.btnGenerateBillOfLadingInstructionsPdf.Caption = "Bill of Lading Instructions";
            this.btnGenerateBillOfLadingInstructionsPdf.Id = 11;
            this.btnGenerateBillOfLadingInstructionsPdf.Name = "btnGenerateBillOfLadingInstructionsPdf";
            this.btnGenerateBillOfLadingInstructionsPdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateStandardShippingNotePdf
            // 
            this.btnGenerateStandardShippingNotePdf.Caption = "Standard Shipping Note";
            this.btnGenerateStandardShippingNotePdf.Id = 12;
            this.btnGenerateStandardShippingNotePdf.Name = "btnGenerateStandardShippingNotePdf";
            this.btnGenerateStandardShippingNotePdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.Delete;
            this.btnDelete.Id = 9;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(661, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockControlBottom.Size = new System.Drawing.Size(661, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 530);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(661, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 530);
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tlpKeyInformation);
            this.pnlKeyInformation.Location = new System.Drawing.Point(20, 44);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(617, 32);
            this.pnlKeyInformation.TabIndex = 0;
            // 
            // tlpKeyInformation
            // 
            this.tlpKeyInformation.ColumnCount = 4;
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.58823F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.41177F));
            this.tlpKeyInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpKeyInformation.Controls.Add(this.lblMaster, 0, 0);
            this.tlpKeyInformation.Controls.Add(this.lblHouse, 2, 0);
            this.tlpKeyInformation.Controls.Add(this.lblMasterBillOfLading, 1, 0);
            this.tlpKeyInformation.Controls.Add(this.lblHouseBillOfLading, 3, 0);
            this.tlpKeyInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKeyInformation.Location = new System.Drawing.Point(0, 0);
            this.tlpKeyInformation.Name = "tlpKeyInformation";
            this.tlpKeyInformation.RowCount = 1;
            this.tlpKeyInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpKeyInformation.Size = new System.Drawing.Size(615, 30);
            this.tlpKeyInformation.TabIndex = 0;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaster.Location = new System.Drawing.Point(3, 8);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblMaster.Size = new System.Drawing.Size(64, 13);
            this.lblMaster.TabIndex = 0;
            this.lblMaster.Text = "Master B/L";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouse.Location = new System.Drawing.Point(313, 8);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblHouse.Size = new System.Drawing.Size(64, 13);
            this.lblHouse.TabIndex = 2;
            this.lblHouse.Text = "House B/L";
            // 
            // lblMasterBillOfLading
            // 
            this.lblMasterBillOfLading.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblMasterBillOfLading.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMasterBillOfLading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMasterBillOfLading.Location = new System.Drawing.Point(73, 5);
            this.lblMasterBillOfLading.Name = "lblMasterBillOfLading";
            this.lblMasterBillOfLading.Size = new System.Drawing.Size(234, 20);
            this.lblMasterBillOfLading.TabIndex = 1;
            this.lblMasterBillOfLading.Text = "ZWM456789901234567894";
            // 
            // lblHouseBillOfLading
            // 
            this.lblHouseBillOfLading.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHouseBillOfLading.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHouseBillOfLading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouseBillOfLading.Location = new System.Drawing.Point(383, 5);
            this.lblHouseBillOfLading.Name = "lblHouseBillOfLading";
            this.lblHouseBillOfLading.Size = new System.Drawing.Size(229, 20);
            this.lblHouseBillOfLading.TabIndex = 3;
            this.lblHouseBillOfLading.Text = "ZWM456789901234567894";
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDocumentType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentType.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblDocumentType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDocumentType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblDocumentType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblDocumentType, 3);
            this.lblDocumentType.Location = new System.Drawing.Point(457, 3);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tlpFormLayout.SetRowSpan(this.lblDocumentType, 2);
            this.lblDocumentType.Size = new System.Drawing.Size(178, 37);
            this.lblDocumentType.TabIndex = 6;
            this.lblDocumentType.Text = "XXXXX Shipment";
            // 
            // tlpFormLayout
            // 
            this.tlpFormLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.AutoScroll = true;
            this.tlpFormLayout.AutoSize = true;
            this.tlpFormLayout.ColumnCount = 12;
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFormLayout.Controls.Add(this.lblCargoInsurance, 1, 20);
            this.tlpFormLayout.Controls.Add(this.lblShippersNameAndAddress, 1, 0);
            this.tlpFormLayout.Controls.Add(this.txtShippersNameAndAddress, 1, 1);
            this.tlpFormLayout.Controls.Add(this.lblConsigneeNameAndAddress, 1, 7);
            this.tlpFormLayout.Controls.Add(this.txtConsigneeNameAndAddress, 1, 8);
            this.tlpFormLayout.Controls.Add(this.lblShippersReference, 6, 8);
            this.tlpFormLayout.Controls.Add(this.lblForwardersReference, 6, 9);
            this.tlpFormLayout.Controls.Add(this.txtShippersReference, 9, 8);
            this.tlpFormLayout.Controls.Add(this.txtForwardersReference, 9, 9);
            this.tlpFormLayout.Controls.Add(this.txtCustomsReferenceOrStatus, 6, 4);
            this.tlpFormLayout.Controls.Add(this.lblCustomsReferenceOrStatus, 6, 2);
            this.tlpFormLayout.Controls.Add(this.txtPlaceofReceipt, 9, 11);
            this.tlpFormLayout.Controls.Add(this.txtOceanVessel, 9, 12);
            this.tlpFormLayout.Controls.Add(this.txtPortOfLoading, 9, 13);
            this.tlpFormLayout.Controls.Add(this.txtPortOfDischarge, 9, 14);
            this.tlpFormLayout.Controls.Add(this.txtPlaceOfDelivery, 9, 15);
            this.tlpFormLayout.Controls.Add(this.lblPlaceofReceipt, 6, 11);
            this.tlpFormLayout.Controls.Add(this.lblOceanVessel, 6, 12);
            this.tlpFormLayout.Controls.Add(this.lblPortOfLoading, 6, 13);
            this.tlpFormLayout.Controls.Add(this.lblPortOfDischarge, 6, 14);
            this.tlpFormLayout.Controls.Add(this.lblPlaceOfDelivery, 6, 15);
            this.tlpFormLayout.Controls.Add(this.txtShippingInformation, 1, 17);
            this.tlpFormLayout.Controls.Add(this.lblDocumentType, 8, 0);
            this.tlpFormLayout.Controls.Add(this.lblFreightAmount, 1, 18);
            this.tlpFormLayout.Controls.Add(this.lblFreightPayableAt, 4, 18);
            this.tlpFormLayout.Controls.Add(this.txtFreightAmount, 1, 19);
            this.tlpFormLayout.Controls.Add(this.txtFreightPayableAt, 4, 19);
            this.tlpFormLayout.Controls.Add(this.txtPlaceOfIssue, 7, 19);
            this.tlpFormLayout.Controls.Add(this.txtDeliveryOfGoods, 1, 24);
            this.tlpFormLayout.Controls.Add(this.lblPlaceOfIssue, 7, 18);
            this.tlpFormLayout.Controls.Add(this.lblFreightForwardersNameAndAddress, 1, 25);
            this.tlpFormLayout.Controls.Add(this.lblTotalCubeOfGoods, 10, 25);
            this.tlpFormLayout.Controls.Add(this.lblGrossWeightOfGoods, 8, 25);
            this.tlpFormLayout.Controls.Add(this.lblTare, 8, 27);
            this.tlpFormLayout.Controls.Add(this.lblTotalGrossWeightIncludingTare, 10, 27);
            this.tlpFormLayout.Controls.Add(this.lblContainerSizeAndType, 1, 36);
            this.tlpFormLayout.Controls.Add(this.txtGrossWeightOfGoods, 8, 26);
            this.tlpFormLayout.Controls.Add(this.txtTotalCubeOfGoods, 10, 26);
            this.tlpFormLayout.Controls.Add(this.txtInternationalCarrier, 1, 35);
            this.tlpFormLayout.Controls.Add(this.txtContainerSizeAndType, 1, 37);
            this.tlpFormLayout.Controls.Add(this.txtVehicleRegistrationNumber, 9, 37);
            this.tlpFormLayout.Controls.Add(this.txtHauliersName, 9, 36);
            this.tlpFormLayout.Controls.Add(this.txtContainerOrVehicleRegistrationNumber, 9, 32);
            this.tlpFormLayout.Controls.Add(this.txtBookingNumber, 9, 31);
            this.tlpFormLayout.Controls.Add(this.txtTotalGrossWeightIncludingTare, 10, 28);
            this.tlpFormLayout.Controls.Add(this.txtFreightForwardersNameAndAddress, 1, 26);
            this.tlpFormLayout.Controls.Add(this.txtSealNumbers, 9, 34);
            this.tlpFormLayout.Controls.Add(this.lblBookingNumber, 6, 31);
            this.tlpFormLayout.Controls.Add(this.lblContainerOrVehicleRegistrationNumber, 6, 32);
            this.tlpFormLayout.Controls.Add(this.lblSealNumbers, 6, 34);
            this.tlpFormLayout.Controls.Add(this.lblHauliersName, 6, 36);
            this.tlpFormLayout.Controls.Add(this.lblDeliveryOfGoods, 1, 23);
            this.tlpFormLayout.Controls.Add(this.lblVehicleRegistrationNumber, 5, 37);
            this.tlpFormLayout.Controls.Add(this.lblShippingNoteHeader, 1, 22);
            this.tlpFormLayout.Controls.Add(this.lblShippingInformationCaption, 1, 16);
            this.tlpFormLayout.Controls.Add(this.txtNotifyPartyNameAndAddress, 1, 13);
            this.tlpFormLayout.Controls.Add(this.lblNotifyPartyNameAndAddress, 1, 12);
            this.tlpFormLayout.Controls.Add(this.txtOtherTransportDetails, 1, 31);
            this.tlpFormLayout.Controls.Add(this.lblOtherTransportDetails, 1, 30);
            this.tlpFormLayout.Controls.Add(this.lblInternationalCarrier, 1, 33);
            this.tlpFormLayout.Controls.Add(this.txtTare, 8, 28);
            this.tlpFormLayout.Controls.Add(this.tlpCargoInsurance, 1, 21);
            this.tlpFormLayout.Controls.Add(this.lblDateOfIssue, 8, 20);
            this.tlpFormLayout.Controls.Add(this.lblNumberOfOriginalBillsOfLading, 5, 20);
            this.tlpFormLayout.Controls.Add(this.txtNumberOfOriginalBillsOfLading, 5, 21);
            this.tlpFormLayout.Controls.Add(this.dteDateOfIssue, 8, 21);
            this.tlpFormLayout.Controls.Add(this.chkExpress, 6, 7);
            this.tlpFormLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpFormLayout.Name = "tlpFormLayout";
            this.tlpFormLayout.RowCount = 40;
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 335F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpFormLayout.Size = new System.Drawing.Size(645, 1266);
            this.tlpFormLayout.TabIndex = 0;
            // 
            // lblCargoInsurance
            // 
            this.lblCargoInsurance.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCargoInsurance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblCargoInsurance, 3);
            this.lblCargoInsurance.Location = new System.Drawing.Point(10, 778);
            this.lblCargoInsurance.Name = "lblCargoInsurance";
            this.lblCargoInsurance.Size = new System.Drawing.Size(241, 13);
            this.lblCargoInsurance.TabIndex = 31;
            this.lblCargoInsurance.Text = "Cargo Insurance through the undersigned";
            // 
            // lblShippersNameAndAddress
            // 
            this.lblShippersNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblShippersNameAndAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblShippersNameAndAddress, 4);
            this.lblShippersNameAndAddress.Location = new System.Drawing.Point(10, 11);
            this.lblShippersNameAndAddress.Name = "lblShippersNameAndAddress";
            this.lblShippersNameAndAddress.Size = new System.Drawing.Size(291, 13);
            this.lblShippersNameAndAddress.TabIndex = 0;
            this.lblShippersNameAndAddress.Text = "Shipper's Name and Address";
            // 
            // txtShippersNameAndAddress
            // 
            this.txtShippersNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtShippersNameAndAddress, 4);
            this.txtShippersNameAndAddress.EditValue = "1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789X";
            this.txtShippersNameAndAddress.Location = new System.Drawing.Point(10, 30);
            this.txtShippersNameAndAddress.MenuManager = this.barManager;
            this.txtShippersNameAndAddress.Name = "txtShippersNameAndAddress";
            this.txtShippersNameAndAddress.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShippersNameAndAddress.Properties.Appearance.Options.UseFont = true;
            this.txtShippersNameAndAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShippersNameAndAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpFormLayout.SetRowSpan(this.txtShippersNameAndAddress, 5);
            this.txtShippersNameAndAddress.Size = new System.Drawing.Size(291, 61);
            this.txtShippersNameAndAddress.TabIndex = 1;
            this.txtShippersNameAndAddress.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblConsigneeNameAndAddress
            // 
            this.lblConsigneeNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblConsigneeNameAndAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblConsigneeNameAndAddress, 4);
            this.lblConsigneeNameAndAddress.Location = new System.Drawing.Point(10, 119);
            this.lblConsigneeNameAndAddress.Name = "lblConsigneeNameAndAddress";
            this.lblConsigneeNameAndAddress.Size = new System.Drawing.Size(291, 13);
            this.lblConsigneeNameAndAddress.TabIndex = 2;
            this.lblConsigneeNameAndAddress.Text = "Consignee's Name and Address";
            // 
            // txtConsigneeNameAndAddress
            // 
            this.txtConsigneeNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtConsigneeNameAndAddress, 4);
            this.txtConsigneeNameAndAddress.EditValue = "1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789X";
            this.txtConsigneeNameAndAddress.Location = new System.Drawing.Point(10, 138);
            this.txtConsigneeNameAndAddress.MenuManager = this.barManager;
            this.txtConsigneeNameAndAddress.Name = "txtConsigneeNameAndAddress";
            this.txtConsigneeNameAndAddress.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsigneeNameAndAddress.Properties.Appearance.Options.UseFont = true;
            this.txtConsigneeNameAndAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConsigneeNameAndAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpFormLayout.SetRowSpan(this.txtConsigneeNameAndAddress, 3);
            this.txtConsigneeNameAndAddress.Size = new System.Drawing.Size(291, 75);
            this.txtConsigneeNameAndAddress.TabIndex = 3;
            this.txtConsigneeNameAndAddress.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblShippersReference
            // 
            this.lblShippersReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblShippersReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblShippersReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblShippersReference, 3);
            this.lblShippersReference.Location = new System.Drawing.Point(337, 142);
            this.lblShippersReference.Name = "lblShippersReference";
            this.lblShippersReference.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblShippersReference.Size = new System.Drawing.Size(129, 13);
            this.lblShippersReference.TabIndex = 10;
            this.lblShippersReference.Text = "Shipper's Reference:";
            // 
            // lblForwardersReference
            // 
            this.lblForwardersReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblForwardersReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblForwardersReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblForwardersReference, 3);
            this.lblForwardersReference.Location = new System.Drawing.Point(337, 169);
            this.lblForwardersReference.Name = "lblForwardersReference";
            this.lblForwardersReference.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblForwardersReference.Size = new System.Drawing.Size(129, 13);
            this.lblForwardersReference.TabIndex = 12;
            this.lblForwardersReference.Text = "Forwarder's Reference:";
            // 
            // txtShippersReference
            // 
            this.txtShippersReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtShippersReference, 2);
            this.txtShippersReference.EditValue = "ABC4567890123456789";
            this.txtShippersReference.Location = new System.Drawing.Point(472, 138);
            this.txtShippersReference.MenuManager = this.barManager;
            this.txtShippersReference.Name = "txtShippersReference";
            this.txtShippersReference.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtShippersReference.Properties.Appearance.Options.UseFont = true;
            this.txtShippersReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShippersReference.Properties.MaxLength = 19;
            this.txtShippersReference.Size = new System.Drawing.Size(163, 20);
            this.txtShippersReference.TabIndex = 11;
            // 
            // txtForwardersReference
            // 
            this.txtForwardersReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtForwardersReference, 2);
            this.txtForwardersReference.Location = new System.Drawing.Point(472, 165);
            this.txtForwardersReference.MenuManager = this.barManager;
            this.txtForwardersReference.Name = "txtForwardersReference";
            this.txtForwardersReference.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtForwardersReference.Properties.Appearance.Options.UseFont = true;
            this.txtForwardersReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtForwardersReference.Properties.MaxLength = 19;
            this.txtForwardersReference.Size = new System.Drawing.Size(163, 20);
            this.txtForwardersReference.TabIndex = 13;
            // 
            // txtCustomsReferenceOrStatus
            // 
            this.txtCustomsReferenceOrStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtCustomsReferenceOrStatus, 5);
            this.txtCustomsReferenceOrStatus.EditValue = "6GB49394828900-123456789012345678967890";
            this.txtCustomsReferenceOrStatus.Location = new System.Drawing.Point(337, 72);
            this.txtCustomsReferenceOrStatus.MenuManager = this.barManager;
            this.txtCustomsReferenceOrStatus.Name = "txtCustomsReferenceOrStatus";
            this.txtCustomsReferenceOrStatus.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtCustomsReferenceOrStatus.Properties.Appearance.Options.UseFont = true;
            this.txtCustomsReferenceOrStatus.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustomsReferenceOrStatus.Properties.MaxLength = 40;
            this.tlpFormLayout.SetRowSpan(this.txtCustomsReferenceOrStatus, 2);
            this.txtCustomsReferenceOrStatus.Size = new System.Drawing.Size(298, 20);
            this.txtCustomsReferenceOrStatus.TabIndex = 8;
            // 
            // lblCustomsReferenceOrStatus
            // 
            this.lblCustomsReferenceOrStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsReferenceOrStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblCustomsReferenceOrStatus, 4);
            this.lblCustomsReferenceOrStatus.Location = new System.Drawing.Point(337, 50);
            this.lblCustomsReferenceOrStatus.Name = "lblCustomsReferenceOrStatus";
            this.tlpFormLayout.SetRowSpan(this.lblCustomsReferenceOrStatus, 2);
            this.lblCustomsReferenceOrStatus.Size = new System.Drawing.Size(206, 13);
            this.lblCustomsReferenceOrStatus.TabIndex = 7;
            this.lblCustomsReferenceOrStatus.Text = "Customs Reference/Status:";
            // 
            // txtPlaceofReceipt
            // 
            this.txtPlaceofReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtPlaceofReceipt, 2);
            this.txtPlaceofReceipt.Location = new System.Drawing.Point(472, 219);
            this.txtPlaceofReceipt.MenuManager = this.barManager;
            this.txtPlaceofReceipt.Name = "txtPlaceofReceipt";
            this.txtPlaceofReceipt.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtPlaceofReceipt.Properties.Appearance.Options.UseFont = true;
            this.txtPlaceofReceipt.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlaceofReceipt.Properties.MaxLength = 19;
            this.txtPlaceofReceipt.Size = new System.Drawing.Size(163, 20);
            this.txtPlaceofReceipt.TabIndex = 15;
            // 
            // txtOceanVessel
            // 
            this.txtOceanVessel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtOceanVessel, 2);
            this.txtOceanVessel.Location = new System.Drawing.Point(472, 246);
            this.txtOceanVessel.MenuManager = this.barManager;
            this.txtOceanVessel.Name = "txtOceanVessel";
            this.txtOceanVessel.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtOceanVessel.Properties.Appearance.Options.UseFont = true;
            this.txtOceanVessel.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOceanVessel.Properties.MaxLength = 19;
            this.txtOceanVessel.Size = new System.Drawing.Size(163, 20);
            this.txtOceanVessel.TabIndex = 17;
            // 
            // txtPortOfLoading
            // 
            this.txtPortOfLoading.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtPortOfLoading, 2);
            this.txtPortOfLoading.Location = new System.Drawing.Point(472, 273);
            this.txtPortOfLoading.MenuManager = this.barManager;
            this.txtPortOfLoading.Name = "txtPortOfLoading";
            this.txtPortOfLoading.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtPortOfLoading.Properties.Appearance.Options.UseFont = true;
            this.txtPortOfLoading.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPortOfLoading.Properties.MaxLength = 19;
            this.txtPortOfLoading.Size = new System.Drawing.Size(163, 20);
            this.txtPortOfLoading.TabIndex = 19;
            // 
            // txtPortOfDischarge
            // 
            this.txtPortOfDischarge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtPortOfDischarge, 2);
            this.txtPortOfDischarge.Location = new System.Drawing.Point(472, 300);
            this.txtPortOfDischarge.MenuManager = this.barManager;
            this.txtPortOfDischarge.Name = "txtPortOfDischarge";
            this.txtPortOfDischarge.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtPortOfDischarge.Properties.Appearance.Options.UseFont = true;
            this.txtPortOfDischarge.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPortOfDischarge.Properties.MaxLength = 19;
            this.txtPortOfDischarge.Size = new System.Drawing.Size(163, 20);
            this.txtPortOfDischarge.TabIndex = 21;
            // 
            // txtPlaceOfDelivery
            // 
            this.txtPlaceOfDelivery.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtPlaceOfDelivery, 2);
            this.txtPlaceOfDelivery.Location = new System.Drawing.Point(472, 327);
            this.txtPlaceOfDelivery.MenuManager = this.barManager;
            this.txtPlaceOfDelivery.Name = "txtPlaceOfDelivery";
            this.txtPlaceOfDelivery.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtPlaceOfDelivery.Properties.Appearance.Options.UseFont = true;
            this.txtPlaceOfDelivery.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlaceOfDelivery.Properties.MaxLength = 19;
            this.txtPlaceOfDelivery.Size = new System.Drawing.Size(163, 20);
            this.txtPlaceOfDelivery.TabIndex = 23;
            // 
            // lblPlaceofReceipt
            // 
            this.lblPlaceofReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPlaceofReceipt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceofReceipt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblPlaceofReceipt, 3);
            this.lblPlaceofReceipt.Location = new System.Drawing.Point(337, 223);
            this.lblPlaceofReceipt.Name = "lblPlaceofReceipt";
            this.lblPlaceofReceipt.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPlaceofReceipt.Size = new System.Drawing.Size(129, 13);
            this.lblPlaceofReceipt.TabIndex = 14;
            this.lblPlaceofReceipt.Text = "Place of receipt:";
            // 
            // lblOceanVessel
            // 
            this.lblOceanVessel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblOceanVessel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOceanVessel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblOceanVessel, 3);
            this.lblOceanVessel.Location = new System.Drawing.Point(337, 250);
            this.lblOceanVessel.Name = "lblOceanVessel";
            this.lblOceanVessel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblOceanVessel.Size = new System.Drawing.Size(129, 13);
            this.lblOceanVessel.TabIndex = 16;
            this.lblOceanVessel.Text = "Ocean vessel:";
            // 
            // lblPortOfLoading
            // 
            this.lblPortOfLoading.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPortOfLoading.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPortOfLoading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblPortOfLoading, 3);
            this.lblPortOfLoading.Location = new System.Drawing.Point(337, 277);
            this.lblPortOfLoading.Name = "lblPortOfLoading";
            this.lblPortOfLoading.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPortOfLoading.Size = new System.Drawing.Size(129, 13);
            this.lblPortOfLoading.TabIndex = 18;
            this.lblPortOfLoading.Text = "Port of loading:";
            // 
            // lblPortOfDischarge
            // 
            this.lblPortOfDischarge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPortOfDischarge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPortOfDischarge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblPortOfDischarge, 3);
            this.lblPortOfDischarge.Location = new System.Drawing.Point(337, 304);
            this.lblPortOfDischarge.Name = "lblPortOfDischarge";
            this.lblPortOfDischarge.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPortOfDischarge.Size = new System.Drawing.Size(129, 13);
            this.lblPortOfDischarge.TabIndex = 20;
            this.lblPortOfDischarge.Text = "Port of discharge:";
            // 
            // lblPlaceOfDelivery
            // 
            this.lblPlaceOfDelivery.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPlaceOfDelivery.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfDelivery.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblPlaceOfDelivery, 3);
            this.lblPlaceOfDelivery.Location = new System.Drawing.Point(337, 331);
            this.lblPlaceOfDelivery.Name = "lblPlaceOfDelivery";
            this.lblPlaceOfDelivery.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPlaceOfDelivery.Size = new System.Drawing.Size(129, 13);
            this.lblPlaceOfDelivery.TabIndex = 22;
            this.lblPlaceOfDelivery.Text = "Place of delivery:";
            // 
            // txtShippingInformation
            // 
            this.txtShippingInformation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtShippingInformation, 10);
            this.txtShippingInformation.EditValue = resources.GetString("txtShippingInformation.EditValue");
            this.txtShippingInformation.Location = new System.Drawing.Point(10, 381);
            this.txtShippingInformation.MenuManager = this.barManager;
            this.txtShippingInformation.Name = "txtShippingInformation";
            this.txtShippingInformation.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShippingInformation.Properties.Appearance.Options.UseFont = true;
            this.txtShippingInformation.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShippingInformation.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtShippingInformation.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.txtShippingMarks_BeforeShowMenu);
            this.txtShippingInformation.Size = new System.Drawing.Size(625, 329);
            this.txtShippingInformation.TabIndex = 24;
            this.txtShippingInformation.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblFreightAmount
            // 
            this.lblFreightAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFreightAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFreightAmount.Location = new System.Drawing.Point(10, 724);
            this.lblFreightAmount.Name = "lblFreightAmount";
            this.lblFreightAmount.Size = new System.Drawing.Size(114, 13);
            this.lblFreightAmount.TabIndex = 25;
            this.lblFreightAmount.Text = "Freight Amount";
            // 
            // lblFreightPayableAt
            // 
            this.lblFreightPayableAt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFreightPayableAt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblFreightPayableAt, 3);
            this.lblFreightPayableAt.Location = new System.Drawing.Point(257, 724);
            this.lblFreightPayableAt.Name = "lblFreightPayableAt";
            this.lblFreightPayableAt.Size = new System.Drawing.Size(144, 13);
            this.lblFreightPayableAt.TabIndex = 27;
            this.lblFreightPayableAt.Text = "Freight payable at";
            // 
            // txtFreightAmount
            // 
            this.txtFreightAmount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtFreightAmount.EditValue = "123456789012.99";
            this.txtFreightAmount.Location = new System.Drawing.Point(10, 743);
            this.txtFreightAmount.MenuManager = this.barManager;
            this.txtFreightAmount.Name = "txtFreightAmount";
            this.txtFreightAmount.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtFreightAmount.Properties.Appearance.Options.UseFont = true;
            this.txtFreightAmount.Properties.MaxLength = 15;
            this.txtFreightAmount.Size = new System.Drawing.Size(114, 20);
            this.txtFreightAmount.TabIndex = 26;
            // 
            // txtFreightPayableAt
            // 
            this.txtFreightPayableAt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtFreightPayableAt, 3);
            this.txtFreightPayableAt.EditValue = "ABC4567890123456789";
            this.txtFreightPayableAt.Location = new System.Drawing.Point(257, 743);
            this.txtFreightPayableAt.MenuManager = this.barManager;
            this.txtFreightPayableAt.Name = "txtFreightPayableAt";
            this.txtFreightPayableAt.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtFreightPayableAt.Properties.Appearance.Options.UseFont = true;
            this.txtFreightPayableAt.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFreightPayableAt.Properties.MaxLength = 19;
            this.txtFreightPayableAt.Size = new System.Drawing.Size(144, 20);
            this.txtFreightPayableAt.TabIndex = 28;
            // 
            // txtPlaceOfIssue
            // 
            this.txtPlaceOfIssue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtPlaceOfIssue, 4);
            this.txtPlaceOfIssue.EditValue = "ABC456789012345678901234567890";
            this.txtPlaceOfIssue.Location = new System.Drawing.Point(407, 743);
            this.txtPlaceOfIssue.MenuManager = this.barManager;
            this.txtPlaceOfIssue.Name = "txtPlaceOfIssue";
            this.txtPlaceOfIssue.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtPlaceOfIssue.Properties.Appearance.Options.UseFont = true;
            this.txtPlaceOfIssue.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlaceOfIssue.Properties.MaxLength = 30;
            this.txtPlaceOfIssue.Size = new System.Drawing.Size(228, 20);
            this.txtPlaceOfIssue.TabIndex = 30;
            // 
            // txtDeliveryOfGoods
            // 
            this.txtDeliveryOfGoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtDeliveryOfGoods, 6);
            this.txtDeliveryOfGoods.EditValue = resources.GetString("txtDeliveryOfGoods.EditValue");
            this.txtDeliveryOfGoods.Location = new System.Drawing.Point(10, 878);
            this.txtDeliveryOfGoods.MenuManager = this.barManager;
            this.txtDeliveryOfGoods.Name = "txtDeliveryOfGoods";
            this.txtDeliveryOfGoods.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeliveryOfGoods.Properties.Appearance.Options.UseFont = true;
            this.txtDeliveryOfGoods.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeliveryOfGoods.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDeliveryOfGoods.Size = new System.Drawing.Size(391, 74);
            this.txtDeliveryOfGoods.TabIndex = 39;
            this.txtDeliveryOfGoods.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblPlaceOfIssue
            // 
            this.lblPlaceOfIssue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPlaceOfIssue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblPlaceOfIssue, 3);
            this.lblPlaceOfIssue.Location = new System.Drawing.Point(407, 724);
            this.lblPlaceOfIssue.Name = "lblPlaceOfIssue";
            this.lblPlaceOfIssue.Size = new System.Drawing.Size(136, 13);
            this.lblPlaceOfIssue.TabIndex = 29;
            this.lblPlaceOfIssue.Text = "Place of Issue";
            // 
            // lblFreightForwardersNameAndAddress
            // 
            this.lblFreightForwardersNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFreightForwardersNameAndAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblFreightForwardersNameAndAddress, 3);
            this.lblFreightForwardersNameAndAddress.Location = new System.Drawing.Point(10, 966);
            this.lblFreightForwardersNameAndAddress.Name = "lblFreightForwardersNameAndAddress";
            this.lblFreightForwardersNameAndAddress.Size = new System.Drawing.Size(241, 13);
            this.lblFreightForwardersNameAndAddress.TabIndex = 40;
            this.lblFreightForwardersNameAndAddress.Text = "Freight Forwarder's name and Address";
            // 
            // lblTotalCubeOfGoods
            // 
            this.lblTotalCubeOfGoods.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalCubeOfGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTotalCubeOfGoods.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalCubeOfGoods.Location = new System.Drawing.Point(549, 966);
            this.lblTotalCubeOfGoods.Name = "lblTotalCubeOfGoods";
            this.lblTotalCubeOfGoods.Size = new System.Drawing.Size(86, 13);
            this.lblTotalCubeOfGoods.TabIndex = 50;
            this.lblTotalCubeOfGoods.Text = "Tot cube of goods";
            // 
            // lblGrossWeightOfGoods
            // 
            this.lblGrossWeightOfGoods.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossWeightOfGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblGrossWeightOfGoods.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblGrossWeightOfGoods, 2);
            this.lblGrossWeightOfGoods.Location = new System.Drawing.Point(457, 966);
            this.lblGrossWeightOfGoods.Name = "lblGrossWeightOfGoods";
            this.lblGrossWeightOfGoods.Size = new System.Drawing.Size(86, 13);
            this.lblGrossWeightOfGoods.TabIndex = 48;
            this.lblGrossWeightOfGoods.Text = "Tot gwt of goods";
            // 
            // lblTare
            // 
            this.lblTare.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTare.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTare.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblTare, 2);
            this.lblTare.Location = new System.Drawing.Point(457, 1020);
            this.lblTare.Name = "lblTare";
            this.lblTare.Size = new System.Drawing.Size(86, 13);
            this.lblTare.TabIndex = 52;
            this.lblTare.Text = "Tare (Kg)";
            // 
            // lblTotalGrossWeightIncludingTare
            // 
            this.lblTotalGrossWeightIncludingTare.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalGrossWeightIncludingTare.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTotalGrossWeightIncludingTare.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalGrossWeightIncludingTare.Location = new System.Drawing.Point(549, 1020);
            this.lblTotalGrossWeightIncludingTare.Name = "lblTotalGrossWeightIncludingTare";
            this.lblTotalGrossWeightIncludingTare.Size = new System.Drawing.Size(86, 13);
            this.lblTotalGrossWeightIncludingTare.TabIndex = 54;
            this.lblTotalGrossWeightIncludingTare.Text = "Tot gwt incl tare";
            // 
            // lblContainerSizeAndType
            // 
            this.lblContainerSizeAndType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblContainerSizeAndType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblContainerSizeAndType, 3);
            this.lblContainerSizeAndType.Location = new System.Drawing.Point(10, 1208);
            this.lblContainerSizeAndType.Name = "lblContainerSizeAndType";
            this.lblContainerSizeAndType.Size = new System.Drawing.Size(241, 13);
            this.lblContainerSizeAndType.TabIndex = 46;
            this.lblContainerSizeAndType.Text = "Container/Vehicle size and type";
            // 
            // txtGrossWeightOfGoods
            // 
            this.txtGrossWeightOfGoods.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtGrossWeightOfGoods, 2);
            this.txtGrossWeightOfGoods.EditValue = "12345678.9";
            this.txtGrossWeightOfGoods.Location = new System.Drawing.Point(457, 985);
            this.txtGrossWeightOfGoods.MenuManager = this.barManager;
            this.txtGrossWeightOfGoods.Name = "txtGrossWeightOfGoods";
            this.txtGrossWeightOfGoods.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtGrossWeightOfGoods.Properties.Appearance.Options.UseFont = true;
            this.txtGrossWeightOfGoods.Size = new System.Drawing.Size(86, 20);
            this.txtGrossWeightOfGoods.TabIndex = 49;
            // 
            // txtTotalCubeOfGoods
            // 
            this.txtTotalCubeOfGoods.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTotalCubeOfGoods.EditValue = "12345678.9";
            this.txtTotalCubeOfGoods.Location = new System.Drawing.Point(549, 985);
            this.txtTotalCubeOfGoods.MenuManager = this.barManager;
            this.txtTotalCubeOfGoods.Name = "txtTotalCubeOfGoods";
            this.txtTotalCubeOfGoods.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtTotalCubeOfGoods.Properties.Appearance.Options.UseFont = true;
            this.txtTotalCubeOfGoods.Size = new System.Drawing.Size(86, 20);
            this.txtTotalCubeOfGoods.TabIndex = 51;
            // 
            // txtInternationalCarrier
            // 
            this.txtInternationalCarrier.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtInternationalCarrier, 4);
            this.txtInternationalCarrier.EditValue = "123456789012.99";
            this.txtInternationalCarrier.Location = new System.Drawing.Point(10, 1174);
            this.txtInternationalCarrier.MenuManager = this.barManager;
            this.txtInternationalCarrier.Name = "txtInternationalCarrier";
            this.txtInternationalCarrier.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtInternationalCarrier.Properties.Appearance.Options.UseFont = true;
            this.txtInternationalCarrier.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInternationalCarrier.Properties.MaxLength = 40;
            this.txtInternationalCarrier.Size = new System.Drawing.Size(291, 20);
            this.txtInternationalCarrier.TabIndex = 45;
            // 
            // txtContainerSizeAndType
            // 
            this.txtContainerSizeAndType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtContainerSizeAndType, 2);
            this.txtContainerSizeAndType.EditValue = "123456789012.99";
            this.txtContainerSizeAndType.Location = new System.Drawing.Point(10, 1228);
            this.txtContainerSizeAndType.MenuManager = this.barManager;
            this.txtContainerSizeAndType.Name = "txtContainerSizeAndType";
            this.txtContainerSizeAndType.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtContainerSizeAndType.Properties.Appearance.Options.UseFont = true;
            this.txtContainerSizeAndType.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContainerSizeAndType.Properties.MaxLength = 26;
            this.txtContainerSizeAndType.Size = new System.Drawing.Size(194, 20);
            this.txtContainerSizeAndType.TabIndex = 47;
            // 
            // txtVehicleRegistrationNumber
            // 
            this.txtVehicleRegistrationNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtVehicleRegistrationNumber, 2);
            this.txtVehicleRegistrationNumber.EditValue = "123456789012.99";
            this.txtVehicleRegistrationNumber.Location = new System.Drawing.Point(472, 1228);
            this.txtVehicleRegistrationNumber.MenuManager = this.barManager;
            this.txtVehicleRegistrationNumber.Name = "txtVehicleRegistrationNumber";
            this.txtVehicleRegistrationNumber.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtVehicleRegistrationNumber.Properties.Appearance.Options.UseFont = true;
            this.txtVehicleRegistrationNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVehicleRegistrationNumber.Properties.MaxLength = 17;
            this.txtVehicleRegistrationNumber.Size = new System.Drawing.Size(163, 20);
            this.txtVehicleRegistrationNumber.TabIndex = 65;
            // 
            // txtHauliersName
            // 
            this.txtHauliersName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtHauliersName, 2);
            this.txtHauliersName.EditValue = "123456789012.99";
            this.txtHauliersName.Location = new System.Drawing.Point(472, 1201);
            this.txtHauliersName.MenuManager = this.barManager;
            this.txtHauliersName.Name = "txtHauliersName";
            this.txtHauliersName.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtHauliersName.Properties.Appearance.Options.UseFont = true;
            this.txtHauliersName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHauliersName.Properties.MaxLength = 17;
            this.txtHauliersName.Size = new System.Drawing.Size(163, 20);
            this.txtHauliersName.TabIndex = 63;
            // 
            // txtContainerOrVehicleRegistrationNumber
            // 
            this.txtContainerOrVehicleRegistrationNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtContainerOrVehicleRegistrationNumber, 2);
            this.txtContainerOrVehicleRegistrationNumber.EditValue = "123456789012.99";
            this.txtContainerOrVehicleRegistrationNumber.Location = new System.Drawing.Point(472, 1120);
            this.txtContainerOrVehicleRegistrationNumber.MenuManager = this.barManager;
            this.txtContainerOrVehicleRegistrationNumber.Name = "txtContainerOrVehicleRegistrationNumber";
            this.txtContainerOrVehicleRegistrationNumber.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtContainerOrVehicleRegistrationNumber.Properties.Appearance.Options.UseFont = true;
            this.txtContainerOrVehicleRegistrationNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContainerOrVehicleRegistrationNumber.Properties.MaxLength = 19;
            this.txtContainerOrVehicleRegistrationNumber.Size = new System.Drawing.Size(163, 20);
            this.txtContainerOrVehicleRegistrationNumber.TabIndex = 59;
            // 
            // txtBookingNumber
            // 
            this.txtBookingNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtBookingNumber, 2);
            this.txtBookingNumber.EditValue = "123456789012.99";
            this.txtBookingNumber.Location = new System.Drawing.Point(472, 1093);
            this.txtBookingNumber.MenuManager = this.barManager;
            this.txtBookingNumber.Name = "txtBookingNumber";
            this.txtBookingNumber.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtBookingNumber.Properties.Appearance.Options.UseFont = true;
            this.txtBookingNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBookingNumber.Properties.MaxLength = 19;
            this.txtBookingNumber.Size = new System.Drawing.Size(163, 20);
            this.txtBookingNumber.TabIndex = 57;
            // 
            // txtTotalGrossWeightIncludingTare
            // 
            this.txtTotalGrossWeightIncludingTare.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTotalGrossWeightIncludingTare.EditValue = "12345678.9";
            this.txtTotalGrossWeightIncludingTare.Location = new System.Drawing.Point(549, 1039);
            this.txtTotalGrossWeightIncludingTare.MenuManager = this.barManager;
            this.txtTotalGrossWeightIncludingTare.Name = "txtTotalGrossWeightIncludingTare";
            this.txtTotalGrossWeightIncludingTare.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtTotalGrossWeightIncludingTare.Properties.Appearance.Options.UseFont = true;
            this.tlpFormLayout.SetRowSpan(this.txtTotalGrossWeightIncludingTare, 2);
            this.txtTotalGrossWeightIncludingTare.Size = new System.Drawing.Size(86, 20);
            this.txtTotalGrossWeightIncludingTare.TabIndex = 55;
            // 
            // txtFreightForwardersNameAndAddress
            // 
            this.txtFreightForwardersNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtFreightForwardersNameAndAddress, 4);
            this.txtFreightForwardersNameAndAddress.EditValue = "W23456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789X";
            this.txtFreightForwardersNameAndAddress.Location = new System.Drawing.Point(10, 985);
            this.txtFreightForwardersNameAndAddress.MenuManager = this.barManager;
            this.txtFreightForwardersNameAndAddress.Name = "txtFreightForwardersNameAndAddress";
            this.txtFreightForwardersNameAndAddress.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFreightForwardersNameAndAddress.Properties.Appearance.Options.UseFont = true;
            this.txtFreightForwardersNameAndAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFreightForwardersNameAndAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpFormLayout.SetRowSpan(this.txtFreightForwardersNameAndAddress, 3);
            this.txtFreightForwardersNameAndAddress.Size = new System.Drawing.Size(291, 62);
            this.txtFreightForwardersNameAndAddress.TabIndex = 41;
            this.txtFreightForwardersNameAndAddress.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // txtSealNumbers
            // 
            this.txtSealNumbers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtSealNumbers, 2);
            this.txtSealNumbers.EditValue = "1234567890123456789012345678901234567890123456789012345X";
            this.txtSealNumbers.Location = new System.Drawing.Point(472, 1160);
            this.txtSealNumbers.MenuManager = this.barManager;
            this.txtSealNumbers.Name = "txtSealNumbers";
            this.txtSealNumbers.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSealNumbers.Properties.Appearance.Options.UseFont = true;
            this.txtSealNumbers.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSealNumbers.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpFormLayout.SetRowSpan(this.txtSealNumbers, 2);
            this.txtSealNumbers.Size = new System.Drawing.Size(163, 35);
            this.txtSealNumbers.TabIndex = 61;
            this.txtSealNumbers.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblBookingNumber
            // 
            this.lblBookingNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblBookingNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBookingNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblBookingNumber, 3);
            this.lblBookingNumber.Location = new System.Drawing.Point(337, 1097);
            this.lblBookingNumber.Name = "lblBookingNumber";
            this.lblBookingNumber.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblBookingNumber.Size = new System.Drawing.Size(129, 13);
            this.lblBookingNumber.TabIndex = 56;
            this.lblBookingNumber.Text = "Booking Number:";
            // 
            // lblContainerOrVehicleRegistrationNumber
            // 
            this.lblContainerOrVehicleRegistrationNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblContainerOrVehicleRegistrationNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblContainerOrVehicleRegistrationNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblContainerOrVehicleRegistrationNumber, 3);
            this.lblContainerOrVehicleRegistrationNumber.Location = new System.Drawing.Point(337, 1124);
            this.lblContainerOrVehicleRegistrationNumber.Name = "lblContainerOrVehicleRegistrationNumber";
            this.lblContainerOrVehicleRegistrationNumber.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblContainerOrVehicleRegistrationNumber.Size = new System.Drawing.Size(129, 13);
            this.lblContainerOrVehicleRegistrationNumber.TabIndex = 58;
            this.lblContainerOrVehicleRegistrationNumber.Text = "Container/Vehicle Reg No:";
            // 
            // lblSealNumbers
            // 
            this.lblSealNumbers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSealNumbers.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSealNumbers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblSealNumbers, 3);
            this.lblSealNumbers.Location = new System.Drawing.Point(337, 1160);
            this.lblSealNumbers.Name = "lblSealNumbers";
            this.lblSealNumbers.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tlpFormLayout.SetRowSpan(this.lblSealNumbers, 2);
            this.lblSealNumbers.Size = new System.Drawing.Size(129, 13);
            this.lblSealNumbers.TabIndex = 60;
            this.lblSealNumbers.Text = "Seal number(s):";
            // 
            // lblHauliersName
            // 
            this.lblHauliersName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHauliersName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHauliersName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblHauliersName, 3);
            this.lblHauliersName.Location = new System.Drawing.Point(337, 1204);
            this.lblHauliersName.Name = "lblHauliersName";
            this.lblHauliersName.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblHauliersName.Size = new System.Drawing.Size(129, 13);
            this.lblHauliersName.TabIndex = 62;
            this.lblHauliersName.Text = "Haulier's Name:";
            // 
            // lblDeliveryOfGoods
            // 
            this.lblDeliveryOfGoods.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDeliveryOfGoods.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblDeliveryOfGoods, 3);
            this.lblDeliveryOfGoods.Location = new System.Drawing.Point(10, 859);
            this.lblDeliveryOfGoods.Name = "lblDeliveryOfGoods";
            this.lblDeliveryOfGoods.Size = new System.Drawing.Size(241, 13);
            this.lblDeliveryOfGoods.TabIndex = 38;
            this.lblDeliveryOfGoods.Text = "For delivery of goods please apply to:";
            // 
            // lblVehicleRegistrationNumber
            // 
            this.lblVehicleRegistrationNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblVehicleRegistrationNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVehicleRegistrationNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblVehicleRegistrationNumber, 4);
            this.lblVehicleRegistrationNumber.Location = new System.Drawing.Point(307, 1231);
            this.lblVehicleRegistrationNumber.Name = "lblVehicleRegistrationNumber";
            this.lblVehicleRegistrationNumber.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblVehicleRegistrationNumber.Size = new System.Drawing.Size(159, 13);
            this.lblVehicleRegistrationNumber.TabIndex = 64;
            this.lblVehicleRegistrationNumber.Text = "Vehicle Registration Number:";
            // 
            // lblShippingNoteHeader
            // 
            this.lblShippingNoteHeader.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblShippingNoteHeader.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblShippingNoteHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblShippingNoteHeader, 10);
            this.lblShippingNoteHeader.Location = new System.Drawing.Point(10, 828);
            this.lblShippingNoteHeader.Name = "lblShippingNoteHeader";
            this.lblShippingNoteHeader.Size = new System.Drawing.Size(625, 13);
            this.lblShippingNoteHeader.TabIndex = 37;
            this.lblShippingNoteHeader.Text = "------------------------------------------------- Additional information for Standard Shipping Note -----------------------------------------------";
            // 
            // lblShippingInformationCaption
            // 
            this.lblShippingInformationCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblShippingInformationCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblShippingInformationCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblShippingInformationCaption, 10);
            this.lblShippingInformationCaption.Location = new System.Drawing.Point(10, 362);
            this.lblShippingInformationCaption.Name = "lblShippingInformationCaption";
            this.lblShippingInformationCaption.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblShippingInformationCaption.Size = new System.Drawing.Size(625, 13);
            this.lblShippingInformationCaption.TabIndex = 23;
            this.lblShippingInformationCaption.Text = "Shipping marks and numbers       No. and kind of packages; description of goods                          Gross Weight       Cube (m3)";
            // 
            // txtNotifyPartyNameAndAddress
            // 
            this.txtNotifyPartyNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtNotifyPartyNameAndAddress, 4);
            this.txtNotifyPartyNameAndAddress.EditValue = "1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789X";
            this.txtNotifyPartyNameAndAddress.Location = new System.Drawing.Point(10, 273);
            this.txtNotifyPartyNameAndAddress.MenuManager = this.barManager;
            this.txtNotifyPartyNameAndAddress.Name = "txtNotifyPartyNameAndAddress";
            this.txtNotifyPartyNameAndAddress.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotifyPartyNameAndAddress.Properties.Appearance.Options.UseFont = true;
            this.txtNotifyPartyNameAndAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNotifyPartyNameAndAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpFormLayout.SetRowSpan(this.txtNotifyPartyNameAndAddress, 3);
            this.txtNotifyPartyNameAndAddress.Size = new System.Drawing.Size(291, 75);
            this.txtNotifyPartyNameAndAddress.TabIndex = 5;
            this.txtNotifyPartyNameAndAddress.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblNotifyPartyNameAndAddress
            // 
            this.lblNotifyPartyNameAndAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblNotifyPartyNameAndAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblNotifyPartyNameAndAddress, 4);
            this.lblNotifyPartyNameAndAddress.Location = new System.Drawing.Point(10, 254);
            this.lblNotifyPartyNameAndAddress.Name = "lblNotifyPartyNameAndAddress";
            this.lblNotifyPartyNameAndAddress.Size = new System.Drawing.Size(291, 13);
            this.lblNotifyPartyNameAndAddress.TabIndex = 4;
            this.lblNotifyPartyNameAndAddress.Text = "Notify Party Name and Address";
            // 
            // txtOtherTransportDetails
            // 
            this.txtOtherTransportDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtOtherTransportDetails, 4);
            this.txtOtherTransportDetails.EditValue = "12345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789X";
            this.txtOtherTransportDetails.Location = new System.Drawing.Point(10, 1093);
            this.txtOtherTransportDetails.MenuManager = this.barManager;
            this.txtOtherTransportDetails.Name = "txtOtherTransportDetails";
            this.txtOtherTransportDetails.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOtherTransportDetails.Properties.Appearance.Options.UseFont = true;
            this.txtOtherTransportDetails.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOtherTransportDetails.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpFormLayout.SetRowSpan(this.txtOtherTransportDetails, 2);
            this.txtOtherTransportDetails.Size = new System.Drawing.Size(291, 48);
            this.txtOtherTransportDetails.TabIndex = 43;
            this.txtOtherTransportDetails.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnMemoEditValueChanging);
            // 
            // lblOtherTransportDetails
            // 
            this.lblOtherTransportDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblOtherTransportDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblOtherTransportDetails, 3);
            this.lblOtherTransportDetails.Location = new System.Drawing.Point(10, 1074);
            this.lblOtherTransportDetails.Name = "lblOtherTransportDetails";
            this.lblOtherTransportDetails.Size = new System.Drawing.Size(241, 13);
            this.lblOtherTransportDetails.TabIndex = 42;
            this.lblOtherTransportDetails.Text = "Other UK transport details";
            // 
            // lblInternationalCarrier
            // 
            this.lblInternationalCarrier.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInternationalCarrier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblInternationalCarrier, 3);
            this.lblInternationalCarrier.Location = new System.Drawing.Point(10, 1155);
            this.lblInternationalCarrier.Name = "lblInternationalCarrier";
            this.tlpFormLayout.SetRowSpan(this.lblInternationalCarrier, 2);
            this.lblInternationalCarrier.Size = new System.Drawing.Size(241, 13);
            this.lblInternationalCarrier.TabIndex = 44;
            this.lblInternationalCarrier.Text = "International Carrier";
            // 
            // txtTare
            // 
            this.txtTare.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtTare, 2);
            this.txtTare.EditValue = "12345678.9";
            this.txtTare.Location = new System.Drawing.Point(457, 1039);
            this.txtTare.MenuManager = this.barManager;
            this.txtTare.Name = "txtTare";
            this.txtTare.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtTare.Properties.Appearance.Options.UseFont = true;
            this.tlpFormLayout.SetRowSpan(this.txtTare, 2);
            this.txtTare.Size = new System.Drawing.Size(86, 20);
            this.txtTare.TabIndex = 53;
            // 
            // tlpCargoInsurance
            // 
            this.tlpCargoInsurance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpCargoInsurance.ColumnCount = 2;
            this.tlpFormLayout.SetColumnSpan(this.tlpCargoInsurance, 4);
            this.tlpCargoInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpCargoInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCargoInsurance.Controls.Add(this.chkNotCovered, 0, 0);
            this.tlpCargoInsurance.Controls.Add(this.chkCovered, 1, 0);
            this.tlpCargoInsurance.Location = new System.Drawing.Point(7, 794);
            this.tlpCargoInsurance.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCargoInsurance.Name = "tlpCargoInsurance";
            this.tlpCargoInsurance.RowCount = 1;
            this.tlpCargoInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCargoInsurance.Size = new System.Drawing.Size(297, 27);
            this.tlpCargoInsurance.TabIndex = 32;
            // 
            // chkNotCovered
            // 
            this.chkNotCovered.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkNotCovered.Location = new System.Drawing.Point(3, 4);
            this.chkNotCovered.Name = "chkNotCovered";
            this.chkNotCovered.Properties.Caption = "Not covered";
            this.chkNotCovered.Size = new System.Drawing.Size(84, 19);
            this.chkNotCovered.TabIndex = 0;
            // 
            // chkCovered
            // 
            this.chkCovered.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chkCovered.Location = new System.Drawing.Point(93, 4);
            this.chkCovered.Name = "chkCovered";
            this.chkCovered.Properties.Caption = "Covered according to attached policy";
            this.chkCovered.Size = new System.Drawing.Size(201, 19);
            this.chkCovered.TabIndex = 1;
            // 
            // lblDateOfIssue
            // 
            this.lblDateOfIssue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDateOfIssue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblDateOfIssue, 3);
            this.lblDateOfIssue.Location = new System.Drawing.Point(457, 778);
            this.lblDateOfIssue.Name = "lblDateOfIssue";
            this.lblDateOfIssue.Size = new System.Drawing.Size(178, 13);
            this.lblDateOfIssue.TabIndex = 35;
            this.lblDateOfIssue.Text = "Date of issue";
            // 
            // lblNumberOfOriginalBillsOfLading
            // 
            this.lblNumberOfOriginalBillsOfLading.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblNumberOfOriginalBillsOfLading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpFormLayout.SetColumnSpan(this.lblNumberOfOriginalBillsOfLading, 3);
            this.lblNumberOfOriginalBillsOfLading.Location = new System.Drawing.Point(307, 778);
            this.lblNumberOfOriginalBillsOfLading.Name = "lblNumberOfOriginalBillsOfLading";
            this.lblNumberOfOriginalBillsOfLading.Size = new System.Drawing.Size(144, 13);
            this.lblNumberOfOriginalBillsOfLading.TabIndex = 33;
            this.lblNumberOfOriginalBillsOfLading.Text = "No.of original bills of lading";
            // 
            // txtNumberOfOriginalBillsOfLading
            // 
            this.txtNumberOfOriginalBillsOfLading.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.txtNumberOfOriginalBillsOfLading, 3);
            this.txtNumberOfOriginalBillsOfLading.EditValue = "123456789012.99";
            this.txtNumberOfOriginalBillsOfLading.Location = new System.Drawing.Point(307, 797);
            this.txtNumberOfOriginalBillsOfLading.MenuManager = this.barManager;
            this.txtNumberOfOriginalBillsOfLading.Name = "txtNumberOfOriginalBillsOfLading";
            this.txtNumberOfOriginalBillsOfLading.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtNumberOfOriginalBillsOfLading.Properties.Appearance.Options.UseFont = true;
            this.txtNumberOfOriginalBillsOfLading.Size = new System.Drawing.Size(144, 20);
            this.txtNumberOfOriginalBillsOfLading.TabIndex = 34;
            // 
            // dteDateOfIssue
            // 
            this.dteDateOfIssue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpFormLayout.SetColumnSpan(this.dteDateOfIssue, 3);
            this.dteDateOfIssue.EditValue = null;
            this.dteDateOfIssue.Location = new System.Drawing.Point(457, 797);
            this.dteDateOfIssue.MenuManager = this.barManager;
            this.dteDateOfIssue.Name = "dteDateOfIssue";
            this.dteDateOfIssue.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.dteDateOfIssue.Properties.Appearance.Options.UseFont = true;
            this.dteDateOfIssue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDateOfIssue.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateOfIssue.Size = new System.Drawing.Size(100, 20);
            this.dteDateOfIssue.TabIndex = 36;
            // 
            // chkExpress
            // 
            this.chkExpress.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpFormLayout.SetColumnSpan(this.chkExpress, 4);
            this.chkExpress.Location = new System.Drawing.Point(358, 112);
            this.chkExpress.Margin = new System.Windows.Forms.Padding(3, 3, 58, 3);
            this.chkExpress.MenuManager = this.barManager;
            this.chkExpress.Name = "chkExpress";
            this.chkExpress.Properties.Caption = "Express Bill of Lading:";
            this.chkExpress.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkExpress.Size = new System.Drawing.Size(130, 19);
            this.chkExpress.TabIndex = 9;
            // 
            // pnlScrollContainer
            // 
            this.pnlScrollContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlScrollContainer.AutoScroll = true;
            this.pnlScrollContainer.Controls.Add(this.tlpFormLayout);
            this.pnlScrollContainer.Location = new System.Drawing.Point(0, 81);
            this.pnlScrollContainer.Name = "pnlScrollContainer";
            this.pnlScrollContainer.Size = new System.Drawing.Size(661, 480);
            this.pnlScrollContainer.TabIndex = 10;
            // 
            // OceanDocumentationEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnlScrollContainer);
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OceanDocumentationEditorView";
            this.Size = new System.Drawing.Size(661, 561);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tlpKeyInformation.ResumeLayout(false);
            this.tlpFormLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtShippersNameAndAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeNameAndAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippersReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForwardersReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsReferenceOrStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceofReceipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOceanVessel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortOfLoading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortOfDischarge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfDelivery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightPayableAt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfIssue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryOfGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeightOfGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCubeOfGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternationalCarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContainerSizeAndType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehicleRegistrationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHauliersName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContainerOrVehicleRegistrationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookingNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGrossWeightIncludingTare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightForwardersNameAndAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSealNumbers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotifyPartyNameAndAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherTransportDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTare.Properties)).EndInit();
            this.tlpCargoInsurance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkNotCovered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCovered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfOriginalBillsOfLading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateOfIssue.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateOfIssue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpress.Properties)).EndInit();
            this.pnlScrollContainer.ResumeLayout(false);
            this.pnlScrollContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkPrintOptions;
        private DevExpress.XtraBars.BarButtonItem btnPrintHouseBillOfLading;
        private DevExpress.XtraBars.BarButtonItem btnPrintBillOfLadingInstructions;
        private DevExpress.XtraBars.BarButtonItem btnPrintStandardShippingNote;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkCreatePdfOptions;
        private DevExpress.XtraBars.BarButtonItem btnGenerateHouseBillOfLadingPdf;
        private DevExpress.XtraBars.BarButtonItem btnGenerateBillOfLadingInstructionsPdf;
        private DevExpress.XtraBars.BarButtonItem btnGenerateStandardShippingNotePdf;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tlpKeyInformation;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraEditors.LabelControl lblMasterBillOfLading;
        private DevExpress.XtraEditors.LabelControl lblHouseBillOfLading;
        private System.Windows.Forms.TableLayoutPanel tlpFormLayout;
        private DevExpress.XtraEditors.LabelControl lblShippersNameAndAddress;
        private DevExpress.XtraEditors.MemoEdit txtShippersNameAndAddress;
        private DevExpress.XtraEditors.LabelControl lblConsigneeNameAndAddress;
        private DevExpress.XtraEditors.MemoEdit txtConsigneeNameAndAddress;
        private DevExpress.XtraEditors.LabelControl lblShippersReference;
        private DevExpress.XtraEditors.LabelControl lblForwardersReference;
        private DevExpress.XtraEditors.TextEdit txtShippersReference;
        private DevExpress.XtraEditors.TextEdit txtForwardersReference;
        private DevExpress.XtraEditors.TextEdit txtCustomsReferenceOrStatus;
        private DevExpress.XtraEditors.LabelControl lblCustomsReferenceOrStatus;
        private DevExpress.XtraEditors.LabelControl lblNotifyPartyNameAndAddress;
        private DevExpress.XtraEditors.MemoEdit txtNotifyPartyNameAndAddress;
        private DevExpress.XtraEditors.TextEdit txtPlaceofReceipt;
        private DevExpress.XtraEditors.TextEdit txtOceanVessel;
        private DevExpress.XtraEditors.TextEdit txtPortOfLoading;
        private DevExpress.XtraEditors.TextEdit txtPortOfDischarge;
        private DevExpress.XtraEditors.TextEdit txtPlaceOfDelivery;
        private DevExpress.XtraEditors.LabelControl lblPlaceofReceipt;
        private DevExpress.XtraEditors.LabelControl lblOceanVessel;
        private DevExpress.XtraEditors.LabelControl lblPortOfLoading;
        private DevExpress.XtraEditors.LabelControl lblPortOfDischarge;
        private DevExpress.XtraEditors.LabelControl lblPlaceOfDelivery;
        private DevExpress.XtraEditors.MemoEdit txtShippingInformation;
        private DevExpress.XtraEditors.LabelControl lblFreightAmount;
        private DevExpress.XtraEditors.LabelControl lblFreightPayableAt;
        private DevExpress.XtraEditors.TextEdit txtFreightAmount;
        private DevExpress.XtraEditors.TextEdit txtFreightPayableAt;
        private DevExpress.XtraEditors.TextEdit txtNumberOfOriginalBillsOfLading;
        private DevExpress.XtraEditors.TextEdit txtPlaceOfIssue;
        private DevExpress.XtraEditors.MemoEdit txtDeliveryOfGoods;
        private DevExpress.XtraEditors.LabelControl lblPlaceOfIssue;
        private DevExpress.XtraEditors.LabelControl lblNumberOfOriginalBillsOfLading;
        private DevExpress.XtraEditors.LabelControl lblDateOfIssue;
        private DevExpress.XtraEditors.LabelControl lblFreightForwardersNameAndAddress;
        private DevExpress.XtraEditors.LabelControl lblOtherTransportDetails;
        private DevExpress.XtraEditors.LabelControl lblInternationalCarrier;
        private DevExpress.XtraEditors.LabelControl lblContainerSizeAndType;
        private DevExpress.XtraEditors.LabelControl lblTotalGrossWeightIncludingTare;
        private DevExpress.XtraEditors.LabelControl lblTare;
        private DevExpress.XtraEditors.LabelControl lblGrossWeightOfGoods;
        private DevExpress.XtraEditors.LabelControl lblTotalCubeOfGoods;
        private DevExpress.XtraEditors.TextEdit txtGrossWeightOfGoods;
        private DevExpress.XtraEditors.TextEdit txtTotalCubeOfGoods;
        private DevExpress.XtraEditors.TextEdit txtInternationalCarrier;
        private DevExpress.XtraEditors.TextEdit txtContainerSizeAndType;
        private DevExpress.XtraEditors.TextEdit txtVehicleRegistrationNumber;
        private DevExpress.XtraEditors.TextEdit txtHauliersName;
        private DevExpress.XtraEditors.TextEdit txtContainerOrVehicleRegistrationNumber;
        private DevExpress.XtraEditors.TextEdit txtBookingNumber;
        private DevExpress.XtraEditors.TextEdit txtTare;
        private DevExpress.XtraEditors.TextEdit txtTotalGrossWeightIncludingTare;
        private DevExpress.XtraEditors.MemoEdit txtFreightForwardersNameAndAddress;
        private DevExpress.XtraEditors.MemoEdit txtOtherTransportDetails;
        private DevExpress.XtraEditors.MemoEdit txtSealNumbers;
        private DevExpress.XtraEditors.LabelControl lblBookingNumber;
        private DevExpress.XtraEditors.LabelControl lblContainerOrVehicleRegistrationNumber;
        private DevExpress.XtraEditors.LabelControl lblSealNumbers;
        private DevExpress.XtraEditors.LabelControl lblHauliersName;
        private DevExpress.XtraEditors.LabelControl lblDeliveryOfGoods;
        private DevExpress.XtraEditors.LabelControl lblVehicleRegistrationNumber;
        private DevExpress.XtraEditors.LabelControl lblShippingNoteHeader;
        private DevExpress.XtraEditors.LabelControl lblShippingInformationCaption;
        private DevExpress.XtraEditors.LabelControl lblCargoInsurance;
        private System.Windows.Forms.TableLayoutPanel tlpCargoInsurance;
        private DevExpress.XtraEditors.CheckEdit chkNotCovered;
        private DevExpress.XtraEditors.CheckEdit chkCovered;
        private DevExpress.XtraEditors.DateEdit dteDateOfIssue;
        private System.Windows.Forms.Panel pnlScrollContainer;
        private DevExpress.XtraEditors.CheckEdit chkExpress;
    }
}
