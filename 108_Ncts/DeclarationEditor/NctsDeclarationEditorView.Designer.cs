namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.Notification;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;

    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    public partial class NctsDeclarationEditorView
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        ///   </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var defaultConverter1 = new DefaultConverter((Editability)(2));
            var defaultConverter2 = new DefaultConverter((Editability)(2));
            var numericRangeConverter1 = new NumericRangeConverter(typeof(Nullable<double>), (Editability)(0));
            var numericRangeConverter2 = new NumericRangeConverter(typeof(Nullable<double>), (Editability)(0));
            var listConverter1 = new ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationType), (Editability)(0));
            var textConverter1 = new TextConverter((Editability)(0));
            var listConverter2 = new ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.MethodOfPayment), (Editability)(0));
            var dateConverter1 = new DateConverter((Editability)(0));
            var listConverter3 = new ListConverter(typeof(Nullable<bool>), (Editability)(0));
            var numericRangeConverter3 = new NumericRangeConverter(typeof(Nullable<double>), (Editability)(0));
            var dateConverter2 = new DateConverter((Editability)(0));
            var listConverter4 = new ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.TransportMode), (Editability)(0));
            var listConverter5 = new ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.TransportMode), (Editability)(0));
            var listConverter6 = new ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ProcedureType), (Editability)(0));
            this.bmDeclaration = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.tbnSave = new DevExpress.XtraBars.BarButtonItem();
            this.tbnSend = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.tbnErrors = new DevExpress.XtraBars.BarButtonItem();
            this.tbnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblLrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.tabDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.tlpHeaderControls = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSecurityPanel = new System.Windows.Forms.Panel();
            this.txtRepresentativeName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtRepresentativeCapacity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTirHolderIdentification = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlTransitOffices = new System.Windows.Forms.Panel();
            this.lblDatelimit = new DevExpress.XtraEditors.LabelControl();
            this.lblProcedure = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.lblReadOnlyLrn = new DevExpress.XtraEditors.LabelControl();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblContainerised = new DevExpress.XtraEditors.LabelControl();
            this.lblDepartureTransportIdentification = new DevExpress.XtraEditors.LabelControl();
            this.lblDepartureTransportCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblBorderTransportidentification = new DevExpress.XtraEditors.LabelControl();
            this.lblBorderTransportCountry = new DevExpress.XtraEditors.LabelControl();
            this.lbltransportModeAtborder = new DevExpress.XtraEditors.LabelControl();
            this.lblInlandtransportMode = new DevExpress.XtraEditors.LabelControl();
            this.lblAuthorisedlocation = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomsSubPlace = new DevExpress.XtraEditors.LabelControl();
            this.lueProcedure = new DevExpress.XtraEditors.LookUpEdit();
            this.lueDeclarationType = new DevExpress.XtraEditors.LookUpEdit();
            this.elcDispatchCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtLrnReadOnly = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcDestinationCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtDepartureTransportIdentification = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcDepartureTransportCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcBorderTransportCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtBorderTransportidentification = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueBorderTransportMode = new DevExpress.XtraEditors.LookUpEdit();
            this.lueInlandTrnasportMode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAuthorisedLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCustomsSubPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dteDateLimit = new DevExpress.XtraEditors.DateEdit();
            this.elcDepartureOffice = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestinationOffice = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtDeclarationPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlGuarantees = new System.Windows.Forms.Panel();
            this.dteDeclarationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblTirHolderIdentification = new DevExpress.XtraEditors.LabelControl();
            this.lblRepresentativeName = new DevExpress.XtraEditors.LabelControl();
            this.lblRepresentativeCapicity = new DevExpress.XtraEditors.LabelControl();
            this.lblDepartureoffice = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationOffice = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclarationPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclarationDate = new DevExpress.XtraEditors.LabelControl();
            this.pnlSeals = new System.Windows.Forms.Panel();
            this.lblAggreedlocation = new DevExpress.XtraEditors.LabelControl();
            this.txtAgreedLocationCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAgreedLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTotalGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.ynnContainerised = new CYRETIX.Sequoia.Controls.WinForms.YesNoNullDropDownBox();
            this.lblDeclarantIdentity = new DevExpress.XtraEditors.LabelControl();
            this.txtDeclarantIdentity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnToggleSecurityInfomration = new DevExpress.XtraEditors.SimpleButton();
            this.lblSecurityInformation = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalNumberOfPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTotalPackages = new DevExpress.XtraEditors.LabelControl();
            this.edcConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
            this.edcConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
            this.edcPrincipal = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
            this.tpgDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.sccItemSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlItems = new System.Windows.Forms.Panel();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.eucItemConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.tlpItemLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlProducedDocuments = new System.Windows.Forms.Panel();
            this.pnlPreviousAdministrativeReferences = new System.Windows.Forms.Panel();
            this.lblItemDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.lueItemDeclarationType = new DevExpress.XtraEditors.LookUpEdit();
            this.elcItemDispatchCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.beCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.elcItemDestinationCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblItemDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblItemDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.lblItemDescription = new DevExpress.XtraEditors.LabelControl();
            this.memGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.pnlPackages = new System.Windows.Forms.Panel();
            this.pnlSpecialMentions = new System.Windows.Forms.Panel();
            this.lblTransportChargesMop = new DevExpress.XtraEditors.LabelControl();
            this.lblCommercialRefNo = new DevExpress.XtraEditors.LabelControl();
            this.lueTransportChargesMop = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCommercialRefNo = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtUnDangerousGoods = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblUnDangerousGoods = new DevExpress.XtraEditors.LabelControl();
            this.eucItemConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.pnlContainers = new System.Windows.Forms.Panel();
            this.pnlSensitiveGoods = new System.Windows.Forms.Panel();
            this.eucItemSecurityConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.eucItemSecurityConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.cbmNctsDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.cbmNctsDeclarationItem = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.cbmNctsDeclarationHeader = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.notificationManager = new NotificationManager(this.components);
            this.imlSecurityInfo = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmDeclaration)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDeclarationDetail)).BeginInit();
            this.tabDeclarationDetail.SuspendLayout();
            this.tpgDeclarationHeader.SuspendLayout();
            this.tlpHeaderControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepresentativeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepresentativeCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTirHolderIdentification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcedure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrnReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartureTransportIdentification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorderTransportidentification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBorderTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueInlandTrnasportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisedLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsSubPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateLimit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeclarationDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeclarationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnContainerised.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarantIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberOfPackages.Properties)).BeginInit();
            this.tpgDeclarationItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccItemSplitContainerControl)).BeginInit();
            this.sccItemSplitContainerControl.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.tlpItemLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueItemDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportChargesMop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommercialRefNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnDangerousGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsDeclarationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsDeclarationHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // bmDeclaration
            // 
            this.bmDeclaration.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu});
            this.bmDeclaration.DockControls.Add(this.barDockControlTop);
            this.bmDeclaration.DockControls.Add(this.barDockControlBottom);
            this.bmDeclaration.DockControls.Add(this.barDockControlLeft);
            this.bmDeclaration.DockControls.Add(this.barDockControlRight);
            this.bmDeclaration.Form = this;
            this.bmDeclaration.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnSave,
            this.tbnSend,
            this.tbnDelete,
            this.tbnErrors,
            this.tbnPrint});
            this.bmDeclaration.MaxItemId = 6;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main Menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnSend, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnErrors, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.RotateWhenVertical = false;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main Menu";
            // 
            // tbnSave
            // 
            this.tbnSave.Caption = "&Save";
            this.tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.saveImage;
            this.tbnSave.Id = 0;
            this.tbnSave.Name = "tbnSave";
            // 
            // tbnSend
            // 
            this.tbnSend.Caption = "S&end";
            this.tbnSend.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.declarationSendImage;
            this.tbnSend.Id = 1;
            this.tbnSend.Name = "tbnSend";
            // 
            // tbnDelete
            // 
            this.tbnDelete.Caption = "&Delete";
            this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.deleteImage;
            this.tbnDelete.Id = 2;
            this.tbnDelete.Name = "tbnDelete";
            // 
            // tbnErrors
            // 
            this.tbnErrors.Caption = "E&rrors";
            this.tbnErrors.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.declarationErrorImage;
            this.tbnErrors.Id = 4;
            this.tbnErrors.Name = "tbnErrors";
            // 
            // tbnPrint
            // 
            this.tbnPrint.Caption = "&Print";
            this.tbnPrint.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.declarationPrintImage;
            this.tbnPrint.Id = 5;
            this.tbnPrint.Name = "tbnPrint";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1187, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 730);
            this.barDockControlBottom.Size = new System.Drawing.Size(1187, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 699);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1187, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 699);
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(8, 32);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(1167, 40);
            this.pnlHeaderBackground.TabIndex = 0;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderTableLayoutPanel.ColumnCount = 6;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblStatus, 5, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblStatus, 4, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblMrn, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 2, 0);
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(8, 9);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(1146, 20);
            this.tlpHeaderTableLayoutPanel.TabIndex = 0;
            // 
            // dblLrn
            // 
            this.dblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLrn.Location = new System.Drawing.Point(40, 1);
            this.dblLrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblLrn.Name = "dblLrn";
            this.dblLrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblLrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLrn.Size = new System.Drawing.Size(330, 18);
            this.dblLrn.TabIndex = 0;
            this.dblLrn.TabStop = false;
            this.dblLrn.TextChanged += new System.EventHandler(this.OnLrnTextChanged);
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.Location = new System.Drawing.Point(14, 3);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 0;
            this.lblLrn.Text = "LRN:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(815, 1);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Size = new System.Drawing.Size(331, 18);
            this.dblStatus.TabIndex = 2;
            this.dblStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(777, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Status:";
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.Location = new System.Drawing.Point(410, 1);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Size = new System.Drawing.Size(330, 18);
            this.dblMrn.TabIndex = 1;
            this.dblMrn.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(381, 3);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 2;
            this.lblMrn.Text = "MRN:";
            // 
            // tabDeclarationDetail
            // 
            this.tabDeclarationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDeclarationDetail.Location = new System.Drawing.Point(8, 78);
            this.tabDeclarationDetail.Name = "tabDeclarationDetail";
            this.tabDeclarationDetail.SelectedTabPage = this.tpgDeclarationHeader;
            this.tabDeclarationDetail.Size = new System.Drawing.Size(1173, 647);
            this.tabDeclarationDetail.TabIndex = 0;
            this.tabDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgDeclarationHeader,
            this.tpgDeclarationItem});
            this.tabDeclarationDetail.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabDeclarationDetailSelectedPageChanged);
            // 
            // tpgDeclarationHeader
            // 
            this.tpgDeclarationHeader.Controls.Add(this.tlpHeaderControls);
            this.tpgDeclarationHeader.Controls.Add(this.edcPrincipal);
            this.tpgDeclarationHeader.Controls.Add(this.edcConsignee);
            this.tpgDeclarationHeader.Controls.Add(this.edcConsignor);
            this.tpgDeclarationHeader.Name = "tpgDeclarationHeader";
            this.tpgDeclarationHeader.Size = new System.Drawing.Size(1167, 621);
            this.tpgDeclarationHeader.Text = "Header";
            // 
            // tlpHeaderControls
            // 
            this.tlpHeaderControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.ColumnCount = 14;
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpHeaderControls.Controls.Add(this.pnlSecurityPanel, 10, 0);
            this.tlpHeaderControls.Controls.Add(this.txtRepresentativeName, 10, 2);
            this.tlpHeaderControls.Controls.Add(this.txtRepresentativeCapacity, 10, 3);
            this.tlpHeaderControls.Controls.Add(this.txtTirHolderIdentification, 10, 1);
            this.tlpHeaderControls.Controls.Add(this.pnlTransitOffices, 10, 9);
            this.tlpHeaderControls.Controls.Add(this.lblDatelimit, 0, 1);
            this.tlpHeaderControls.Controls.Add(this.lblProcedure, 0, 0);
            this.tlpHeaderControls.Controls.Add(this.lblDeclarationType, 0, 2);
            this.tlpHeaderControls.Controls.Add(this.lblReadOnlyLrn, 0, 3);
            this.tlpHeaderControls.Controls.Add(this.lblDispatchCountry, 0, 4);
            this.tlpHeaderControls.Controls.Add(this.lblDestinationCountry, 0, 5);
            this.tlpHeaderControls.Controls.Add(this.lblContainerised, 0, 6);
            this.tlpHeaderControls.Controls.Add(this.lblDepartureTransportIdentification, 0, 7);
            this.tlpHeaderControls.Controls.Add(this.lblDepartureTransportCountry, 0, 8);
            this.tlpHeaderControls.Controls.Add(this.lblBorderTransportidentification, 0, 10);
            this.tlpHeaderControls.Controls.Add(this.lblBorderTransportCountry, 0, 11);
            this.tlpHeaderControls.Controls.Add(this.lbltransportModeAtborder, 0, 12);
            this.tlpHeaderControls.Controls.Add(this.lblInlandtransportMode, 0, 13);
            this.tlpHeaderControls.Controls.Add(this.lblAuthorisedlocation, 0, 14);
            this.tlpHeaderControls.Controls.Add(this.lblCustomsSubPlace, 0, 17);
            this.tlpHeaderControls.Controls.Add(this.lueProcedure, 1, 0);
            this.tlpHeaderControls.Controls.Add(this.lueDeclarationType, 1, 2);
            this.tlpHeaderControls.Controls.Add(this.elcDispatchCountry, 1, 4);
            this.tlpHeaderControls.Controls.Add(this.txtLrnReadOnly, 1, 3);
            this.tlpHeaderControls.Controls.Add(this.elcDestinationCountry, 1, 5);
            this.tlpHeaderControls.Controls.Add(this.txtDepartureTransportIdentification, 1, 7);
            this.tlpHeaderControls.Controls.Add(this.elcDepartureTransportCountry, 1, 8);
            this.tlpHeaderControls.Controls.Add(this.elcBorderTransportCountry, 1, 11);
            this.tlpHeaderControls.Controls.Add(this.txtBorderTransportidentification, 1, 10);
            this.tlpHeaderControls.Controls.Add(this.lueBorderTransportMode, 1, 12);
            this.tlpHeaderControls.Controls.Add(this.lueInlandTrnasportMode, 1, 13);
            this.tlpHeaderControls.Controls.Add(this.txtAuthorisedLocation, 1, 14);
            this.tlpHeaderControls.Controls.Add(this.txtCustomsSubPlace, 1, 17);
            this.tlpHeaderControls.Controls.Add(this.dteDateLimit, 1, 1);
            this.tlpHeaderControls.Controls.Add(this.elcDepartureOffice, 10, 4);
            this.tlpHeaderControls.Controls.Add(this.elcDestinationOffice, 10, 5);
            this.tlpHeaderControls.Controls.Add(this.txtDeclarationPlace, 10, 6);
            this.tlpHeaderControls.Controls.Add(this.pnlGuarantees, 4, 18);
            this.tlpHeaderControls.Controls.Add(this.dteDeclarationDate, 10, 7);
            this.tlpHeaderControls.Controls.Add(this.lblTirHolderIdentification, 7, 1);
            this.tlpHeaderControls.Controls.Add(this.lblRepresentativeName, 7, 2);
            this.tlpHeaderControls.Controls.Add(this.lblRepresentativeCapicity, 7, 3);
            this.tlpHeaderControls.Controls.Add(this.lblDepartureoffice, 7, 4);
            this.tlpHeaderControls.Controls.Add(this.lblDestinationOffice, 7, 5);
            this.tlpHeaderControls.Controls.Add(this.lblDeclarationPlace, 7, 6);
            this.tlpHeaderControls.Controls.Add(this.lblDeclarationDate, 7, 7);
            this.tlpHeaderControls.Controls.Add(this.pnlSeals, 7, 9);
            this.tlpHeaderControls.Controls.Add(this.lblAggreedlocation, 0, 16);
            this.tlpHeaderControls.Controls.Add(this.txtAgreedLocationCode, 1, 16);
            this.tlpHeaderControls.Controls.Add(this.txtAgreedLocation, 3, 16);
            this.tlpHeaderControls.Controls.Add(this.lblTotalGrossMass, 0, 19);
            this.tlpHeaderControls.Controls.Add(this.txtTotalGrossMass, 1, 19);
            this.tlpHeaderControls.Controls.Add(this.ynnContainerised, 1, 6);
            this.tlpHeaderControls.Controls.Add(this.lblDeclarantIdentity, 7, 16);
            this.tlpHeaderControls.Controls.Add(this.txtDeclarantIdentity, 10, 16);
            this.tlpHeaderControls.Controls.Add(this.btnToggleSecurityInfomration, 6, 0);
            this.tlpHeaderControls.Controls.Add(this.lblSecurityInformation, 4, 0);
            this.tlpHeaderControls.Controls.Add(this.txtTotalNumberOfPackages, 1, 20);
            this.tlpHeaderControls.Controls.Add(this.lblTotalPackages, 0, 20);
            this.tlpHeaderControls.Location = new System.Drawing.Point(3, 71);
            this.tlpHeaderControls.Name = "tlpHeaderControls";
            this.tlpHeaderControls.RowCount = 22;
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeaderControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderControls.Size = new System.Drawing.Size(1161, 547);
            this.tlpHeaderControls.TabIndex = 3;
            this.tlpHeaderControls.Resize += new System.EventHandler(this.OnResize);
            // 
            // pnlSecurityPanel
            // 
            this.pnlSecurityPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSecurityPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSecurityPanel.Location = new System.Drawing.Point(729, 3);
            this.pnlSecurityPanel.Name = "pnlSecurityPanel";
            this.pnlSecurityPanel.Size = new System.Drawing.Size(69, 21);
            this.pnlSecurityPanel.TabIndex = 19;
            this.pnlSecurityPanel.TabStop = true;
            this.pnlSecurityPanel.Visible = false;
            // 
            // txtRepresentativeName
            // 
            this.txtRepresentativeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtRepresentativeName, 3);
            this.txtRepresentativeName.EditMask = "";
            this.txtRepresentativeName.Location = new System.Drawing.Point(729, 57);
            this.txtRepresentativeName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtRepresentativeName.MenuManager = this.bmDeclaration;
            this.txtRepresentativeName.Name = "txtRepresentativeName";
            this.txtRepresentativeName.Properties.Mask.ShowPlaceHolders = false;
            this.txtRepresentativeName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtRepresentativeName.Properties.MaxLength = 35;
            this.txtRepresentativeName.SelectAllOnEnter = false;
            this.txtRepresentativeName.ShowPlaceHolders = false;
            this.txtRepresentativeName.Size = new System.Drawing.Size(194, 20);
            this.txtRepresentativeName.TabIndex = 21;
            this.txtRepresentativeName.TextBehavior.CueBannerText = null;
            this.txtRepresentativeName.UseMaskAsDisplayFormat = true;
            // 
            // txtRepresentativeCapacity
            // 
            this.txtRepresentativeCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtRepresentativeCapacity, 3);
            this.txtRepresentativeCapacity.EditMask = "";
            this.txtRepresentativeCapacity.Location = new System.Drawing.Point(729, 84);
            this.txtRepresentativeCapacity.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtRepresentativeCapacity.MenuManager = this.bmDeclaration;
            this.txtRepresentativeCapacity.Name = "txtRepresentativeCapacity";
            this.txtRepresentativeCapacity.Properties.Mask.ShowPlaceHolders = false;
            this.txtRepresentativeCapacity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtRepresentativeCapacity.Properties.MaxLength = 35;
            this.txtRepresentativeCapacity.SelectAllOnEnter = false;
            this.txtRepresentativeCapacity.ShowPlaceHolders = false;
            this.txtRepresentativeCapacity.Size = new System.Drawing.Size(194, 20);
            this.txtRepresentativeCapacity.TabIndex = 22;
            this.txtRepresentativeCapacity.TextBehavior.CueBannerText = null;
            this.txtRepresentativeCapacity.UseMaskAsDisplayFormat = true;
            // 
            // txtTirHolderIdentification
            // 
            this.txtTirHolderIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtTirHolderIdentification, 2);
            this.txtTirHolderIdentification.EditMask = "";
            this.txtTirHolderIdentification.Location = new System.Drawing.Point(729, 30);
            this.txtTirHolderIdentification.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTirHolderIdentification.MenuManager = this.bmDeclaration;
            this.txtTirHolderIdentification.Name = "txtTirHolderIdentification";
            this.txtTirHolderIdentification.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTirHolderIdentification.Properties.Mask.ShowPlaceHolders = false;
            this.txtTirHolderIdentification.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTirHolderIdentification.Properties.MaxLength = 17;
            this.txtTirHolderIdentification.SelectAllOnEnter = false;
            this.txtTirHolderIdentification.ShowPlaceHolders = false;
            this.txtTirHolderIdentification.Size = new System.Drawing.Size(119, 20);
            this.txtTirHolderIdentification.TabIndex = 20;
            this.txtTirHolderIdentification.TextBehavior.CueBannerText = null;
            this.txtTirHolderIdentification.UseMaskAsDisplayFormat = true;
            // 
            // pnlTransitOffices
            // 
            this.pnlTransitOffices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.pnlTransitOffices, 4);
            this.pnlTransitOffices.Location = new System.Drawing.Point(729, 232);
            this.pnlTransitOffices.Name = "pnlTransitOffices";
            this.tlpHeaderControls.SetRowSpan(this.pnlTransitOffices, 6);
            this.pnlTransitOffices.Size = new System.Drawing.Size(429, 129);
            this.pnlTransitOffices.TabIndex = 28;
            // 
            // lblDatelimit
            // 
            this.lblDatelimit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDatelimit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDatelimit.Location = new System.Drawing.Point(99, 34);
            this.lblDatelimit.Name = "lblDatelimit";
            this.lblDatelimit.Size = new System.Drawing.Size(48, 13);
            this.lblDatelimit.TabIndex = 6;
            this.lblDatelimit.Text = "Date limit:";
            // 
            // lblProcedure
            // 
            this.lblProcedure.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProcedure.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProcedure.Location = new System.Drawing.Point(94, 7);
            this.lblProcedure.Name = "lblProcedure";
            this.lblProcedure.Size = new System.Drawing.Size(53, 13);
            this.lblProcedure.TabIndex = 0;
            this.lblProcedure.Text = "Procedure:";
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeclarationType.Location = new System.Drawing.Point(67, 61);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(80, 13);
            this.lblDeclarationType.TabIndex = 8;
            this.lblDeclarationType.Text = "Decln Type [01]:";
            // 
            // lblReadOnlyLrn
            // 
            this.lblReadOnlyLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReadOnlyLrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReadOnlyLrn.Location = new System.Drawing.Point(101, 88);
            this.lblReadOnlyLrn.Name = "lblReadOnlyLrn";
            this.lblReadOnlyLrn.Size = new System.Drawing.Size(46, 13);
            this.lblReadOnlyLrn.TabIndex = 10;
            this.lblReadOnlyLrn.Text = "LRN [07]:";
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDispatchCountry.Location = new System.Drawing.Point(31, 115);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(116, 13);
            this.lblDispatchCountry.TabIndex = 12;
            this.lblDispatchCountry.Text = "Dispatch Country [15a]:";
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestinationCountry.Location = new System.Drawing.Point(18, 142);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(129, 13);
            this.lblDestinationCountry.TabIndex = 14;
            this.lblDestinationCountry.Text = "Destination Country [17a]:";
            // 
            // lblContainerised
            // 
            this.lblContainerised.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblContainerised.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblContainerised.Location = new System.Drawing.Point(54, 169);
            this.lblContainerised.Name = "lblContainerised";
            this.lblContainerised.Size = new System.Drawing.Size(93, 13);
            this.lblContainerised.TabIndex = 16;
            this.lblContainerised.Text = "Containerised [19]:";
            // 
            // lblDepartureTransportIdentification
            // 
            this.lblDepartureTransportIdentification.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepartureTransportIdentification.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDepartureTransportIdentification.Location = new System.Drawing.Point(34, 196);
            this.lblDepartureTransportIdentification.Name = "lblDepartureTransportIdentification";
            this.lblDepartureTransportIdentification.Size = new System.Drawing.Size(113, 13);
            this.lblDepartureTransportIdentification.TabIndex = 18;
            this.lblDepartureTransportIdentification.Text = "Departure Trpt ID [18]:";
            // 
            // lblDepartureTransportCountry
            // 
            this.lblDepartureTransportCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepartureTransportCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDepartureTransportCountry.Location = new System.Drawing.Point(6, 223);
            this.lblDepartureTransportCountry.Name = "lblDepartureTransportCountry";
            this.tlpHeaderControls.SetRowSpan(this.lblDepartureTransportCountry, 2);
            this.lblDepartureTransportCountry.Size = new System.Drawing.Size(141, 13);
            this.lblDepartureTransportCountry.TabIndex = 20;
            this.lblDepartureTransportCountry.Text = "Departure Trpt Country [18]:";
            // 
            // lblBorderTransportidentification
            // 
            this.lblBorderTransportidentification.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBorderTransportidentification.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBorderTransportidentification.Location = new System.Drawing.Point(51, 250);
            this.lblBorderTransportidentification.Name = "lblBorderTransportidentification";
            this.lblBorderTransportidentification.Size = new System.Drawing.Size(96, 13);
            this.lblBorderTransportidentification.TabIndex = 22;
            this.lblBorderTransportidentification.Text = "Border Trpt ID [21]:";
            // 
            // lblBorderTransportCountry
            // 
            this.lblBorderTransportCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBorderTransportCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBorderTransportCountry.Location = new System.Drawing.Point(23, 277);
            this.lblBorderTransportCountry.Name = "lblBorderTransportCountry";
            this.lblBorderTransportCountry.Size = new System.Drawing.Size(124, 13);
            this.lblBorderTransportCountry.TabIndex = 24;
            this.lblBorderTransportCountry.Text = "Border Trpt Country [21]:";
            // 
            // lbltransportModeAtborder
            // 
            this.lbltransportModeAtborder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbltransportModeAtborder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbltransportModeAtborder.Location = new System.Drawing.Point(23, 304);
            this.lbltransportModeAtborder.Name = "lbltransportModeAtborder";
            this.lbltransportModeAtborder.Size = new System.Drawing.Size(124, 13);
            this.lbltransportModeAtborder.TabIndex = 26;
            this.lbltransportModeAtborder.Text = "Trpt Mode at border [25]:";
            // 
            // lblInlandtransportMode
            // 
            this.lblInlandtransportMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInlandtransportMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInlandtransportMode.Location = new System.Drawing.Point(11, 331);
            this.lblInlandtransportMode.Name = "lblInlandtransportMode";
            this.lblInlandtransportMode.Size = new System.Drawing.Size(136, 13);
            this.lblInlandtransportMode.TabIndex = 28;
            this.lblInlandtransportMode.Text = "Inland Transport Mode [26]:";
            // 
            // lblAuthorisedlocation
            // 
            this.lblAuthorisedlocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAuthorisedlocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAuthorisedlocation.Location = new System.Drawing.Point(25, 358);
            this.lblAuthorisedlocation.Name = "lblAuthorisedlocation";
            this.tlpHeaderControls.SetRowSpan(this.lblAuthorisedlocation, 2);
            this.lblAuthorisedlocation.Size = new System.Drawing.Size(122, 13);
            this.lblAuthorisedlocation.TabIndex = 30;
            this.lblAuthorisedlocation.Text = "Authorised Location [30]:";
            // 
            // lblCustomsSubPlace
            // 
            this.lblCustomsSubPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsSubPlace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomsSubPlace.Location = new System.Drawing.Point(53, 412);
            this.lblCustomsSubPlace.Name = "lblCustomsSubPlace";
            this.tlpHeaderControls.SetRowSpan(this.lblCustomsSubPlace, 2);
            this.lblCustomsSubPlace.Size = new System.Drawing.Size(94, 13);
            this.lblCustomsSubPlace.TabIndex = 35;
            this.lblCustomsSubPlace.Text = "Customs Sub Place:";
            // 
            // lueProcedure
            // 
            this.lueProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueProcedure.Location = new System.Drawing.Point(153, 3);
            this.lueProcedure.MenuManager = this.bmDeclaration;
            this.lueProcedure.Name = "lueProcedure";
            this.lueProcedure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProcedure.Properties.DropDownRows = 2;
            this.lueProcedure.Properties.ShowFooter = false;
            this.lueProcedure.Size = new System.Drawing.Size(84, 20);
            this.lueProcedure.TabIndex = 0;
            // 
            // lueDeclarationType
            // 
            this.lueDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.lueDeclarationType, 5);
            this.lueDeclarationType.Location = new System.Drawing.Point(153, 57);
            this.lueDeclarationType.MenuManager = this.bmDeclaration;
            this.lueDeclarationType.Name = "lueDeclarationType";
            this.lueDeclarationType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueDeclarationType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDeclarationType.Properties.ShowFooter = false;
            this.lueDeclarationType.Size = new System.Drawing.Size(370, 20);
            this.lueDeclarationType.TabIndex = 3;
            // 
            // elcDispatchCountry
            // 
            this.elcDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDispatchCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderControls.SetColumnSpan(this.elcDispatchCountry, 5);
            this.elcDispatchCountry.CustomErrorText = null;
            this.elcDispatchCountry.DataSource = null;
            this.elcDispatchCountry.Location = new System.Drawing.Point(153, 111);
            this.elcDispatchCountry.LookupDescriptor = "ISO Country Code";
            this.elcDispatchCountry.LookupQuery = null;
            this.elcDispatchCountry.MaxLength = 2;
            this.elcDispatchCountry.Name = "elcDispatchCountry";
            this.elcDispatchCountry.ReadOnly = false;
            this.elcDispatchCountry.Size = new System.Drawing.Size(370, 20);
            this.elcDispatchCountry.TabIndex = 5;
            // 
            // txtLrnReadOnly
            // 
            this.txtLrnReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtLrnReadOnly, 5);
            this.txtLrnReadOnly.EditMask = "";
            this.txtLrnReadOnly.Location = new System.Drawing.Point(153, 84);
            this.txtLrnReadOnly.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtLrnReadOnly.MenuManager = this.bmDeclaration;
            this.txtLrnReadOnly.Name = "txtLrnReadOnly";
            this.txtLrnReadOnly.Properties.ReadOnly = true;
            this.txtLrnReadOnly.SelectAllOnEnter = false;
            this.txtLrnReadOnly.ShowPlaceHolders = true;
            this.txtLrnReadOnly.Size = new System.Drawing.Size(370, 20);
            this.txtLrnReadOnly.TabIndex = 4;
            this.txtLrnReadOnly.TextBehavior.CueBannerText = null;
            this.txtLrnReadOnly.UseMaskAsDisplayFormat = false;
            // 
            // elcDestinationCountry
            // 
            this.elcDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestinationCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderControls.SetColumnSpan(this.elcDestinationCountry, 5);
            this.elcDestinationCountry.CustomErrorText = null;
            this.elcDestinationCountry.DataSource = null;
            this.elcDestinationCountry.Location = new System.Drawing.Point(153, 138);
            this.elcDestinationCountry.LookupDescriptor = "ISO Country Code";
            this.elcDestinationCountry.LookupQuery = null;
            this.elcDestinationCountry.MaxLength = 2;
            this.elcDestinationCountry.Name = "elcDestinationCountry";
            this.elcDestinationCountry.ReadOnly = false;
            this.elcDestinationCountry.Size = new System.Drawing.Size(370, 20);
            this.elcDestinationCountry.TabIndex = 6;
            // 
            // txtDepartureTransportIdentification
            // 
            this.txtDepartureTransportIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtDepartureTransportIdentification, 5);
            this.txtDepartureTransportIdentification.EditMask = "";
            this.txtDepartureTransportIdentification.Location = new System.Drawing.Point(153, 192);
            this.txtDepartureTransportIdentification.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDepartureTransportIdentification.MenuManager = this.bmDeclaration;
            this.txtDepartureTransportIdentification.Name = "txtDepartureTransportIdentification";
            this.txtDepartureTransportIdentification.Properties.Mask.ShowPlaceHolders = false;
            this.txtDepartureTransportIdentification.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDepartureTransportIdentification.Properties.MaxLength = 27;
            this.txtDepartureTransportIdentification.SelectAllOnEnter = false;
            this.txtDepartureTransportIdentification.ShowPlaceHolders = false;
            this.txtDepartureTransportIdentification.Size = new System.Drawing.Size(370, 20);
            this.txtDepartureTransportIdentification.TabIndex = 8;
            this.txtDepartureTransportIdentification.TextBehavior.CueBannerText = null;
            this.txtDepartureTransportIdentification.UseMaskAsDisplayFormat = true;
            // 
            // elcDepartureTransportCountry
            // 
            this.elcDepartureTransportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDepartureTransportCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderControls.SetColumnSpan(this.elcDepartureTransportCountry, 5);
            this.elcDepartureTransportCountry.CustomErrorText = null;
            this.elcDepartureTransportCountry.DataSource = null;
            this.elcDepartureTransportCountry.Location = new System.Drawing.Point(153, 219);
            this.elcDepartureTransportCountry.LookupDescriptor = "ISO Country Code";
            this.elcDepartureTransportCountry.LookupQuery = null;
            this.elcDepartureTransportCountry.MaxLength = 2;
            this.elcDepartureTransportCountry.Name = "elcDepartureTransportCountry";
            this.elcDepartureTransportCountry.ReadOnly = false;
            this.tlpHeaderControls.SetRowSpan(this.elcDepartureTransportCountry, 2);
            this.elcDepartureTransportCountry.Size = new System.Drawing.Size(370, 20);
            this.elcDepartureTransportCountry.TabIndex = 9;
            // 
            // elcBorderTransportCountry
            // 
            this.elcBorderTransportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcBorderTransportCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderControls.SetColumnSpan(this.elcBorderTransportCountry, 5);
            this.elcBorderTransportCountry.CustomErrorText = null;
            this.elcBorderTransportCountry.DataSource = null;
            this.elcBorderTransportCountry.Location = new System.Drawing.Point(153, 273);
            this.elcBorderTransportCountry.LookupDescriptor = "ISO Country Code";
            this.elcBorderTransportCountry.LookupQuery = null;
            this.elcBorderTransportCountry.MaxLength = 2;
            this.elcBorderTransportCountry.Name = "elcBorderTransportCountry";
            this.elcBorderTransportCountry.ReadOnly = false;
            this.elcBorderTransportCountry.Size = new System.Drawing.Size(370, 20);
            this.elcBorderTransportCountry.TabIndex = 11;
            // 
            // txtBorderTransportidentification
            // 
            this.txtBorderTransportidentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtBorderTransportidentification, 5);
            this.txtBorderTransportidentification.EditMask = "";
            this.txtBorderTransportidentification.Location = new System.Drawing.Point(153, 246);
            this.txtBorderTransportidentification.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtBorderTransportidentification.MenuManager = this.bmDeclaration;
            this.txtBorderTransportidentification.Name = "txtBorderTransportidentification";
            this.txtBorderTransportidentification.Properties.Mask.ShowPlaceHolders = false;
            this.txtBorderTransportidentification.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtBorderTransportidentification.Properties.MaxLength = 27;
            this.txtBorderTransportidentification.SelectAllOnEnter = false;
            this.txtBorderTransportidentification.ShowPlaceHolders = false;
            this.txtBorderTransportidentification.Size = new System.Drawing.Size(370, 20);
            this.txtBorderTransportidentification.TabIndex = 10;
            this.txtBorderTransportidentification.TextBehavior.CueBannerText = null;
            this.txtBorderTransportidentification.UseMaskAsDisplayFormat = true;
            // 
            // lueBorderTransportMode
            // 
            this.lueBorderTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.lueBorderTransportMode, 5);
            this.lueBorderTransportMode.Location = new System.Drawing.Point(153, 300);
            this.lueBorderTransportMode.MenuManager = this.bmDeclaration;
            this.lueBorderTransportMode.Name = "lueBorderTransportMode";
            this.lueBorderTransportMode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueBorderTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBorderTransportMode.Properties.ShowFooter = false;
            this.lueBorderTransportMode.Size = new System.Drawing.Size(370, 20);
            this.lueBorderTransportMode.TabIndex = 12;
            // 
            // lueInlandTrnasportMode
            // 
            this.lueInlandTrnasportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.lueInlandTrnasportMode, 5);
            this.lueInlandTrnasportMode.Location = new System.Drawing.Point(153, 327);
            this.lueInlandTrnasportMode.MenuManager = this.bmDeclaration;
            this.lueInlandTrnasportMode.Name = "lueInlandTrnasportMode";
            this.lueInlandTrnasportMode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueInlandTrnasportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueInlandTrnasportMode.Properties.ShowFooter = false;
            this.lueInlandTrnasportMode.Size = new System.Drawing.Size(370, 20);
            this.lueInlandTrnasportMode.TabIndex = 13;
            // 
            // txtAuthorisedLocation
            // 
            this.txtAuthorisedLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtAuthorisedLocation, 2);
            this.txtAuthorisedLocation.EditMask = "";
            this.txtAuthorisedLocation.Location = new System.Drawing.Point(153, 354);
            this.txtAuthorisedLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAuthorisedLocation.MenuManager = this.bmDeclaration;
            this.txtAuthorisedLocation.Name = "txtAuthorisedLocation";
            this.txtAuthorisedLocation.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuthorisedLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtAuthorisedLocation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAuthorisedLocation.Properties.MaxLength = 17;
            this.tlpHeaderControls.SetRowSpan(this.txtAuthorisedLocation, 2);
            this.txtAuthorisedLocation.SelectAllOnEnter = false;
            this.txtAuthorisedLocation.ShowPlaceHolders = false;
            this.txtAuthorisedLocation.Size = new System.Drawing.Size(134, 20);
            this.txtAuthorisedLocation.TabIndex = 14;
            this.txtAuthorisedLocation.TextBehavior.CueBannerText = null;
            this.txtAuthorisedLocation.UseMaskAsDisplayFormat = true;
            // 
            // txtCustomsSubPlace
            // 
            this.txtCustomsSubPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtCustomsSubPlace, 2);
            this.txtCustomsSubPlace.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtCustomsSubPlace.Location = new System.Drawing.Point(153, 408);
            this.txtCustomsSubPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCustomsSubPlace.MenuManager = this.bmDeclaration;
            this.txtCustomsSubPlace.Name = "txtCustomsSubPlace";
            this.txtCustomsSubPlace.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustomsSubPlace.Properties.Mask.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtCustomsSubPlace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCustomsSubPlace.Properties.Mask.ShowPlaceHolders = false;
            this.txtCustomsSubPlace.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtCustomsSubPlace, "NctsCustomsSubPlace");
            this.tlpHeaderControls.SetRowSpan(this.txtCustomsSubPlace, 2);
            this.txtCustomsSubPlace.SelectAllOnEnter = false;
            this.txtCustomsSubPlace.ShowPlaceHolders = false;
            this.txtCustomsSubPlace.Size = new System.Drawing.Size(134, 20);
            this.txtCustomsSubPlace.TabIndex = 17;
            this.txtCustomsSubPlace.TextBehavior.CueBannerText = null;
            this.txtCustomsSubPlace.UseMaskAsDisplayFormat = true;
            // 
            // dteDateLimit
            // 
            this.dteDateLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.dteDateLimit, 2);
            this.dteDateLimit.EditValue = null;
            this.dteDateLimit.Location = new System.Drawing.Point(153, 30);
            this.dteDateLimit.Name = "dteDateLimit";
            this.dteDateLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDateLimit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateLimit.Size = new System.Drawing.Size(134, 20);
            this.dteDateLimit.TabIndex = 2;
            // 
            // elcDepartureOffice
            // 
            this.elcDepartureOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDepartureOffice.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderControls.SetColumnSpan(this.elcDepartureOffice, 4);
            this.elcDepartureOffice.CustomErrorText = null;
            this.elcDepartureOffice.DataSource = null;
            this.elcDepartureOffice.Location = new System.Drawing.Point(729, 111);
            this.elcDepartureOffice.LookupDescriptor = "EU Customs Office";
            this.elcDepartureOffice.LookupQuery = null;
            this.elcDepartureOffice.MaxLength = 8;
            this.elcDepartureOffice.Name = "elcDepartureOffice";
            this.elcDepartureOffice.ReadOnly = false;
            this.elcDepartureOffice.Size = new System.Drawing.Size(429, 20);
            this.elcDepartureOffice.TabIndex = 23;
            // 
            // elcDestinationOffice
            // 
            this.elcDestinationOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestinationOffice.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderControls.SetColumnSpan(this.elcDestinationOffice, 4);
            this.elcDestinationOffice.CustomErrorText = null;
            this.elcDestinationOffice.DataSource = null;
            this.elcDestinationOffice.Location = new System.Drawing.Point(729, 138);
            this.elcDestinationOffice.LookupDescriptor = "EU Customs Office";
            this.elcDestinationOffice.LookupQuery = null;
            this.elcDestinationOffice.MaxLength = 8;
            this.elcDestinationOffice.Name = "elcDestinationOffice";
            this.elcDestinationOffice.ReadOnly = false;
            this.elcDestinationOffice.Size = new System.Drawing.Size(429, 20);
            this.elcDestinationOffice.TabIndex = 24;
            // 
            // txtDeclarationPlace
            // 
            this.txtDeclarationPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtDeclarationPlace, 3);
            this.txtDeclarationPlace.EditMask = "";
            this.txtDeclarationPlace.Location = new System.Drawing.Point(729, 165);
            this.txtDeclarationPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeclarationPlace.MenuManager = this.bmDeclaration;
            this.txtDeclarationPlace.Name = "txtDeclarationPlace";
            this.txtDeclarationPlace.Properties.Mask.ShowPlaceHolders = false;
            this.txtDeclarationPlace.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDeclarationPlace.Properties.MaxLength = 35;
            this.txtDeclarationPlace.SelectAllOnEnter = false;
            this.txtDeclarationPlace.ShowPlaceHolders = false;
            this.txtDeclarationPlace.Size = new System.Drawing.Size(194, 20);
            this.txtDeclarationPlace.TabIndex = 25;
            this.txtDeclarationPlace.TextBehavior.CueBannerText = null;
            this.txtDeclarationPlace.UseMaskAsDisplayFormat = true;
            // 
            // pnlGuarantees
            // 
            this.pnlGuarantees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.pnlGuarantees, 10);
            this.pnlGuarantees.Location = new System.Drawing.Point(313, 421);
            this.pnlGuarantees.Name = "pnlGuarantees";
            this.tlpHeaderControls.SetRowSpan(this.pnlGuarantees, 4);
            this.pnlGuarantees.Size = new System.Drawing.Size(845, 123);
            this.pnlGuarantees.TabIndex = 29;
            // 
            // dteDeclarationDate
            // 
            this.dteDeclarationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.dteDeclarationDate, 2);
            this.dteDeclarationDate.EditValue = null;
            this.dteDeclarationDate.Location = new System.Drawing.Point(729, 192);
            this.dteDeclarationDate.Name = "dteDeclarationDate";
            this.dteDeclarationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDeclarationDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDeclarationDate.Size = new System.Drawing.Size(119, 20);
            this.dteDeclarationDate.TabIndex = 26;
            // 
            // lblTirHolderIdentification
            // 
            this.lblTirHolderIdentification.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTirHolderIdentification.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblTirHolderIdentification, 3);
            this.lblTirHolderIdentification.Location = new System.Drawing.Point(645, 34);
            this.lblTirHolderIdentification.Name = "lblTirHolderIdentification";
            this.lblTirHolderIdentification.Size = new System.Drawing.Size(78, 13);
            this.lblTirHolderIdentification.TabIndex = 39;
            this.lblTirHolderIdentification.Text = "TIR Holder [50]:";
            // 
            // lblRepresentativeName
            // 
            this.lblRepresentativeName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRepresentativeName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblRepresentativeName, 3);
            this.lblRepresentativeName.Location = new System.Drawing.Point(592, 61);
            this.lblRepresentativeName.Name = "lblRepresentativeName";
            this.lblRepresentativeName.Size = new System.Drawing.Size(131, 13);
            this.lblRepresentativeName.TabIndex = 41;
            this.lblRepresentativeName.Text = "Representative Name [50]:";
            // 
            // lblRepresentativeCapicity
            // 
            this.lblRepresentativeCapicity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRepresentativeCapicity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblRepresentativeCapicity, 3);
            this.lblRepresentativeCapicity.Location = new System.Drawing.Point(577, 88);
            this.lblRepresentativeCapicity.Name = "lblRepresentativeCapicity";
            this.lblRepresentativeCapicity.Size = new System.Drawing.Size(146, 13);
            this.lblRepresentativeCapicity.TabIndex = 43;
            this.lblRepresentativeCapicity.Text = "Representative Capacity [50]:";
            // 
            // lblDepartureoffice
            // 
            this.lblDepartureoffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepartureoffice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblDepartureoffice, 3);
            this.lblDepartureoffice.Location = new System.Drawing.Point(620, 115);
            this.lblDepartureoffice.Name = "lblDepartureoffice";
            this.lblDepartureoffice.Size = new System.Drawing.Size(103, 13);
            this.lblDepartureoffice.TabIndex = 45;
            this.lblDepartureoffice.Text = "Departure Office [C]:";
            // 
            // lblDestinationOffice
            // 
            this.lblDestinationOffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestinationOffice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblDestinationOffice, 3);
            this.lblDestinationOffice.Location = new System.Drawing.Point(610, 142);
            this.lblDestinationOffice.Name = "lblDestinationOffice";
            this.lblDestinationOffice.Size = new System.Drawing.Size(113, 13);
            this.lblDestinationOffice.TabIndex = 47;
            this.lblDestinationOffice.Text = "Destination Office [53]:";
            // 
            // lblDeclarationPlace
            // 
            this.lblDeclarationPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationPlace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblDeclarationPlace, 3);
            this.lblDeclarationPlace.Location = new System.Drawing.Point(614, 169);
            this.lblDeclarationPlace.Name = "lblDeclarationPlace";
            this.lblDeclarationPlace.Size = new System.Drawing.Size(109, 13);
            this.lblDeclarationPlace.TabIndex = 49;
            this.lblDeclarationPlace.Text = "Declaration Place [50]:";
            // 
            // lblDeclarationDate
            // 
            this.lblDeclarationDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblDeclarationDate, 3);
            this.lblDeclarationDate.Location = new System.Drawing.Point(616, 196);
            this.lblDeclarationDate.Name = "lblDeclarationDate";
            this.lblDeclarationDate.Size = new System.Drawing.Size(107, 13);
            this.lblDeclarationDate.TabIndex = 51;
            this.lblDeclarationDate.Text = "Declaration Date [50]:";
            // 
            // pnlSeals
            // 
            this.pnlSeals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.pnlSeals, 3);
            this.pnlSeals.Location = new System.Drawing.Point(549, 232);
            this.pnlSeals.Name = "pnlSeals";
            this.tlpHeaderControls.SetRowSpan(this.pnlSeals, 6);
            this.pnlSeals.Size = new System.Drawing.Size(174, 129);
            this.pnlSeals.TabIndex = 27;
            // 
            // lblAggreedlocation
            // 
            this.lblAggreedlocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAggreedlocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAggreedlocation.Location = new System.Drawing.Point(42, 385);
            this.lblAggreedlocation.Name = "lblAggreedlocation";
            this.lblAggreedlocation.Size = new System.Drawing.Size(105, 13);
            this.lblAggreedlocation.TabIndex = 32;
            this.lblAggreedlocation.Text = "Agreed Location [30]:";
            // 
            // txtAgreedLocationCode
            // 
            this.txtAgreedLocationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtAgreedLocationCode, 2);
            this.txtAgreedLocationCode.EditMask = "";
            this.txtAgreedLocationCode.Location = new System.Drawing.Point(153, 381);
            this.txtAgreedLocationCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAgreedLocationCode.MenuManager = this.bmDeclaration;
            this.txtAgreedLocationCode.Name = "txtAgreedLocationCode";
            this.txtAgreedLocationCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAgreedLocationCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAgreedLocationCode.Properties.MaxLength = 17;
            this.txtAgreedLocationCode.SelectAllOnEnter = false;
            this.txtAgreedLocationCode.ShowPlaceHolders = false;
            this.txtAgreedLocationCode.Size = new System.Drawing.Size(134, 20);
            this.txtAgreedLocationCode.TabIndex = 15;
            this.txtAgreedLocationCode.TextBehavior.CueBannerText = null;
            this.txtAgreedLocationCode.UseMaskAsDisplayFormat = true;
            // 
            // txtAgreedLocation
            // 
            this.txtAgreedLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtAgreedLocation, 3);
            this.txtAgreedLocation.EditMask = "";
            this.txtAgreedLocation.Location = new System.Drawing.Point(293, 381);
            this.txtAgreedLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAgreedLocation.MenuManager = this.bmDeclaration;
            this.txtAgreedLocation.Name = "txtAgreedLocation";
            this.txtAgreedLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtAgreedLocation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAgreedLocation.Properties.MaxLength = 35;
            this.txtAgreedLocation.SelectAllOnEnter = false;
            this.txtAgreedLocation.ShowPlaceHolders = false;
            this.txtAgreedLocation.Size = new System.Drawing.Size(230, 20);
            this.txtAgreedLocation.TabIndex = 16;
            this.txtAgreedLocation.TextBehavior.CueBannerText = null;
            this.txtAgreedLocation.UseMaskAsDisplayFormat = true;
            // 
            // lblTotalGrossMass
            // 
            this.lblTotalGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalGrossMass.Location = new System.Drawing.Point(39, 439);
            this.lblTotalGrossMass.Name = "lblTotalGrossMass";
            this.lblTotalGrossMass.Size = new System.Drawing.Size(108, 13);
            this.lblTotalGrossMass.TabIndex = 37;
            this.lblTotalGrossMass.Text = "Total Gross Mass [35]:";
            // 
            // txtTotalGrossMass
            // 
            this.txtTotalGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtTotalGrossMass, 2);
            this.txtTotalGrossMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtTotalGrossMass.Location = new System.Drawing.Point(153, 435);
            this.txtTotalGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalGrossMass.MenuManager = this.bmDeclaration;
            this.txtTotalGrossMass.Name = "txtTotalGrossMass";
            this.txtTotalGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalGrossMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtTotalGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtTotalGrossMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtTotalGrossMass, "GrossMass");
            this.txtTotalGrossMass.SelectAllOnEnter = false;
            this.txtTotalGrossMass.ShowPlaceHolders = false;
            this.txtTotalGrossMass.Size = new System.Drawing.Size(134, 20);
            this.txtTotalGrossMass.TabIndex = 18;
            this.txtTotalGrossMass.TextBehavior.CueBannerText = null;
            this.txtTotalGrossMass.UseMaskAsDisplayFormat = true;
            // 
            // ynnContainerised
            // 
            this.ynnContainerised.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.ynnContainerised, 2);
            this.ynnContainerised.DataBoundValue = null;
            this.ynnContainerised.Location = new System.Drawing.Point(153, 165);
            this.ynnContainerised.MenuManager = this.bmDeclaration;
            this.ynnContainerised.Name = "ynnContainerised";
            this.ynnContainerised.Properties.AutoComplete = false;
            this.ynnContainerised.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ynnContainerised.Properties.DropDownRows = 3;
            this.ynnContainerised.Properties.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.ynnContainerised.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ynnContainerised.Size = new System.Drawing.Size(134, 20);
            this.ynnContainerised.TabIndex = 7;
            // 
            // lblDeclarantIdentity
            // 
            this.lblDeclarantIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarantIdentity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarantIdentity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblDeclarantIdentity, 3);
            this.lblDeclarantIdentity.Location = new System.Drawing.Point(595, 385);
            this.lblDeclarantIdentity.Name = "lblDeclarantIdentity";
            this.lblDeclarantIdentity.Size = new System.Drawing.Size(128, 13);
            this.lblDeclarantIdentity.TabIndex = 28;
            this.lblDeclarantIdentity.Text = "Sender Identity:";
            // 
            // txtDeclarantIdentity
            // 
            this.txtDeclarantIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtDeclarantIdentity, 3);
            this.txtDeclarantIdentity.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.txtDeclarantIdentity.Location = new System.Drawing.Point(729, 381);
            this.txtDeclarantIdentity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeclarantIdentity.MenuManager = this.bmDeclaration;
            this.txtDeclarantIdentity.Name = "txtDeclarantIdentity";
            this.txtDeclarantIdentity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeclarantIdentity.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.txtDeclarantIdentity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeclarantIdentity.Properties.Mask.ShowPlaceHolders = false;
            this.txtDeclarantIdentity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtDeclarantIdentity, "TradersIdentityNumber");
            this.txtDeclarantIdentity.SelectAllOnEnter = false;
            this.txtDeclarantIdentity.ShowPlaceHolders = false;
            this.txtDeclarantIdentity.Size = new System.Drawing.Size(194, 20);
            this.txtDeclarantIdentity.TabIndex = 29;
            this.txtDeclarantIdentity.TabStop = false;
            this.txtDeclarantIdentity.TextBehavior.CueBannerText = null;
            this.txtDeclarantIdentity.UseMaskAsDisplayFormat = true;
            // 
            // btnToggleSecurityInfomration
            // 
            this.tlpHeaderControls.SetColumnSpan(this.btnToggleSecurityInfomration, 2);
            this.btnToggleSecurityInfomration.ImageIndex = 0;
            this.btnToggleSecurityInfomration.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnToggleSecurityInfomration.Location = new System.Drawing.Point(529, 3);
            this.btnToggleSecurityInfomration.Name = "btnToggleSecurityInfomration";
            this.btnToggleSecurityInfomration.Size = new System.Drawing.Size(23, 21);
            this.btnToggleSecurityInfomration.TabIndex = 1;
            this.btnToggleSecurityInfomration.Click += new System.EventHandler(this.btnToggleSecurityInfomration_Click);
            // 
            // lblSecurityInformation
            // 
            this.lblSecurityInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSecurityInformation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSecurityInformation.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.lblSecurityInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeaderControls.SetColumnSpan(this.lblSecurityInformation, 2);
            this.lblSecurityInformation.Location = new System.Drawing.Point(313, 6);
            this.lblSecurityInformation.Name = "lblSecurityInformation";
            this.lblSecurityInformation.Size = new System.Drawing.Size(210, 15);
            this.lblSecurityInformation.TabIndex = 4;
            this.lblSecurityInformation.Text = "Safety && Security Information:";
            // 
            // txtTotalNumberOfPackages
            // 
            this.txtTotalNumberOfPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderControls.SetColumnSpan(this.txtTotalNumberOfPackages, 2);
            this.txtTotalNumberOfPackages.EditMask = "[0-9]{1,7}";
            this.txtTotalNumberOfPackages.Location = new System.Drawing.Point(153, 462);
            this.txtTotalNumberOfPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalNumberOfPackages.MenuManager = this.bmDeclaration;
            this.txtTotalNumberOfPackages.Name = "txtTotalNumberOfPackages";
            this.txtTotalNumberOfPackages.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalNumberOfPackages.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalNumberOfPackages.Properties.Mask.EditMask = "[0-9]{1,7}";
            this.txtTotalNumberOfPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalNumberOfPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtTotalNumberOfPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtTotalNumberOfPackages, "JobPackagesExport");
            this.txtTotalNumberOfPackages.SelectAllOnEnter = false;
            this.txtTotalNumberOfPackages.ShowPlaceHolders = false;
            this.txtTotalNumberOfPackages.Size = new System.Drawing.Size(134, 20);
            this.txtTotalNumberOfPackages.TabIndex = 19;
            this.txtTotalNumberOfPackages.TextBehavior.CueBannerText = null;
            this.txtTotalNumberOfPackages.UseMaskAsDisplayFormat = true;
            // 
            // lblTotalPackages
            // 
            this.lblTotalPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalPackages.Location = new System.Drawing.Point(47, 466);
            this.lblTotalPackages.Name = "lblTotalPackages";
            this.lblTotalPackages.Size = new System.Drawing.Size(100, 13);
            this.lblTotalPackages.TabIndex = 59;
            this.lblTotalPackages.Text = "Total Packages [06]:\r\n";
            // 
            // edcConsignor
            // 
            this.edcConsignor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.edcConsignor.DisableBorder = false;
            this.edcConsignor.DoNotSendToBackWhenMinimized = false;
            this.edcConsignor.Location = new System.Drawing.Point(111, -6);
            this.edcConsignor.Name = "edcConsignor";
            this.edcConsignor.PanelDepth = 60;
            this.edcConsignor.PanelMaxHeight = 150;
            this.edcConsignor.ShowBorderOnExpand = false;
            this.edcConsignor.Size = new System.Drawing.Size(318, 60);
            this.edcConsignor.TabIndex = 0;
            this.edcConsignor.UserControlOffset = 2;
            // 
            // edcConsignee
            // 
            this.edcConsignee.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.edcConsignee.DisableBorder = false;
            this.edcConsignee.DoNotSendToBackWhenMinimized = false;
            this.edcConsignee.Location = new System.Drawing.Point(435, -6);
            this.edcConsignee.Name = "edcConsignee";
            this.edcConsignee.PanelDepth = 60;
            this.edcConsignee.PanelMaxHeight = 150;
            this.edcConsignee.ShowBorderOnExpand = false;
            this.edcConsignee.Size = new System.Drawing.Size(318, 60);
            this.edcConsignee.TabIndex = 1;
            this.edcConsignee.UserControlOffset = 2;
            // 
            // edcPrincipal
            // 
            this.edcPrincipal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.edcPrincipal.DisableBorder = false;
            this.edcPrincipal.DoNotSendToBackWhenMinimized = false;
            this.edcPrincipal.Location = new System.Drawing.Point(763, -6);
            this.edcPrincipal.Name = "edcPrincipal";
            this.edcPrincipal.PanelDepth = 60;
            this.edcPrincipal.PanelMaxHeight = 150;
            this.edcPrincipal.ShowBorderOnExpand = false;
            this.edcPrincipal.Size = new System.Drawing.Size(318, 60);
            this.edcPrincipal.TabIndex = 2;
            this.edcPrincipal.UserControlOffset = 2;
            // 
            // tpgDeclarationItem
            // 
            this.tpgDeclarationItem.Controls.Add(this.sccItemSplitContainerControl);
            this.tpgDeclarationItem.Name = "tpgDeclarationItem";
            this.tpgDeclarationItem.Size = new System.Drawing.Size(1167, 621);
            this.tpgDeclarationItem.Text = "Items";
            // 
            // sccItemSplitContainerControl
            // 
            this.sccItemSplitContainerControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sccItemSplitContainerControl.Appearance.Options.UseBackColor = true;
            this.sccItemSplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccItemSplitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.sccItemSplitContainerControl.Horizontal = false;
            this.sccItemSplitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.sccItemSplitContainerControl.Name = "sccItemSplitContainerControl";
            // 
            // sccItemSplitContainerControl.Panel1
            // 
            this.sccItemSplitContainerControl.Panel1.Controls.Add(this.pnlItems);
            this.sccItemSplitContainerControl.Panel1.Text = "scpTopPanel";
            // 
            // sccItemSplitContainerControl.Panel2
            // 
            this.sccItemSplitContainerControl.Panel2.Controls.Add(this.xtraScrollableControl1);
            this.sccItemSplitContainerControl.Panel2.Text = "Bottom Panel";
            this.sccItemSplitContainerControl.Size = new System.Drawing.Size(1167, 621);
            this.sccItemSplitContainerControl.SplitterPosition = 154;
            this.sccItemSplitContainerControl.TabIndex = 0;
            this.sccItemSplitContainerControl.Text = "splitContainerControl1";
            // 
            // pnlItems
            // 
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(0, 0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(1167, 154);
            this.pnlItems.TabIndex = 0;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.tlpItemLayout);
            this.xtraScrollableControl1.Controls.Add(this.pnlContainers);
            this.xtraScrollableControl1.Controls.Add(this.pnlSensitiveGoods);
            this.xtraScrollableControl1.Controls.Add(this.eucItemSecurityConsignor);
            this.xtraScrollableControl1.Controls.Add(this.eucItemSecurityConsignee);
            this.xtraScrollableControl1.Controls.Add(this.eucItemConsignor);
            this.xtraScrollableControl1.Controls.Add(this.eucItemConsignee);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1167, 462);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // eucItemConsignee
            // 
            this.eucItemConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.eucItemConsignee.DisableBorder = false;
            this.eucItemConsignee.Location = new System.Drawing.Point(583, 346);
            this.eucItemConsignee.Name = "eucItemConsignee";
            this.eucItemConsignee.PanelCollapsedHeight = 60;
            this.eucItemConsignee.PanelExpandedHeight = 165;
            this.eucItemConsignee.PanelMaxHeight = 150;
            this.eucItemConsignee.ShowBorderOnExpand = false;
            this.eucItemConsignee.Size = new System.Drawing.Size(290, 60);
            this.eucItemConsignee.TabIndex = 2;
            this.eucItemConsignee.UserControlOffset = 3;
            // 
            // tlpItemLayout
            // 
            this.tlpItemLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.ColumnCount = 9;
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpItemLayout.Controls.Add(this.pnlProducedDocuments, 8, 5);
            this.tlpItemLayout.Controls.Add(this.pnlPreviousAdministrativeReferences, 8, 0);
            this.tlpItemLayout.Controls.Add(this.lblItemDeclarationType, 0, 0);
            this.tlpItemLayout.Controls.Add(this.lueItemDeclarationType, 1, 0);
            this.tlpItemLayout.Controls.Add(this.elcItemDispatchCountry, 1, 1);
            this.tlpItemLayout.Controls.Add(this.beCommodityCode, 1, 3);
            this.tlpItemLayout.Controls.Add(this.elcItemDestinationCountry, 1, 2);
            this.tlpItemLayout.Controls.Add(this.txtGrossMass, 1, 7);
            this.tlpItemLayout.Controls.Add(this.lblItemDispatchCountry, 0, 1);
            this.tlpItemLayout.Controls.Add(this.lblItemDestinationCountry, 0, 2);
            this.tlpItemLayout.Controls.Add(this.lblCommodityCode, 0, 3);
            this.tlpItemLayout.Controls.Add(this.lblGrossMass, 0, 7);
            this.tlpItemLayout.Controls.Add(this.lblItemDescription, 0, 4);
            this.tlpItemLayout.Controls.Add(this.memGoodsDescription, 1, 4);
            this.tlpItemLayout.Controls.Add(this.pnlPackages, 0, 10);
            this.tlpItemLayout.Controls.Add(this.pnlSpecialMentions, 8, 10);
            this.tlpItemLayout.Controls.Add(this.lblTransportChargesMop, 0, 8);
            this.tlpItemLayout.Controls.Add(this.lblCommercialRefNo, 0, 9);
            this.tlpItemLayout.Controls.Add(this.lueTransportChargesMop, 1, 8);
            this.tlpItemLayout.Controls.Add(this.txtCommercialRefNo, 1, 9);
            this.tlpItemLayout.Controls.Add(this.lblNetMass, 4, 7);
            this.tlpItemLayout.Controls.Add(this.txtNetMass, 5, 7);
            this.tlpItemLayout.Controls.Add(this.txtUnDangerousGoods, 5, 8);
            this.tlpItemLayout.Controls.Add(this.lblUnDangerousGoods, 4, 8);
            this.tlpItemLayout.Location = new System.Drawing.Point(3, 5);
            this.tlpItemLayout.Name = "tlpItemLayout";
            this.tlpItemLayout.RowCount = 12;
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItemLayout.Size = new System.Drawing.Size(1161, 333);
            this.tlpItemLayout.TabIndex = 0;
            // 
            // pnlProducedDocuments
            // 
            this.pnlProducedDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProducedDocuments.Location = new System.Drawing.Point(653, 116);
            this.pnlProducedDocuments.Name = "pnlProducedDocuments";
            this.tlpItemLayout.SetRowSpan(this.pnlProducedDocuments, 5);
            this.pnlProducedDocuments.Size = new System.Drawing.Size(505, 113);
            this.pnlProducedDocuments.TabIndex = 21;
            // 
            // pnlPreviousAdministrativeReferences
            // 
            this.pnlPreviousAdministrativeReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPreviousAdministrativeReferences.Location = new System.Drawing.Point(653, 3);
            this.pnlPreviousAdministrativeReferences.Name = "pnlPreviousAdministrativeReferences";
            this.tlpItemLayout.SetRowSpan(this.pnlPreviousAdministrativeReferences, 5);
            this.pnlPreviousAdministrativeReferences.Size = new System.Drawing.Size(505, 107);
            this.pnlPreviousAdministrativeReferences.TabIndex = 20;
            // 
            // lblItemDeclarationType
            // 
            this.lblItemDeclarationType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblItemDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemDeclarationType.Location = new System.Drawing.Point(70, 7);
            this.lblItemDeclarationType.Name = "lblItemDeclarationType";
            this.lblItemDeclarationType.Size = new System.Drawing.Size(77, 13);
            this.lblItemDeclarationType.TabIndex = 0;
            this.lblItemDeclarationType.Text = "Decln Type[01]:";
            // 
            // lueItemDeclarationType
            // 
            this.lueItemDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.lueItemDeclarationType, 6);
            this.lueItemDeclarationType.Location = new System.Drawing.Point(153, 3);
            this.lueItemDeclarationType.MenuManager = this.bmDeclaration;
            this.lueItemDeclarationType.Name = "lueItemDeclarationType";
            this.lueItemDeclarationType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueItemDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueItemDeclarationType.Properties.ShowFooter = false;
            this.lueItemDeclarationType.Size = new System.Drawing.Size(486, 20);
            this.lueItemDeclarationType.TabIndex = 1;
            // 
            // elcItemDispatchCountry
            // 
            this.elcItemDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcItemDispatchCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpItemLayout.SetColumnSpan(this.elcItemDispatchCountry, 6);
            this.elcItemDispatchCountry.CustomErrorText = null;
            this.elcItemDispatchCountry.DataSource = null;
            this.elcItemDispatchCountry.Location = new System.Drawing.Point(153, 30);
            this.elcItemDispatchCountry.LookupDescriptor = "ISO Country Code";
            this.elcItemDispatchCountry.LookupQuery = null;
            this.elcItemDispatchCountry.MaxLength = 2;
            this.elcItemDispatchCountry.Name = "elcItemDispatchCountry";
            this.elcItemDispatchCountry.ReadOnly = false;
            this.elcItemDispatchCountry.Size = new System.Drawing.Size(486, 20);
            this.elcItemDispatchCountry.TabIndex = 3;
            // 
            // beCommodityCode
            // 
            this.beCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.beCommodityCode, 2);
            this.beCommodityCode.EditMask = "[0-9]{8}|DEL";
            this.beCommodityCode.Location = new System.Drawing.Point(153, 84);
            this.beCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Name = "beCommodityCode";
            this.beCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCommodityCode.Properties.Mask.EditMask = "[0-9]{8}|DEL";
            this.beCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.beCommodityCode, "ExportCommodityCode");
            this.beCommodityCode.ShowPlaceHolders = false;
            this.beCommodityCode.Size = new System.Drawing.Size(134, 20);
            this.beCommodityCode.TabIndex = 7;
            this.beCommodityCode.TextBehavior.CueBannerText = null;
            this.beCommodityCode.UseMaskAsDisplayFormat = true;
            // 
            // elcItemDestinationCountry
            // 
            this.elcItemDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcItemDestinationCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpItemLayout.SetColumnSpan(this.elcItemDestinationCountry, 6);
            this.elcItemDestinationCountry.CustomErrorText = null;
            this.elcItemDestinationCountry.DataSource = null;
            this.elcItemDestinationCountry.Location = new System.Drawing.Point(153, 57);
            this.elcItemDestinationCountry.LookupDescriptor = "ISO Country Code";
            this.elcItemDestinationCountry.LookupQuery = null;
            this.elcItemDestinationCountry.MaxLength = 2;
            this.elcItemDestinationCountry.Name = "elcItemDestinationCountry";
            this.elcItemDestinationCountry.ReadOnly = false;
            this.elcItemDestinationCountry.Size = new System.Drawing.Size(486, 20);
            this.elcItemDestinationCountry.TabIndex = 5;
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossMass.Location = new System.Drawing.Point(153, 163);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.MenuManager = this.bmDeclaration;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtGrossMass, "GrossMass");
            this.txtGrossMass.SelectAllOnEnter = false;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(134, 20);
            this.txtGrossMass.TabIndex = 11;
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.UseMaskAsDisplayFormat = true;
            // 
            // lblItemDispatchCountry
            // 
            this.lblItemDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblItemDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemDispatchCountry.Location = new System.Drawing.Point(31, 34);
            this.lblItemDispatchCountry.Name = "lblItemDispatchCountry";
            this.lblItemDispatchCountry.Size = new System.Drawing.Size(116, 13);
            this.lblItemDispatchCountry.TabIndex = 2;
            this.lblItemDispatchCountry.Text = "Dispatch Country [15a]:";
            // 
            // lblItemDestinationCountry
            // 
            this.lblItemDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblItemDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemDestinationCountry.Location = new System.Drawing.Point(18, 60);
            this.lblItemDestinationCountry.Name = "lblItemDestinationCountry";
            this.lblItemDestinationCountry.Size = new System.Drawing.Size(129, 13);
            this.lblItemDestinationCountry.TabIndex = 4;
            this.lblItemDestinationCountry.Text = "Destination Country [17a]:";
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCommodityCode.Location = new System.Drawing.Point(39, 87);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(108, 13);
            this.lblCommodityCode.TabIndex = 6;
            this.lblCommodityCode.Text = "Commodity Code [33]:";
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossMass.Location = new System.Drawing.Point(66, 166);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(81, 13);
            this.lblGrossMass.TabIndex = 10;
            this.lblGrossMass.Text = "Gross Mass [35]:";
            // 
            // lblItemDescription
            // 
            this.lblItemDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblItemDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemDescription.Location = new System.Drawing.Point(42, 115);
            this.lblItemDescription.Name = "lblItemDescription";
            this.tlpItemLayout.SetRowSpan(this.lblItemDescription, 2);
            this.lblItemDescription.Size = new System.Drawing.Size(105, 13);
            this.lblItemDescription.TabIndex = 8;
            this.lblItemDescription.Text = "Item Description [31]:";
            // 
            // memGoodsDescription
            // 
            this.memGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.memGoodsDescription, 6);
            this.memGoodsDescription.Location = new System.Drawing.Point(153, 111);
            this.memGoodsDescription.Name = "memGoodsDescription";
            this.memGoodsDescription.Properties.MaxLength = 280;
            this.tlpItemLayout.SetRowSpan(this.memGoodsDescription, 3);
            this.memGoodsDescription.Size = new System.Drawing.Size(486, 46);
            this.memGoodsDescription.TabIndex = 9;
            // 
            // pnlPackages
            // 
            this.pnlPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.pnlPackages, 7);
            this.pnlPackages.Location = new System.Drawing.Point(3, 235);
            this.pnlPackages.Name = "pnlPackages";
            this.tlpItemLayout.SetRowSpan(this.pnlPackages, 2);
            this.pnlPackages.Size = new System.Drawing.Size(636, 95);
            this.pnlPackages.TabIndex = 22;
            // 
            // pnlSpecialMentions
            // 
            this.pnlSpecialMentions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSpecialMentions.Location = new System.Drawing.Point(653, 235);
            this.pnlSpecialMentions.Name = "pnlSpecialMentions";
            this.tlpItemLayout.SetRowSpan(this.pnlSpecialMentions, 2);
            this.pnlSpecialMentions.Size = new System.Drawing.Size(505, 95);
            this.pnlSpecialMentions.TabIndex = 23;
            // 
            // lblTransportChargesMop
            // 
            this.lblTransportChargesMop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportChargesMop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportChargesMop.Location = new System.Drawing.Point(29, 188);
            this.lblTransportChargesMop.Name = "lblTransportChargesMop";
            this.lblTransportChargesMop.Size = new System.Drawing.Size(118, 18);
            this.lblTransportChargesMop.TabIndex = 14;
            this.lblTransportChargesMop.Text = "Transport Charges MoP:";
            // 
            // lblCommercialRefNo
            // 
            this.lblCommercialRefNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCommercialRefNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCommercialRefNo.Location = new System.Drawing.Point(45, 213);
            this.lblCommercialRefNo.Name = "lblCommercialRefNo";
            this.lblCommercialRefNo.Size = new System.Drawing.Size(102, 16);
            this.lblCommercialRefNo.TabIndex = 18;
            this.lblCommercialRefNo.Text = "Commercial Ref No.:";
            // 
            // lueTransportChargesMop
            // 
            this.lueTransportChargesMop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.lueTransportChargesMop, 3);
            this.lueTransportChargesMop.Location = new System.Drawing.Point(153, 188);
            this.lueTransportChargesMop.MenuManager = this.bmDeclaration;
            this.lueTransportChargesMop.Name = "lueTransportChargesMop";
            this.lueTransportChargesMop.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueTransportChargesMop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTransportChargesMop.Properties.ShowFooter = false;
            this.regExMaskProvider.SetRegExMask(this.lueTransportChargesMop, "Alpha1");
            this.lueTransportChargesMop.Size = new System.Drawing.Size(219, 20);
            this.lueTransportChargesMop.TabIndex = 15;
            // 
            // txtCommercialRefNo
            // 
            this.txtCommercialRefNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.txtCommercialRefNo, 6);
            this.txtCommercialRefNo.EditMask = "[A-Z0-9 ]{0,70}";
            this.txtCommercialRefNo.Location = new System.Drawing.Point(153, 213);
            this.txtCommercialRefNo.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCommercialRefNo.MenuManager = this.bmDeclaration;
            this.txtCommercialRefNo.Name = "txtCommercialRefNo";
            this.txtCommercialRefNo.Properties.Mask.EditMask = "[A-Z0-9 ]{0,70}";
            this.txtCommercialRefNo.Properties.Mask.IgnoreMaskBlank = false;
            this.txtCommercialRefNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCommercialRefNo.Properties.Mask.ShowPlaceHolders = false;
            this.txtCommercialRefNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCommercialRefNo.SelectAllOnEnter = false;
            this.txtCommercialRefNo.ShowPlaceHolders = false;
            this.txtCommercialRefNo.Size = new System.Drawing.Size(486, 20);
            this.txtCommercialRefNo.TabIndex = 19;
            this.txtCommercialRefNo.TextBehavior.CueBannerText = null;
            this.txtCommercialRefNo.UseMaskAsDisplayFormat = true;
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNetMass.Location = new System.Drawing.Point(378, 166);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(121, 13);
            this.lblNetMass.TabIndex = 12;
            this.lblNetMass.Text = "Net Mass [38]:";
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemLayout.SetColumnSpan(this.txtNetMass, 2);
            this.txtNetMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Location = new System.Drawing.Point(505, 163);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.MenuManager = this.bmDeclaration;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtNetMass, "NetMass");
            this.txtNetMass.SelectAllOnEnter = false;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(134, 20);
            this.txtNetMass.TabIndex = 13;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.UseMaskAsDisplayFormat = true;
            // 
            // txtUnDangerousGoods
            // 
            this.txtUnDangerousGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnDangerousGoods.EditMask = "[A-Z0-9]{4}";
            this.txtUnDangerousGoods.Location = new System.Drawing.Point(505, 188);
            this.txtUnDangerousGoods.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnDangerousGoods.MenuManager = this.bmDeclaration;
            this.txtUnDangerousGoods.Name = "txtUnDangerousGoods";
            this.txtUnDangerousGoods.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtUnDangerousGoods.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnDangerousGoods.Properties.Mask.ShowPlaceHolders = false;
            this.txtUnDangerousGoods.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUnDangerousGoods.SelectAllOnEnter = false;
            this.txtUnDangerousGoods.ShowPlaceHolders = false;
            this.txtUnDangerousGoods.Size = new System.Drawing.Size(74, 20);
            this.txtUnDangerousGoods.TabIndex = 17;
            this.txtUnDangerousGoods.TextBehavior.CueBannerText = null;
            this.txtUnDangerousGoods.UseMaskAsDisplayFormat = true;
            // 
            // lblUnDangerousGoods
            // 
            this.lblUnDangerousGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnDangerousGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUnDangerousGoods.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUnDangerousGoods.Location = new System.Drawing.Point(378, 188);
            this.lblUnDangerousGoods.Name = "lblUnDangerousGoods";
            this.lblUnDangerousGoods.Size = new System.Drawing.Size(121, 18);
            this.lblUnDangerousGoods.TabIndex = 16;
            this.lblUnDangerousGoods.Text = "UN Dangerous Goods:";
            // 
            // eucItemConsignor
            // 
            this.eucItemConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.eucItemConsignor.DisableBorder = false;
            this.eucItemConsignor.Location = new System.Drawing.Point(288, 344);
            this.eucItemConsignor.Name = "eucItemConsignor";
            this.eucItemConsignor.PanelCollapsedHeight = 60;
            this.eucItemConsignor.PanelExpandedHeight = 165;
            this.eucItemConsignor.PanelMaxHeight = 150;
            this.eucItemConsignor.ShowBorderOnExpand = false;
            this.eucItemConsignor.Size = new System.Drawing.Size(290, 60);
            this.eucItemConsignor.TabIndex = 1;
            this.eucItemConsignor.UserControlOffset = 3;
            // 
            // pnlContainers
            // 
            this.pnlContainers.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnlContainers.Location = new System.Drawing.Point(105, 341);
            this.pnlContainers.Name = "pnlContainers";
            this.pnlContainers.Size = new System.Drawing.Size(177, 104);
            this.pnlContainers.TabIndex = 0;
            // 
            // pnlSensitiveGoods
            // 
            this.pnlSensitiveGoods.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pnlSensitiveGoods.Location = new System.Drawing.Point(886, 341);
            this.pnlSensitiveGoods.Name = "pnlSensitiveGoods";
            this.pnlSensitiveGoods.Size = new System.Drawing.Size(173, 104);
            this.pnlSensitiveGoods.TabIndex = 5;
            // 
            // eucItemSecurityConsignee
            // 
            this.eucItemSecurityConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.eucItemSecurityConsignee.DisableBorder = false;
            this.eucItemSecurityConsignee.Location = new System.Drawing.Point(583, 385);
            this.eucItemSecurityConsignee.Name = "eucItemSecurityConsignee";
            this.eucItemSecurityConsignee.PanelCollapsedHeight = 60;
            this.eucItemSecurityConsignee.PanelExpandedHeight = 165;
            this.eucItemSecurityConsignee.PanelMaxHeight = 150;
            this.eucItemSecurityConsignee.ShowBorderOnExpand = false;
            this.eucItemSecurityConsignee.Size = new System.Drawing.Size(290, 60);
            this.eucItemSecurityConsignee.TabIndex = 4;
            this.eucItemSecurityConsignee.UserControlOffset = 3;
            // 
            // eucItemSecurityConsignor
            // 
            this.eucItemSecurityConsignor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.eucItemSecurityConsignor.DisableBorder = false;
            this.eucItemSecurityConsignor.Location = new System.Drawing.Point(288, 385);
            this.eucItemSecurityConsignor.Name = "eucItemSecurityConsignor";
            this.eucItemSecurityConsignor.PanelCollapsedHeight = 60;
            this.eucItemSecurityConsignor.PanelExpandedHeight = 165;
            this.eucItemSecurityConsignor.PanelMaxHeight = 150;
            this.eucItemSecurityConsignor.ShowBorderOnExpand = false;
            this.eucItemSecurityConsignor.Size = new System.Drawing.Size(290, 60);
            this.eucItemSecurityConsignor.TabIndex = 3;
            this.eucItemSecurityConsignor.UserControlOffset = 3;
            // 
            // cbmNctsDeclaration
            // 
            this.cbmNctsDeclaration.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration);
            defaultConverter1.Editability = (Editability)(2);
            defaultConverter2.Editability = (Editability)(2);
            this.cbmNctsDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblLrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration), "LocalReference"));
            this.cbmNctsDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblMrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration), "MovementReference", defaultConverter1));
            this.cbmNctsDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDeclarantIdentity, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration), "DeclarantTradersIdentity", defaultConverter2));
            this.cbmNctsDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration), "RealStatus"));
            // 
            // cbmNctsDeclarationItem
            // 
            this.cbmNctsDeclarationItem.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem);
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = ((object)(99999999999.999D));
            numericRangeConverter1.MinValue = ((object)(0D));
            numericRangeConverter2.FormatString = "n3";
            numericRangeConverter2.MaxValue = ((object)(99999999999.999D));
            numericRangeConverter2.MinValue = ((object)(0D));
            listConverter1.ListSource = null;
            textConverter1.MaxLength = 4;
            textConverter1.ParseEmptyStringAsNull = true;
            listConverter2.ListSource = null;
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCommodityCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "CommodityCode"));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "GoodsDescription"));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossMass, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "GrossMass", numericRangeConverter1));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNetMass, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "NetMass", numericRangeConverter2));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueItemDeclarationType, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "NctsDeclarationType", listConverter1));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCommercialRefNo, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "CommercialReferenceNumber"));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUnDangerousGoods, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "UnDangerousGoodsCode", textConverter1));
            this.cbmNctsDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueTransportChargesMop, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem), "MethodOfPayment", listConverter2));
            // 
            // cbmNctsDeclarationHeader
            // 
            this.cbmNctsDeclarationHeader.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader);
            listConverter3.ListSource = null;
            numericRangeConverter3.FormatString = "n3";
            numericRangeConverter3.MaxValue = ((object)(99999999999.999D));
            numericRangeConverter3.MinValue = ((object)(0D));
            listConverter4.ListSource = null;
            listConverter5.ListSource = null;
            listConverter6.DisplayMember = "Description";
            listConverter6.ListSource = null;
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteDateLimit, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "ControlDateLimit", dateConverter1));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.ynnContainerised, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "IsContainerised", listConverter3));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDepartureTransportIdentification, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "DepartureTransportIdentity"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBorderTransportidentification, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "BorderTransportIdentity"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAuthorisedLocation, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "AuthorisedLocationOfGoodsCode"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgreedLocationCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "AgreedLocationOfGoodsCode"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgreedLocation, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "AgreedLocationOfGoods"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSubPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "CustomsSubPlace"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTotalGrossMass, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "TotalGrossMass", numericRangeConverter3));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTirHolderIdentification, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "HolderIdentity"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRepresentativeName, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "RepresentativeName"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRepresentativeCapacity, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "RepresentativeCapacity"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDeclarationPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "DeclarationPlace"));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteDeclarationDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "DeclarationDate", dateConverter2));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueBorderTransportMode, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "BorderTransportMode", listConverter4));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueInlandTrnasportMode, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "InlandTransportMode", listConverter5));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueProcedure, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "ProcedureType", listConverter6));
            this.cbmNctsDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTotalNumberOfPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "TotalNumberOfPackages"));
            // 
            // notificationManager
            // 
            this.notificationManager.ContainerControl = this;
            this.notificationManager.TargetBar = this.barMainMenu;
            // 
            // imlSecurityInfo
            // 
            this.imlSecurityInfo.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlSecurityInfo.ImageSize = new System.Drawing.Size(16, 16);
            this.imlSecurityInfo.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NctsDeclarationEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabDeclarationDetail);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "NctsDeclarationEditorView";
            this.Size = new System.Drawing.Size(1187, 730);
            ((System.ComponentModel.ISupportInitialize)(this.bmDeclaration)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDeclarationDetail)).EndInit();
            this.tabDeclarationDetail.ResumeLayout(false);
            this.tpgDeclarationHeader.ResumeLayout(false);
            this.tlpHeaderControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRepresentativeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepresentativeCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTirHolderIdentification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcedure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrnReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartureTransportIdentification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBorderTransportidentification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBorderTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueInlandTrnasportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisedLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsSubPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateLimit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeclarationDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDeclarationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnContainerised.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarantIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberOfPackages.Properties)).EndInit();
            this.tpgDeclarationItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccItemSplitContainerControl)).EndInit();
            this.sccItemSplitContainerControl.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.tlpItemLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueItemDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportChargesMop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommercialRefNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnDangerousGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsDeclarationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNctsDeclarationHeader)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
