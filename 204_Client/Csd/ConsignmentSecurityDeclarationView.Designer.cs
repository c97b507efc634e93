namespace CYRETIX.Sequoia.Client.Transportation.Csd {
    partial class ConsignmentSecurityDeclarationView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.TextConverter textConverter1 = new FensaFen.UI.TextConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.TextConverter textConverter2 = new FensaFen.UI.TextConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.TextConverter textConverter3 = new FensaFen.UI.TextConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.TextConverter textConverter4 = new FensaFen.UI.TextConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Optional);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreatePdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.txtOrigin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDestination = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beOriginDescription = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSecurityStatus = new DevExpress.XtraEditors.LabelControl();
            this.memAdditionalSecurityInformation = new DevExpress.XtraEditors.MemoEdit();
            this.beDestinationDescription = new DevExpress.XtraEditors.ButtonEdit();
            this.lueGroundsForExemption = new DevExpress.XtraEditors.LookUpEdit();
            this.tlpSecurityStatus = new System.Windows.Forms.TableLayoutPanel();
            this.chkSpx = new DevExpress.XtraEditors.CheckEdit();
            this.chkSco = new DevExpress.XtraEditors.CheckEdit();
            this.chkShr = new DevExpress.XtraEditors.CheckEdit();
            this.tlpIssueControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblIssuedBy = new DevExpress.XtraEditors.LabelControl();
            this.lblIssuedOn = new DevExpress.XtraEditors.LabelControl();
            this.txtIssuedBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dtpIssuedOn = new DevExpress.XtraEditors.DateEdit();
            this.lblContentsOfConsignment = new DevExpress.XtraEditors.LabelControl();
            this.chkIsConsolidation = new DevExpress.XtraEditors.CheckEdit();
            this.grpTransitPoints = new System.Windows.Forms.GroupBox();
            this.tlpTransitPoints = new System.Windows.Forms.TableLayoutPanel();
            this.txtFirstTransferPoint = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSecondTransferPoint = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beFirstTransferPointDescription = new DevExpress.XtraEditors.ButtonEdit();
            this.beSecondTransferPointDescription = new DevExpress.XtraEditors.ButtonEdit();
            this.txtContentsOfConsignment = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.grpIssuingEntity = new System.Windows.Forms.GroupBox();
            this.tlpIssuingEntity = new System.Windows.Forms.TableLayoutPanel();
            this.lblIssuingEntityDateFormat = new System.Windows.Forms.Label();
            this.lueIssuingEntityCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.lblIssuingEntityExpiryDate = new System.Windows.Forms.Label();
            this.lblIssuingEntityCountry = new System.Windows.Forms.Label();
            this.lblIssuingEntityIdentity = new System.Windows.Forms.Label();
            this.txtIssuingEntityExpiry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIssuingEntityIdentity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIssuingEntityCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.grpReceivingEntity = new System.Windows.Forms.GroupBox();
            this.tlpReceivingEntity = new System.Windows.Forms.TableLayoutPanel();
            this.lblReceivingEntityDateFormat = new System.Windows.Forms.Label();
            this.txtReceivedFromExpiry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnRemoveReceivedFrom = new DevExpress.XtraEditors.SimpleButton();
            this.lblReceivingEntityExpiryDate = new System.Windows.Forms.Label();
            this.lblReceivingEntityCountry = new System.Windows.Forms.Label();
            this.txtReceivedFromId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblReceivingEntityIdentity = new System.Windows.Forms.Label();
            this.txtReceivedFromCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueReceivedFromCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.lblGroundsForExemption = new DevExpress.XtraEditors.LabelControl();
            this.pnlScreeningMethods = new System.Windows.Forms.Panel();
            this.pnlOtherRegulatedEntities = new System.Windows.Forms.Panel();
            this.lblAdditionalSecurityInformation = new System.Windows.Forms.Label();
            this.lblConsolidation = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUniqueConsignmentIdentifier = new DevExpress.XtraEditors.LabelControl();
            this.lblAirWaybillIdentifier = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbmConsignmentSecurityDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.regExMaskExtenderProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.tlpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOriginDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memAdditionalSecurityInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueGroundsForExemption.Properties)).BeginInit();
            this.tlpSecurityStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShr.Properties)).BeginInit();
            this.tlpIssueControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpIssuedOn.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpIssuedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsConsolidation.Properties)).BeginInit();
            this.grpTransitPoints.SuspendLayout();
            this.tlpTransitPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstTransferPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondTransferPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beFirstTransferPointDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSecondTransferPointDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContentsOfConsignment.Properties)).BeginInit();
            this.grpIssuingEntity.SuspendLayout();
            this.tlpIssuingEntity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueIssuingEntityCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingEntityExpiry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingEntityIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingEntityCountry.Properties)).BeginInit();
            this.grpReceivingEntity.SuspendLayout();
            this.tlpReceivingEntity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedFromExpiry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedFromId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedFromCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReceivedFromCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsignmentSecurityDeclaration)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSaveAndClose,
            this.btnPrint,
            this.btnDelete,
            this.btnCreatePdf});
            this.barManager.MaxItemId = 4;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreatePdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.RotateWhenVertical = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Caption = "&Save && Close";
            this.btnSaveAndClose.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.disk;
            this.btnSaveAndClose.Id = 0;
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "&Print";
            this.btnPrint.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.printer;
            this.btnPrint.Id = 1;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCreatePdf
            // 
            this.btnCreatePdf.Caption = "Create PDF";
            this.btnCreatePdf.Id = 3;
            this.btnCreatePdf.Name = "btnCreatePdf";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.bullet_cross;
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(835, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 650);
            this.barDockControlBottom.Size = new System.Drawing.Size(835, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 624);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(835, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 624);
            // 
            // tlpLayout
            // 
            this.tlpLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.ColumnCount = 11;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpLayout.Controls.Add(this.lblOrigin, 1, 5);
            this.tlpLayout.Controls.Add(this.lblDestination, 1, 6);
            this.tlpLayout.Controls.Add(this.txtOrigin, 3, 5);
            this.tlpLayout.Controls.Add(this.txtDestination, 3, 6);
            this.tlpLayout.Controls.Add(this.beOriginDescription, 4, 5);
            this.tlpLayout.Controls.Add(this.lblSecurityStatus, 1, 8);
            this.tlpLayout.Controls.Add(this.memAdditionalSecurityInformation, 3, 13);
            this.tlpLayout.Controls.Add(this.beDestinationDescription, 4, 6);
            this.tlpLayout.Controls.Add(this.lueGroundsForExemption, 3, 12);
            this.tlpLayout.Controls.Add(this.tlpSecurityStatus, 3, 8);
            this.tlpLayout.Controls.Add(this.tlpIssueControls, 8, 2);
            this.tlpLayout.Controls.Add(this.lblContentsOfConsignment, 1, 2);
            this.tlpLayout.Controls.Add(this.chkIsConsolidation, 3, 3);
            this.tlpLayout.Controls.Add(this.grpTransitPoints, 7, 4);
            this.tlpLayout.Controls.Add(this.txtContentsOfConsignment, 3, 2);
            this.tlpLayout.Controls.Add(this.grpIssuingEntity, 2, 0);
            this.tlpLayout.Controls.Add(this.grpReceivingEntity, 2, 10);
            this.tlpLayout.Controls.Add(this.lblGroundsForExemption, 0, 12);
            this.tlpLayout.Controls.Add(this.pnlScreeningMethods, 3, 11);
            this.tlpLayout.Controls.Add(this.pnlOtherRegulatedEntities, 6, 14);
            this.tlpLayout.Controls.Add(this.lblAdditionalSecurityInformation, 0, 13);
            this.tlpLayout.Controls.Add(this.lblConsolidation, 1, 3);
            this.tlpLayout.Controls.Add(this.labelControl1, 6, 12);
            this.tlpLayout.Location = new System.Drawing.Point(0, 91);
            this.tlpLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 17;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpLayout.Size = new System.Drawing.Size(835, 559);
            this.tlpLayout.TabIndex = 1;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpLayout.SetColumnSpan(this.lblOrigin, 2);
            this.lblOrigin.Location = new System.Drawing.Point(82, 131);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(32, 13);
            this.lblOrigin.TabIndex = 5;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpLayout.SetColumnSpan(this.lblDestination, 2);
            this.lblDestination.Location = new System.Drawing.Point(56, 158);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(58, 13);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Destination:";
            // 
            // txtOrigin
            // 
            this.txtOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrigin.EditMask = "[A-Z]{3}";
            this.txtOrigin.Location = new System.Drawing.Point(120, 127);
            this.txtOrigin.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOrigin.MenuManager = this.barManager;
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrigin.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtOrigin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOrigin.Properties.Mask.ShowPlaceHolders = false;
            this.txtOrigin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtOrigin, "UnLocationIataCode");
            this.txtOrigin.SelectAllOnEnter = false;
            this.txtOrigin.ShowPlaceHolders = false;
            this.txtOrigin.Size = new System.Drawing.Size(44, 20);
            this.txtOrigin.TabIndex = 6;
            this.txtOrigin.TextBehavior.CueBannerText = null;
            this.txtOrigin.UseMaskAsDisplayFormat = true;
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestination.EditMask = "[A-Z]{3}";
            this.txtDestination.Location = new System.Drawing.Point(120, 154);
            this.txtDestination.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDestination.MenuManager = this.barManager;
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDestination.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtDestination.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDestination.Properties.Mask.ShowPlaceHolders = false;
            this.txtDestination.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtDestination, "UnLocationIataCode");
            this.txtDestination.SelectAllOnEnter = false;
            this.txtDestination.ShowPlaceHolders = false;
            this.txtDestination.Size = new System.Drawing.Size(44, 20);
            this.txtDestination.TabIndex = 9;
            this.txtDestination.TextBehavior.CueBannerText = null;
            this.txtDestination.UseMaskAsDisplayFormat = true;
            // 
            // beOriginDescription
            // 
            this.beOriginDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beOriginDescription.Location = new System.Drawing.Point(170, 127);
            this.beOriginDescription.MenuManager = this.barManager;
            this.beOriginDescription.Name = "beOriginDescription";
            this.beOriginDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beOriginDescription.Properties.ReadOnly = true;
            this.beOriginDescription.Size = new System.Drawing.Size(238, 20);
            this.beOriginDescription.TabIndex = 7;
            this.beOriginDescription.TabStop = false;
            // 
            // lblSecurityStatus
            // 
            this.lblSecurityStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lblSecurityStatus, 2);
            this.lblSecurityStatus.Location = new System.Drawing.Point(37, 187);
            this.lblSecurityStatus.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblSecurityStatus.Name = "lblSecurityStatus";
            this.lblSecurityStatus.Size = new System.Drawing.Size(77, 13);
            this.lblSecurityStatus.TabIndex = 12;
            this.lblSecurityStatus.Text = "Security Status:";
            // 
            // memAdditionalSecurityInformation
            // 
            this.memAdditionalSecurityInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.memAdditionalSecurityInformation, 2);
            this.memAdditionalSecurityInformation.Location = new System.Drawing.Point(120, 436);
            this.memAdditionalSecurityInformation.MenuManager = this.barManager;
            this.memAdditionalSecurityInformation.Name = "memAdditionalSecurityInformation";
            this.tlpLayout.SetRowSpan(this.memAdditionalSecurityInformation, 3);
            this.memAdditionalSecurityInformation.Size = new System.Drawing.Size(288, 111);
            this.memAdditionalSecurityInformation.TabIndex = 19;
            // 
            // beDestinationDescription
            // 
            this.beDestinationDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDestinationDescription.Location = new System.Drawing.Point(170, 154);
            this.beDestinationDescription.MenuManager = this.barManager;
            this.beDestinationDescription.Name = "beDestinationDescription";
            this.beDestinationDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationDescription.Properties.ReadOnly = true;
            this.beDestinationDescription.Size = new System.Drawing.Size(238, 20);
            this.beDestinationDescription.TabIndex = 10;
            this.beDestinationDescription.TabStop = false;
            // 
            // lueGroundsForExemption
            // 
            this.lueGroundsForExemption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lueGroundsForExemption, 2);
            this.lueGroundsForExemption.Location = new System.Drawing.Point(120, 409);
            this.lueGroundsForExemption.Name = "lueGroundsForExemption";
            this.lueGroundsForExemption.Properties.ActionButtonIndex = 1;
            this.lueGroundsForExemption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueGroundsForExemption.Properties.DropDownRows = 6;
            this.lueGroundsForExemption.Properties.NullText = "";
            this.lueGroundsForExemption.Properties.ShowFooter = false;
            this.lueGroundsForExemption.Properties.ShowHeader = false;
            this.lueGroundsForExemption.Size = new System.Drawing.Size(288, 21);
            this.lueGroundsForExemption.TabIndex = 17;
            // 
            // tlpSecurityStatus
            // 
            this.tlpSecurityStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityStatus.ColumnCount = 1;
            this.tlpLayout.SetColumnSpan(this.tlpSecurityStatus, 6);
            this.tlpSecurityStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurityStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSecurityStatus.Controls.Add(this.chkSpx, 0, 0);
            this.tlpSecurityStatus.Controls.Add(this.chkSco, 0, 1);
            this.tlpSecurityStatus.Controls.Add(this.chkShr, 0, 2);
            this.tlpSecurityStatus.Location = new System.Drawing.Point(117, 181);
            this.tlpSecurityStatus.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSecurityStatus.Name = "tlpSecurityStatus";
            this.tlpSecurityStatus.RowCount = 3;
            this.tlpSecurityStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityStatus.Size = new System.Drawing.Size(695, 81);
            this.tlpSecurityStatus.TabIndex = 13;
            // 
            // chkSpx
            // 
            this.chkSpx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSpx.Location = new System.Drawing.Point(3, 4);
            this.chkSpx.MenuManager = this.barManager;
            this.chkSpx.Name = "chkSpx";
            this.chkSpx.Properties.Caption = "SPX - Cargo Secure for Passenger and All-Cargo Aircraft";
            this.chkSpx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSpx.Properties.RadioGroupIndex = 5;
            this.chkSpx.Size = new System.Drawing.Size(689, 19);
            this.chkSpx.TabIndex = 0;
            this.chkSpx.TabStop = false;
            // 
            // chkSco
            // 
            this.chkSco.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSco.Location = new System.Drawing.Point(3, 31);
            this.chkSco.MenuManager = this.barManager;
            this.chkSco.Name = "chkSco";
            this.chkSco.Properties.Caption = "SCO - Cargo Secure for All-Cargo Aircraft Only";
            this.chkSco.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSco.Properties.RadioGroupIndex = 5;
            this.chkSco.Size = new System.Drawing.Size(689, 19);
            this.chkSco.TabIndex = 1;
            this.chkSco.TabStop = false;
            // 
            // chkShr
            // 
            this.chkShr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShr.Location = new System.Drawing.Point(3, 58);
            this.chkShr.MenuManager = this.barManager;
            this.chkShr.Name = "chkShr";
            this.chkShr.Properties.Caption = "SHR - Secure for Passenger, All-Cargo and All-Mail Aircraft in Accordance with Hi" +
                "gh Risk Requirements";
            this.chkShr.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkShr.Properties.RadioGroupIndex = 5;
            this.chkShr.Size = new System.Drawing.Size(689, 19);
            this.chkShr.TabIndex = 2;
            this.chkShr.TabStop = false;
            // 
            // tlpIssueControls
            // 
            this.tlpIssueControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpIssueControls.ColumnCount = 2;
            this.tlpIssueControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpIssueControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIssueControls.Controls.Add(this.lblIssuedBy, 0, 0);
            this.tlpIssueControls.Controls.Add(this.lblIssuedOn, 0, 1);
            this.tlpIssueControls.Controls.Add(this.txtIssuedBy, 1, 0);
            this.tlpIssueControls.Controls.Add(this.dtpIssuedOn, 1, 1);
            this.tlpIssueControls.Location = new System.Drawing.Point(489, 54);
            this.tlpIssueControls.Margin = new System.Windows.Forms.Padding(0);
            this.tlpIssueControls.Name = "tlpIssueControls";
            this.tlpIssueControls.RowCount = 3;
            this.tlpLayout.SetRowSpan(this.tlpIssueControls, 2);
            this.tlpIssueControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpIssueControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpIssueControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpIssueControls.Size = new System.Drawing.Size(323, 54);
            this.tlpIssueControls.TabIndex = 4;
            // 
            // lblIssuedBy
            // 
            this.lblIssuedBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIssuedBy.Location = new System.Drawing.Point(26, 7);
            this.lblIssuedBy.Name = "lblIssuedBy";
            this.lblIssuedBy.Size = new System.Drawing.Size(51, 13);
            this.lblIssuedBy.TabIndex = 0;
            this.lblIssuedBy.Text = "Issued by:";
            // 
            // lblIssuedOn
            // 
            this.lblIssuedOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIssuedOn.Location = new System.Drawing.Point(26, 34);
            this.lblIssuedOn.Name = "lblIssuedOn";
            this.lblIssuedOn.Size = new System.Drawing.Size(51, 13);
            this.lblIssuedOn.TabIndex = 2;
            this.lblIssuedOn.Text = "Issued on:";
            // 
            // txtIssuedBy
            // 
            this.txtIssuedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIssuedBy.EditMask = "";
            this.txtIssuedBy.Location = new System.Drawing.Point(83, 3);
            this.txtIssuedBy.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtIssuedBy.MenuManager = this.barManager;
            this.txtIssuedBy.Name = "txtIssuedBy";
            this.txtIssuedBy.Properties.MaxLength = 50;
            this.txtIssuedBy.SelectAllOnEnter = false;
            this.txtIssuedBy.ShowPlaceHolders = true;
            this.txtIssuedBy.Size = new System.Drawing.Size(237, 20);
            this.txtIssuedBy.TabIndex = 1;
            this.txtIssuedBy.TextBehavior.CueBannerText = null;
            this.txtIssuedBy.UseMaskAsDisplayFormat = false;
            // 
            // dtpIssuedOn
            // 
            this.dtpIssuedOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpIssuedOn.EditValue = null;
            this.dtpIssuedOn.Location = new System.Drawing.Point(83, 30);
            this.dtpIssuedOn.MenuManager = this.barManager;
            this.dtpIssuedOn.Name = "dtpIssuedOn";
            this.dtpIssuedOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpIssuedOn.Properties.Mask.EditMask = "g";
            this.dtpIssuedOn.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpIssuedOn.Size = new System.Drawing.Size(237, 20);
            this.dtpIssuedOn.TabIndex = 3;
            // 
            // lblContentsOfConsignment
            // 
            this.lblContentsOfConsignment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpLayout.SetColumnSpan(this.lblContentsOfConsignment, 2);
            this.lblContentsOfConsignment.Location = new System.Drawing.Point(66, 61);
            this.lblContentsOfConsignment.Name = "lblContentsOfConsignment";
            this.lblContentsOfConsignment.Size = new System.Drawing.Size(48, 13);
            this.lblContentsOfConsignment.TabIndex = 1;
            this.lblContentsOfConsignment.Text = "Contents:";
            // 
            // chkIsConsolidation
            // 
            this.chkIsConsolidation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.chkIsConsolidation, 2);
            this.chkIsConsolidation.Location = new System.Drawing.Point(120, 85);
            this.chkIsConsolidation.MenuManager = this.barManager;
            this.chkIsConsolidation.Name = "chkIsConsolidation";
            this.chkIsConsolidation.Properties.Caption = "";
            this.chkIsConsolidation.Size = new System.Drawing.Size(288, 19);
            this.chkIsConsolidation.TabIndex = 3;
            this.chkIsConsolidation.TabStop = false;
            // 
            // grpTransitPoints
            // 
            this.grpTransitPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.grpTransitPoints, 3);
            this.grpTransitPoints.Controls.Add(this.tlpTransitPoints);
            this.grpTransitPoints.Location = new System.Drawing.Point(439, 108);
            this.grpTransitPoints.Margin = new System.Windows.Forms.Padding(0);
            this.grpTransitPoints.Name = "grpTransitPoints";
            this.tlpLayout.SetRowSpan(this.grpTransitPoints, 4);
            this.grpTransitPoints.Size = new System.Drawing.Size(376, 73);
            this.grpTransitPoints.TabIndex = 11;
            this.grpTransitPoints.TabStop = false;
            this.grpTransitPoints.Text = "Transfer/Transit points";
            // 
            // tlpTransitPoints
            // 
            this.tlpTransitPoints.ColumnCount = 2;
            this.tlpTransitPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpTransitPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransitPoints.Controls.Add(this.txtFirstTransferPoint, 0, 0);
            this.tlpTransitPoints.Controls.Add(this.txtSecondTransferPoint, 0, 1);
            this.tlpTransitPoints.Controls.Add(this.beFirstTransferPointDescription, 1, 0);
            this.tlpTransitPoints.Controls.Add(this.beSecondTransferPointDescription, 1, 1);
            this.tlpTransitPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTransitPoints.Location = new System.Drawing.Point(3, 16);
            this.tlpTransitPoints.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTransitPoints.Name = "tlpTransitPoints";
            this.tlpTransitPoints.RowCount = 3;
            this.tlpTransitPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransitPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransitPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransitPoints.Size = new System.Drawing.Size(370, 54);
            this.tlpTransitPoints.TabIndex = 0;
            // 
            // txtFirstTransferPoint
            // 
            this.txtFirstTransferPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirstTransferPoint.EditMask = "[A-Z]{3}";
            this.txtFirstTransferPoint.Location = new System.Drawing.Point(3, 3);
            this.txtFirstTransferPoint.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstTransferPoint.MenuManager = this.barManager;
            this.txtFirstTransferPoint.Name = "txtFirstTransferPoint";
            this.txtFirstTransferPoint.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFirstTransferPoint.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtFirstTransferPoint.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstTransferPoint.Properties.Mask.ShowPlaceHolders = false;
            this.txtFirstTransferPoint.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtFirstTransferPoint, "UnLocationIataCode");
            this.txtFirstTransferPoint.SelectAllOnEnter = false;
            this.txtFirstTransferPoint.ShowPlaceHolders = false;
            this.txtFirstTransferPoint.Size = new System.Drawing.Size(44, 20);
            this.txtFirstTransferPoint.TabIndex = 0;
            this.txtFirstTransferPoint.TextBehavior.CueBannerText = null;
            this.txtFirstTransferPoint.UseMaskAsDisplayFormat = true;
            // 
            // txtSecondTransferPoint
            // 
            this.txtSecondTransferPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecondTransferPoint.EditMask = "[A-Z]{3}";
            this.txtSecondTransferPoint.Location = new System.Drawing.Point(3, 30);
            this.txtSecondTransferPoint.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondTransferPoint.MenuManager = this.barManager;
            this.txtSecondTransferPoint.Name = "txtSecondTransferPoint";
            this.txtSecondTransferPoint.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecondTransferPoint.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtSecondTransferPoint.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondTransferPoint.Properties.Mask.ShowPlaceHolders = false;
            this.txtSecondTransferPoint.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtSecondTransferPoint, "UnLocationIataCode");
            this.txtSecondTransferPoint.SelectAllOnEnter = false;
            this.txtSecondTransferPoint.ShowPlaceHolders = false;
            this.txtSecondTransferPoint.Size = new System.Drawing.Size(44, 20);
            this.txtSecondTransferPoint.TabIndex = 2;
            this.txtSecondTransferPoint.TextBehavior.CueBannerText = null;
            this.txtSecondTransferPoint.UseMaskAsDisplayFormat = true;
            // 
            // beFirstTransferPointDescription
            // 
            this.beFirstTransferPointDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beFirstTransferPointDescription.Location = new System.Drawing.Point(53, 3);
            this.beFirstTransferPointDescription.MenuManager = this.barManager;
            this.beFirstTransferPointDescription.Name = "beFirstTransferPointDescription";
            this.beFirstTransferPointDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beFirstTransferPointDescription.Properties.ReadOnly = true;
            this.beFirstTransferPointDescription.Size = new System.Drawing.Size(314, 20);
            this.beFirstTransferPointDescription.TabIndex = 1;
            this.beFirstTransferPointDescription.TabStop = false;
            // 
            // beSecondTransferPointDescription
            // 
            this.beSecondTransferPointDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beSecondTransferPointDescription.Location = new System.Drawing.Point(53, 30);
            this.beSecondTransferPointDescription.MenuManager = this.barManager;
            this.beSecondTransferPointDescription.Name = "beSecondTransferPointDescription";
            this.beSecondTransferPointDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSecondTransferPointDescription.Properties.ReadOnly = true;
            this.beSecondTransferPointDescription.Size = new System.Drawing.Size(314, 20);
            this.beSecondTransferPointDescription.TabIndex = 3;
            this.beSecondTransferPointDescription.TabStop = false;
            // 
            // txtContentsOfConsignment
            // 
            this.txtContentsOfConsignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.txtContentsOfConsignment, 2);
            this.txtContentsOfConsignment.EditMask = "";
            this.txtContentsOfConsignment.Location = new System.Drawing.Point(120, 57);
            this.txtContentsOfConsignment.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtContentsOfConsignment.MenuManager = this.barManager;
            this.txtContentsOfConsignment.Name = "txtContentsOfConsignment";
            this.txtContentsOfConsignment.Properties.MaxLength = 200;
            this.txtContentsOfConsignment.SelectAllOnEnter = false;
            this.txtContentsOfConsignment.ShowPlaceHolders = true;
            this.txtContentsOfConsignment.Size = new System.Drawing.Size(288, 20);
            this.txtContentsOfConsignment.TabIndex = 2;
            this.txtContentsOfConsignment.TextBehavior.CueBannerText = null;
            this.txtContentsOfConsignment.UseMaskAsDisplayFormat = false;
            // 
            // grpIssuingEntity
            // 
            this.grpIssuingEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.grpIssuingEntity, 7);
            this.grpIssuingEntity.Controls.Add(this.tlpIssuingEntity);
            this.grpIssuingEntity.Location = new System.Drawing.Point(117, 3);
            this.grpIssuingEntity.Name = "grpIssuingEntity";
            this.grpIssuingEntity.Size = new System.Drawing.Size(692, 44);
            this.grpIssuingEntity.TabIndex = 0;
            this.grpIssuingEntity.TabStop = false;
            this.grpIssuingEntity.Text = "Regulated entity issuing the security status declaration";
            // 
            // tlpIssuingEntity
            // 
            this.tlpIssuingEntity.ColumnCount = 9;
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpIssuingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpIssuingEntity.Controls.Add(this.lblIssuingEntityDateFormat, 7, 0);
            this.tlpIssuingEntity.Controls.Add(this.lueIssuingEntityCategory, 0, 0);
            this.tlpIssuingEntity.Controls.Add(this.lblIssuingEntityExpiryDate, 5, 0);
            this.tlpIssuingEntity.Controls.Add(this.lblIssuingEntityCountry, 1, 0);
            this.tlpIssuingEntity.Controls.Add(this.lblIssuingEntityIdentity, 3, 0);
            this.tlpIssuingEntity.Controls.Add(this.txtIssuingEntityExpiry, 6, 0);
            this.tlpIssuingEntity.Controls.Add(this.txtIssuingEntityIdentity, 4, 0);
            this.tlpIssuingEntity.Controls.Add(this.txtIssuingEntityCountry, 2, 0);
            this.tlpIssuingEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIssuingEntity.Location = new System.Drawing.Point(3, 16);
            this.tlpIssuingEntity.Name = "tlpIssuingEntity";
            this.tlpIssuingEntity.RowCount = 2;
            this.tlpIssuingEntity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpIssuingEntity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIssuingEntity.Size = new System.Drawing.Size(686, 25);
            this.tlpIssuingEntity.TabIndex = 0;
            // 
            // lblIssuingEntityDateFormat
            // 
            this.lblIssuingEntityDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIssuingEntityDateFormat.AutoSize = true;
            this.lblIssuingEntityDateFormat.Location = new System.Drawing.Point(589, 7);
            this.lblIssuingEntityDateFormat.Name = "lblIssuingEntityDateFormat";
            this.lblIssuingEntityDateFormat.Size = new System.Drawing.Size(54, 13);
            this.lblIssuingEntityDateFormat.TabIndex = 7;
            this.lblIssuingEntityDateFormat.Text = "(MM/YY)";
            this.lblIssuingEntityDateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lueIssuingEntityCategory
            // 
            this.lueIssuingEntityCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueIssuingEntityCategory.Location = new System.Drawing.Point(3, 3);
            this.lueIssuingEntityCategory.Name = "lueIssuingEntityCategory";
            this.lueIssuingEntityCategory.Properties.ActionButtonIndex = 1;
            this.lueIssuingEntityCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueIssuingEntityCategory.Properties.DropDownRows = 4;
            this.lueIssuingEntityCategory.Properties.NullText = "";
            this.lueIssuingEntityCategory.Properties.ShowFooter = false;
            this.lueIssuingEntityCategory.Properties.ShowHeader = false;
            this.lueIssuingEntityCategory.Size = new System.Drawing.Size(147, 21);
            this.lueIssuingEntityCategory.TabIndex = 0;
            // 
            // lblIssuingEntityExpiryDate
            // 
            this.lblIssuingEntityExpiryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIssuingEntityExpiryDate.AutoSize = true;
            this.lblIssuingEntityExpiryDate.Location = new System.Drawing.Point(479, 7);
            this.lblIssuingEntityExpiryDate.Name = "lblIssuingEntityExpiryDate";
            this.lblIssuingEntityExpiryDate.Size = new System.Drawing.Size(44, 13);
            this.lblIssuingEntityExpiryDate.TabIndex = 5;
            this.lblIssuingEntityExpiryDate.Text = "Expiry:";
            this.lblIssuingEntityExpiryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIssuingEntityCountry
            // 
            this.lblIssuingEntityCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIssuingEntityCountry.AutoSize = true;
            this.lblIssuingEntityCountry.Location = new System.Drawing.Point(156, 7);
            this.lblIssuingEntityCountry.Name = "lblIssuingEntityCountry";
            this.lblIssuingEntityCountry.Size = new System.Drawing.Size(54, 13);
            this.lblIssuingEntityCountry.TabIndex = 1;
            this.lblIssuingEntityCountry.Text = "Country:";
            this.lblIssuingEntityCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIssuingEntityIdentity
            // 
            this.lblIssuingEntityIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIssuingEntityIdentity.AutoSize = true;
            this.lblIssuingEntityIdentity.Location = new System.Drawing.Point(266, 7);
            this.lblIssuingEntityIdentity.Name = "lblIssuingEntityIdentity";
            this.lblIssuingEntityIdentity.Size = new System.Drawing.Size(54, 13);
            this.lblIssuingEntityIdentity.TabIndex = 3;
            this.lblIssuingEntityIdentity.Text = "Identity:";
            this.lblIssuingEntityIdentity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIssuingEntityExpiry
            // 
            this.txtIssuingEntityExpiry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIssuingEntityExpiry.EditMask = "([0][1-9]{1}|[1][0-2]{1})\\/[0-9]{2}";
            this.txtIssuingEntityExpiry.Location = new System.Drawing.Point(529, 3);
            this.txtIssuingEntityExpiry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIssuingEntityExpiry.Name = "txtIssuingEntityExpiry";
            this.txtIssuingEntityExpiry.Properties.Mask.EditMask = "([0][1-9]{1}|[1][0-2]{1})\\/[0-9]{2}";
            this.txtIssuingEntityExpiry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIssuingEntityExpiry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtIssuingEntityExpiry.SelectAllOnEnter = false;
            this.txtIssuingEntityExpiry.ShowPlaceHolders = true;
            this.txtIssuingEntityExpiry.Size = new System.Drawing.Size(54, 20);
            this.txtIssuingEntityExpiry.TabIndex = 6;
            this.txtIssuingEntityExpiry.TextBehavior.CueBannerText = null;
            this.txtIssuingEntityExpiry.UseMaskAsDisplayFormat = true;
            // 
            // txtIssuingEntityIdentity
            // 
            this.txtIssuingEntityIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIssuingEntityIdentity.EditMask = "";
            this.txtIssuingEntityIdentity.Location = new System.Drawing.Point(326, 3);
            this.txtIssuingEntityIdentity.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtIssuingEntityIdentity.Name = "txtIssuingEntityIdentity";
            this.txtIssuingEntityIdentity.Properties.MaxLength = 20;
            this.txtIssuingEntityIdentity.SelectAllOnEnter = false;
            this.txtIssuingEntityIdentity.ShowPlaceHolders = true;
            this.txtIssuingEntityIdentity.Size = new System.Drawing.Size(147, 20);
            this.txtIssuingEntityIdentity.TabIndex = 4;
            this.txtIssuingEntityIdentity.TextBehavior.CueBannerText = null;
            this.txtIssuingEntityIdentity.UseMaskAsDisplayFormat = false;
            // 
            // txtIssuingEntityCountry
            // 
            this.txtIssuingEntityCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIssuingEntityCountry.EditMask = "[a-zA-Z]{2}";
            this.txtIssuingEntityCountry.Location = new System.Drawing.Point(216, 3);
            this.txtIssuingEntityCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIssuingEntityCountry.Name = "txtIssuingEntityCountry";
            this.txtIssuingEntityCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIssuingEntityCountry.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            this.txtIssuingEntityCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIssuingEntityCountry.Properties.Mask.ShowPlaceHolders = false;
            this.txtIssuingEntityCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtIssuingEntityCountry, "CountryCode");
            this.txtIssuingEntityCountry.SelectAllOnEnter = false;
            this.txtIssuingEntityCountry.ShowPlaceHolders = false;
            this.txtIssuingEntityCountry.Size = new System.Drawing.Size(44, 20);
            this.txtIssuingEntityCountry.TabIndex = 2;
            this.txtIssuingEntityCountry.TextBehavior.CueBannerText = null;
            this.txtIssuingEntityCountry.UseMaskAsDisplayFormat = true;
            // 
            // grpReceivingEntity
            // 
            this.grpReceivingEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.grpReceivingEntity, 7);
            this.grpReceivingEntity.Controls.Add(this.tlpReceivingEntity);
            this.grpReceivingEntity.Location = new System.Drawing.Point(117, 269);
            this.grpReceivingEntity.Name = "grpReceivingEntity";
            this.grpReceivingEntity.Size = new System.Drawing.Size(692, 44);
            this.grpReceivingEntity.TabIndex = 14;
            this.grpReceivingEntity.TabStop = false;
            this.grpReceivingEntity.Text = "Receiving regulated entity";
            // 
            // tlpReceivingEntity
            // 
            this.tlpReceivingEntity.ColumnCount = 9;
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpReceivingEntity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpReceivingEntity.Controls.Add(this.lblReceivingEntityDateFormat, 7, 0);
            this.tlpReceivingEntity.Controls.Add(this.txtReceivedFromExpiry, 6, 0);
            this.tlpReceivingEntity.Controls.Add(this.btnRemoveReceivedFrom, 8, 0);
            this.tlpReceivingEntity.Controls.Add(this.lblReceivingEntityExpiryDate, 5, 0);
            this.tlpReceivingEntity.Controls.Add(this.lblReceivingEntityCountry, 1, 0);
            this.tlpReceivingEntity.Controls.Add(this.txtReceivedFromId, 4, 0);
            this.tlpReceivingEntity.Controls.Add(this.lblReceivingEntityIdentity, 3, 0);
            this.tlpReceivingEntity.Controls.Add(this.txtReceivedFromCountry, 2, 0);
            this.tlpReceivingEntity.Controls.Add(this.lueReceivedFromCategory, 0, 0);
            this.tlpReceivingEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReceivingEntity.Location = new System.Drawing.Point(3, 16);
            this.tlpReceivingEntity.Name = "tlpReceivingEntity";
            this.tlpReceivingEntity.RowCount = 2;
            this.tlpReceivingEntity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpReceivingEntity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReceivingEntity.Size = new System.Drawing.Size(686, 25);
            this.tlpReceivingEntity.TabIndex = 0;
            // 
            // lblReceivingEntityDateFormat
            // 
            this.lblReceivingEntityDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceivingEntityDateFormat.AutoSize = true;
            this.lblReceivingEntityDateFormat.Location = new System.Drawing.Point(589, 7);
            this.lblReceivingEntityDateFormat.Name = "lblReceivingEntityDateFormat";
            this.lblReceivingEntityDateFormat.Size = new System.Drawing.Size(54, 13);
            this.lblReceivingEntityDateFormat.TabIndex = 7;
            this.lblReceivingEntityDateFormat.Text = "(MM/YY)";
            this.lblReceivingEntityDateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReceivedFromExpiry
            // 
            this.txtReceivedFromExpiry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceivedFromExpiry.EditMask = "([0][1-9]{1}|[1][0-2]{1})\\/[0-9]{2}";
            this.txtReceivedFromExpiry.Location = new System.Drawing.Point(529, 3);
            this.txtReceivedFromExpiry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReceivedFromExpiry.Name = "txtReceivedFromExpiry";
            this.txtReceivedFromExpiry.Properties.Mask.EditMask = "([0][1-9]{1}|[1][0-2]{1})\\/[0-9]{2}";
            this.txtReceivedFromExpiry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReceivedFromExpiry.SelectAllOnEnter = false;
            this.txtReceivedFromExpiry.ShowPlaceHolders = true;
            this.txtReceivedFromExpiry.Size = new System.Drawing.Size(54, 20);
            this.txtReceivedFromExpiry.TabIndex = 6;
            this.txtReceivedFromExpiry.TextBehavior.CueBannerText = null;
            this.txtReceivedFromExpiry.UseMaskAsDisplayFormat = false;
            // 
            // btnRemoveReceivedFrom
            // 
            this.btnRemoveReceivedFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveReceivedFrom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveReceivedFrom.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.btnRemoveReceivedFrom.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnRemoveReceivedFrom.Appearance.Options.UseBackColor = true;
            this.btnRemoveReceivedFrom.Appearance.Options.UseBorderColor = true;
            this.btnRemoveReceivedFrom.Appearance.Options.UseForeColor = true;
            this.btnRemoveReceivedFrom.Image = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.Delete;
            this.btnRemoveReceivedFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemoveReceivedFrom.Location = new System.Drawing.Point(649, 3);
            this.btnRemoveReceivedFrom.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnRemoveReceivedFrom.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRemoveReceivedFrom.Name = "btnRemoveReceivedFrom";
            this.btnRemoveReceivedFrom.Size = new System.Drawing.Size(34, 21);
            this.btnRemoveReceivedFrom.TabIndex = 8;
            this.btnRemoveReceivedFrom.Text = "simpleButton1";
            // 
            // lblReceivingEntityExpiryDate
            // 
            this.lblReceivingEntityExpiryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceivingEntityExpiryDate.AutoSize = true;
            this.lblReceivingEntityExpiryDate.Location = new System.Drawing.Point(479, 7);
            this.lblReceivingEntityExpiryDate.Name = "lblReceivingEntityExpiryDate";
            this.lblReceivingEntityExpiryDate.Size = new System.Drawing.Size(44, 13);
            this.lblReceivingEntityExpiryDate.TabIndex = 5;
            this.lblReceivingEntityExpiryDate.Text = "Expiry:";
            this.lblReceivingEntityExpiryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReceivingEntityCountry
            // 
            this.lblReceivingEntityCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceivingEntityCountry.AutoSize = true;
            this.lblReceivingEntityCountry.Location = new System.Drawing.Point(156, 7);
            this.lblReceivingEntityCountry.Name = "lblReceivingEntityCountry";
            this.lblReceivingEntityCountry.Size = new System.Drawing.Size(54, 13);
            this.lblReceivingEntityCountry.TabIndex = 1;
            this.lblReceivingEntityCountry.Text = "Country:";
            this.lblReceivingEntityCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedFromId
            // 
            this.txtReceivedFromId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceivedFromId.EditMask = "";
            this.txtReceivedFromId.Location = new System.Drawing.Point(326, 3);
            this.txtReceivedFromId.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtReceivedFromId.Name = "txtReceivedFromId";
            this.txtReceivedFromId.Properties.MaxLength = 20;
            this.txtReceivedFromId.SelectAllOnEnter = false;
            this.txtReceivedFromId.ShowPlaceHolders = true;
            this.txtReceivedFromId.Size = new System.Drawing.Size(147, 20);
            this.txtReceivedFromId.TabIndex = 4;
            this.txtReceivedFromId.TextBehavior.CueBannerText = null;
            this.txtReceivedFromId.UseMaskAsDisplayFormat = false;
            // 
            // lblReceivingEntityIdentity
            // 
            this.lblReceivingEntityIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceivingEntityIdentity.AutoSize = true;
            this.lblReceivingEntityIdentity.Location = new System.Drawing.Point(266, 7);
            this.lblReceivingEntityIdentity.Name = "lblReceivingEntityIdentity";
            this.lblReceivingEntityIdentity.Size = new System.Drawing.Size(54, 13);
            this.lblReceivingEntityIdentity.TabIndex = 3;
            this.lblReceivingEntityIdentity.Text = "Identity:";
            this.lblReceivingEntityIdentity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceivedFromCountry
            // 
            this.txtReceivedFromCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceivedFromCountry.EditMask = "[a-zA-Z]{2}";
            this.txtReceivedFromCountry.Location = new System.Drawing.Point(216, 3);
            this.txtReceivedFromCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReceivedFromCountry.Name = "txtReceivedFromCountry";
            this.txtReceivedFromCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReceivedFromCountry.Properties.Mask.EditMask = "[a-zA-Z]{2}";
            this.txtReceivedFromCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReceivedFromCountry.Properties.Mask.ShowPlaceHolders = false;
            this.txtReceivedFromCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtReceivedFromCountry, "CountryCode");
            this.txtReceivedFromCountry.SelectAllOnEnter = false;
            this.txtReceivedFromCountry.ShowPlaceHolders = false;
            this.txtReceivedFromCountry.Size = new System.Drawing.Size(44, 20);
            this.txtReceivedFromCountry.TabIndex = 2;
            this.txtReceivedFromCountry.TextBehavior.CueBannerText = null;
            this.txtReceivedFromCountry.UseMaskAsDisplayFormat = true;
            // 
            // lueReceivedFromCategory
            // 
            this.lueReceivedFromCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueReceivedFromCategory.Location = new System.Drawing.Point(3, 3);
            this.lueReceivedFromCategory.Name = "lueReceivedFromCategory";
            this.lueReceivedFromCategory.Properties.ActionButtonIndex = 1;
            this.lueReceivedFromCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueReceivedFromCategory.Properties.DropDownRows = 4;
            this.lueReceivedFromCategory.Properties.NullText = "";
            this.lueReceivedFromCategory.Properties.ShowFooter = false;
            this.lueReceivedFromCategory.Properties.ShowHeader = false;
            this.lueReceivedFromCategory.Size = new System.Drawing.Size(147, 21);
            this.lueReceivedFromCategory.TabIndex = 0;
            // 
            // lblGroundsForExemption
            // 
            this.lblGroundsForExemption.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpLayout.SetColumnSpan(this.lblGroundsForExemption, 2);
            this.lblGroundsForExemption.Location = new System.Drawing.Point(21, 413);
            this.lblGroundsForExemption.Name = "lblGroundsForExemption";
            this.lblGroundsForExemption.Size = new System.Drawing.Size(90, 13);
            this.lblGroundsForExemption.TabIndex = 16;
            this.lblGroundsForExemption.Text = "Exemption reason:";
            // 
            // pnlScreeningMethods
            // 
            this.pnlScreeningMethods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.pnlScreeningMethods, 6);
            this.pnlScreeningMethods.Location = new System.Drawing.Point(120, 319);
            this.pnlScreeningMethods.Name = "pnlScreeningMethods";
            this.pnlScreeningMethods.Size = new System.Drawing.Size(689, 84);
            this.pnlScreeningMethods.TabIndex = 15;
            // 
            // pnlOtherRegulatedEntities
            // 
            this.pnlOtherRegulatedEntities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.pnlOtherRegulatedEntities, 3);
            this.pnlOtherRegulatedEntities.Location = new System.Drawing.Point(422, 443);
            this.pnlOtherRegulatedEntities.Name = "pnlOtherRegulatedEntities";
            this.tlpLayout.SetRowSpan(this.pnlOtherRegulatedEntities, 2);
            this.pnlOtherRegulatedEntities.Size = new System.Drawing.Size(387, 104);
            this.pnlOtherRegulatedEntities.TabIndex = 20;
            // 
            // lblAdditionalSecurityInformation
            // 
            this.lblAdditionalSecurityInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lblAdditionalSecurityInformation, 2);
            this.lblAdditionalSecurityInformation.Location = new System.Drawing.Point(3, 439);
            this.lblAdditionalSecurityInformation.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblAdditionalSecurityInformation.Name = "lblAdditionalSecurityInformation";
            this.tlpLayout.SetRowSpan(this.lblAdditionalSecurityInformation, 2);
            this.lblAdditionalSecurityInformation.Size = new System.Drawing.Size(108, 18);
            this.lblAdditionalSecurityInformation.TabIndex = 18;
            this.lblAdditionalSecurityInformation.Text = "Additional Security Information:";
            this.lblAdditionalSecurityInformation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblConsolidation
            // 
            this.lblConsolidation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpLayout.SetColumnSpan(this.lblConsolidation, 2);
            this.lblConsolidation.Location = new System.Drawing.Point(46, 88);
            this.lblConsolidation.Name = "lblConsolidation";
            this.lblConsolidation.Size = new System.Drawing.Size(68, 13);
            this.lblConsolidation.TabIndex = 21;
            this.lblConsolidation.Text = "Consolidation:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpLayout.SetColumnSpan(this.labelControl1, 3);
            this.labelControl1.Location = new System.Drawing.Point(422, 411);
            this.labelControl1.Name = "labelControl1";
            this.tlpLayout.SetRowSpan(this.labelControl1, 2);
            this.labelControl1.Size = new System.Drawing.Size(387, 26);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "Regulated Entity (of any registered party who has accepted the security status gi" +
                "ven to a consignment by another regulated party)";
            // 
            // lblUniqueConsignmentIdentifier
            // 
            this.lblUniqueConsignmentIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUniqueConsignmentIdentifier.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblUniqueConsignmentIdentifier.Appearance.Options.UseForeColor = true;
            this.lblUniqueConsignmentIdentifier.Location = new System.Drawing.Point(8, 9);
            this.lblUniqueConsignmentIdentifier.Name = "lblUniqueConsignmentIdentifier";
            this.lblUniqueConsignmentIdentifier.Size = new System.Drawing.Size(149, 13);
            this.lblUniqueConsignmentIdentifier.TabIndex = 0;
            this.lblUniqueConsignmentIdentifier.Text = "Unique Consignment Identifier:";
            // 
            // lblAirWaybillIdentifier
            // 
            this.lblAirWaybillIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAirWaybillIdentifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblAirWaybillIdentifier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAirWaybillIdentifier.Location = new System.Drawing.Point(163, 3);
            this.lblAirWaybillIdentifier.Name = "lblAirWaybillIdentifier";
            this.lblAirWaybillIdentifier.Size = new System.Drawing.Size(144, 26);
            this.lblAirWaybillIdentifier.TabIndex = 1;
            this.lblAirWaybillIdentifier.Text = "932-12081380";
            this.lblAirWaybillIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Location = new System.Drawing.Point(313, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(453, 26);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Security declaration created and printed";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbmConsignmentSecurityDeclaration
            // 
            this.cbmConsignmentSecurityDeclaration.BoundType = typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject);
            textConverter1.MaxLength = 200;
            ((FensaFen.UI.DataConverter)(defaultConverter1)).Editability = FensaFen.UI.Editability.ReadWrite;
            ((FensaFen.UI.DataConverter)(defaultConverter2)).Editability = FensaFen.UI.Editability.ReadWrite;
            ((FensaFen.UI.DataConverter)(defaultConverter3)).Editability = FensaFen.UI.Editability.ReadWrite;
            textConverter2.MaxLength = 50;
            dateConverter1.FormatString = "g";
            ((FensaFen.UI.DataConverter)(defaultConverter4)).Editability = FensaFen.UI.Editability.ReadWrite;
            textConverter3.MaxLength = 20;
            ((FensaFen.UI.DataConverter)(defaultConverter7)).Editability = FensaFen.UI.Editability.ReadWrite;
            textConverter4.MaxLength = 20;
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtContentsOfConsignment, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "Contents", textConverter1));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDestination, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "Destination"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beDestinationDescription, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "DestinationDescription", defaultConverter1));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFirstTransferPoint, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "FirstTransferPoint"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beFirstTransferPointDescription, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "FirstTransferPointDescription", defaultConverter2));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkIsConsolidation, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "IsConsolidation", defaultConverter3));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIssuedBy, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "IssuedBy", textConverter2));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dtpIssuedOn, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "IssuedOn", dateConverter1));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOrigin, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "Origin"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beOriginDescription, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "OriginDescription", defaultConverter4));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIssuingEntityCountry, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "RegulatedIssuingEntity.Country", defaultConverter5));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIssuingEntityExpiry, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "RegulatedIssuingEntity.Expiry", defaultConverter6));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIssuingEntityIdentity, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "RegulatedIssuingEntity.Identity", textConverter3));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSecondTransferPoint, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "SecondTransferPoint"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beSecondTransferPointDescription, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "SecondTransferPointDescription", defaultConverter7));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblStatus, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "Status"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblAirWaybillIdentifier, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "UniqueConsignmentIdentifier"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReceivedFromCountry, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "ReceivedFromEntity.Country", defaultConverter8));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReceivedFromId, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "ReceivedFromEntity.Identity", textConverter4));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReceivedFromExpiry, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "ReceivedFromEntity.Expiry", defaultConverter9));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSco, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "ScoChecked"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkShr, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "ShrChecked"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSpx, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "SpxChecked"));
            this.cbmConsignmentSecurityDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memAdditionalSecurityInformation, typeof(CYRETIX.Sequoia.Client.Transportation.Csd.ConsignmentSecurityDeclarationViewObject), "AdditionalSecurityInformation"));
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tlpHeader);
            this.pnlKeyInformation.Location = new System.Drawing.Point(30, 33);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(775, 50);
            this.pnlKeyInformation.TabIndex = 0;
            // 
            // tlpHeader
            // 
            this.tlpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.ColumnCount = 3;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Controls.Add(this.lblUniqueConsignmentIdentifier, 0, 0);
            this.tlpHeader.Controls.Add(this.lblAirWaybillIdentifier, 1, 0);
            this.tlpHeader.Controls.Add(this.lblStatus, 2, 0);
            this.tlpHeader.Location = new System.Drawing.Point(3, 7);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 1;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Size = new System.Drawing.Size(769, 32);
            this.tlpHeader.TabIndex = 0;
            // 
            // ConsignmentSecurityDeclarationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.tlpLayout);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "ConsignmentSecurityDeclarationView";
            this.Size = new System.Drawing.Size(835, 650);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOriginDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memAdditionalSecurityInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueGroundsForExemption.Properties)).EndInit();
            this.tlpSecurityStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSpx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShr.Properties)).EndInit();
            this.tlpIssueControls.ResumeLayout(false);
            this.tlpIssueControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpIssuedOn.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpIssuedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsConsolidation.Properties)).EndInit();
            this.grpTransitPoints.ResumeLayout(false);
            this.tlpTransitPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstTransferPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondTransferPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beFirstTransferPointDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSecondTransferPointDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContentsOfConsignment.Properties)).EndInit();
            this.grpIssuingEntity.ResumeLayout(false);
            this.tlpIssuingEntity.ResumeLayout(false);
            this.tlpIssuingEntity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueIssuingEntityCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingEntityExpiry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingEntityIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuingEntityCountry.Properties)).EndInit();
            this.grpReceivingEntity.ResumeLayout(false);
            this.tlpReceivingEntity.ResumeLayout(false);
            this.tlpReceivingEntity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedFromExpiry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedFromId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedFromCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueReceivedFromCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsignmentSecurityDeclaration)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private DevExpress.XtraEditors.LabelControl lblUniqueConsignmentIdentifier;
        private DevExpress.XtraEditors.LabelControl lblContentsOfConsignment;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblSecurityStatus;
        private DevExpress.XtraEditors.LabelControl lblIssuedBy;
        private DevExpress.XtraEditors.LabelControl lblIssuedOn;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtContentsOfConsignment;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIssuedBy;
        private DevExpress.XtraEditors.DateEdit dtpIssuedOn;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOrigin;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDestination;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFirstTransferPoint;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSecondTransferPoint;
        private DevExpress.XtraEditors.ButtonEdit beOriginDescription;
        private DevExpress.XtraEditors.ButtonEdit beDestinationDescription;
        private DevExpress.XtraEditors.ButtonEdit beFirstTransferPointDescription;
        private DevExpress.XtraEditors.ButtonEdit beSecondTransferPointDescription;
        private DevExpress.XtraEditors.CheckEdit chkSpx;
        private DevExpress.XtraEditors.CheckEdit chkSco;
        private DevExpress.XtraEditors.CheckEdit chkShr;
        private DevExpress.XtraEditors.LookUpEdit lueIssuingEntityCategory;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIssuingEntityCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIssuingEntityIdentity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIssuingEntityExpiry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReceivedFromExpiry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReceivedFromId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReceivedFromCountry;
        private DevExpress.XtraEditors.LookUpEdit lueReceivedFromCategory;
        private DevExpress.XtraEditors.CheckEdit chkIsConsolidation;
        private FensaFen.UI.WinForms.ControlBindingManager cbmConsignmentSecurityDeclaration;
        private System.Windows.Forms.Label lblAirWaybillIdentifier;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.SimpleButton btnRemoveReceivedFrom;
        private DevExpress.XtraEditors.MemoEdit memAdditionalSecurityInformation;
        private System.Windows.Forms.Label lblAdditionalSecurityInformation;
        private DevExpress.XtraEditors.LabelControl lblGroundsForExemption;
        private DevExpress.XtraEditors.LookUpEdit lueGroundsForExemption;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.TableLayoutPanel tlpSecurityStatus;
        private System.Windows.Forms.TableLayoutPanel tlpIssueControls;
        private System.Windows.Forms.GroupBox grpIssuingEntity;
        private System.Windows.Forms.GroupBox grpTransitPoints;
        private System.Windows.Forms.TableLayoutPanel tlpTransitPoints;
        private System.Windows.Forms.TableLayoutPanel tlpIssuingEntity;
        private System.Windows.Forms.Label lblIssuingEntityDateFormat;
        private System.Windows.Forms.Label lblIssuingEntityExpiryDate;
        private System.Windows.Forms.Label lblIssuingEntityCountry;
        private System.Windows.Forms.Label lblIssuingEntityIdentity;
        private System.Windows.Forms.GroupBox grpReceivingEntity;
        private System.Windows.Forms.TableLayoutPanel tlpReceivingEntity;
        private System.Windows.Forms.Label lblReceivingEntityDateFormat;
        private System.Windows.Forms.Label lblReceivingEntityExpiryDate;
        private System.Windows.Forms.Label lblReceivingEntityCountry;
        private System.Windows.Forms.Label lblReceivingEntityIdentity;
        private System.Windows.Forms.Panel pnlScreeningMethods;
        private System.Windows.Forms.Panel pnlOtherRegulatedEntities;
        private DevExpress.XtraEditors.LabelControl lblConsolidation;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskExtenderProvider;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem btnCreatePdf;
    }
}
