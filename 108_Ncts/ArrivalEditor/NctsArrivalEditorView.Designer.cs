namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor
{
    partial class NctsArrivalEditorView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Editable);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(System.Nullable<bool>), FensaFen.UI.Editability.Editable);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(string), FensaFen.UI.Editability.Editable);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Editable);
            FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Editable);
            this.bmArrival = new DevExpress.XtraBars.BarManager(this.components);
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
            this.notificationManager = new CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.tbcArrivalDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgArrival = new DevExpress.XtraTab.XtraTabPage();
            this.tlpArrivalPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblMovementReference = new DevExpress.XtraEditors.LabelControl();
            this.txtMrn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTraderTin = new DevExpress.XtraEditors.LabelControl();
            this.btnTraderTin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblTraderName = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderCity = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderCountry = new DevExpress.XtraEditors.LabelControl();
            this.btnTraderName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtTraderStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTraderCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTraderPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcTraderCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblNotificationPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblNotificationDate = new DevExpress.XtraEditors.LabelControl();
            this.lblPresentationOffice = new DevExpress.XtraEditors.LabelControl();
            this.lblProcedureType = new DevExpress.XtraEditors.LabelControl();
            this.txtNotificationPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dteNotificationDate = new DevExpress.XtraEditors.DateEdit();
            this.elcPresentationOffice = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.ynnProcedureType = new CYRETIX.Sequoia.Controls.WinForms.YesNoNullDropDownBox();
            this.lblOr = new DevExpress.XtraEditors.LabelControl();
            this.lblAgreedLocationCode = new DevExpress.XtraEditors.LabelControl();
            this.lblAgreedLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomsSubPlace = new DevExpress.XtraEditors.LabelControl();
            this.txtAuthorisationLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAgreedLocationCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAgreedLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCustomsSubPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDeclarantIdentity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDeclarantIdentity = new DevExpress.XtraEditors.LabelControl();
            this.lblAuthorisedLocation = new DevExpress.XtraEditors.LabelControl();
            this.tpgEvents = new DevExpress.XtraTab.XtraTabPage();
            this.sccEventSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlEvents = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xscEventDetail = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tlpEventDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblTranshipment = new DevExpress.XtraEditors.LabelControl();
            this.lblIncident = new DevExpress.XtraEditors.LabelControl();
            this.lblEventPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblEventCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblInNcts = new DevExpress.XtraEditors.LabelControl();
            this.lblInformation = new DevExpress.XtraEditors.LabelControl();
            this.lblIncidentAuthority = new DevExpress.XtraEditors.LabelControl();
            this.lblIncidentPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblIncidentCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblIncidentDate = new DevExpress.XtraEditors.LabelControl();
            this.pnlSeals = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportIdentity = new DevExpress.XtraEditors.LabelControl();
            this.lblTranshipmentTransportCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblTranshipmentAuthority = new DevExpress.XtraEditors.LabelControl();
            this.lblTranshipmentPlace = new DevExpress.XtraEditors.LabelControl();
            this.lblTranshipmentCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblTranshipmentDate = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainers = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtEventPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcEventCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.ynnInNcts = new CYRETIX.Sequoia.Controls.WinForms.YesNoNullDropDownBox();
            this.memIncidentInformation = new DevExpress.XtraEditors.MemoEdit();
            this.txtIncidentAuthority = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIncidentPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcIncidentCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.dteIncidentDate = new DevExpress.XtraEditors.DateEdit();
            this.dteTranshipmentDate = new DevExpress.XtraEditors.DateEdit();
            this.elcTranshipmentCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtTranshipmentPlace = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTranshipmentAuthority = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTranshipmentIdentity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcTranshipmentTransportCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.cbmArrival = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.cbmEvents = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.cbmDestinationParty = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.cbmIncident = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.cbmTranshipment = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmArrival)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcArrivalDetail)).BeginInit();
            this.tbcArrivalDetail.SuspendLayout();
            this.tpgArrival.SuspendLayout();
            this.tlpArrivalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTraderTin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTraderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotificationPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNotificationDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNotificationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnProcedureType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisationLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsSubPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarantIdentity.Properties)).BeginInit();
            this.tpgEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccEventSplitContainerControl)).BeginInit();
            this.sccEventSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEvents)).BeginInit();
            this.pnlEvents.SuspendLayout();
            this.xscEventDetail.SuspendLayout();
            this.tlpEventDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSeals)).BeginInit();
            this.pnlSeals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainers)).BeginInit();
            this.pnlContainers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnInNcts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memIncidentInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncidentAuthority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncidentPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteIncidentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteIncidentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTranshipmentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTranshipmentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTranshipmentPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTranshipmentAuthority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTranshipmentIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmArrival)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDestinationParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmIncident)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTranshipment)).BeginInit();
            this.SuspendLayout();
            // 
            // bmArrival
            // 
            this.bmArrival.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu});
            this.bmArrival.DockControls.Add(this.barDockControlTop);
            this.bmArrival.DockControls.Add(this.barDockControlBottom);
            this.bmArrival.DockControls.Add(this.barDockControlLeft);
            this.bmArrival.DockControls.Add(this.barDockControlRight);
            this.bmArrival.Form = this;
            this.bmArrival.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnSave,
            this.tbnSend,
            this.tbnDelete,
            this.tbnErrors,
            this.tbnPrint});
            this.bmArrival.MaxItemId = 6;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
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
            this.barMainMenu.Text = "Main menu";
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
            this.tbnSend.Caption = "&Send";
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
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(900, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 700);
            this.barDockControlBottom.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 674);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(900, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 674);
            // 
            // notificationManager
            // 
            this.notificationManager.ContainerControl = this;
            this.notificationManager.TargetBar = this.barMainMenu;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.tlpHeader);
            this.pnlHeader.Location = new System.Drawing.Point(8, 32);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(884, 40);
            this.pnlHeader.TabIndex = 0;
            // 
            // tlpHeader
            // 
            this.tlpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.ColumnCount = 5;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeader.Controls.Add(this.dblStatus, 4, 0);
            this.tlpHeader.Controls.Add(this.dblMrn, 1, 0);
            this.tlpHeader.Controls.Add(this.lblStatus, 3, 0);
            this.tlpHeader.Controls.Add(this.lblMrn, 0, 0);
            this.tlpHeader.Location = new System.Drawing.Point(8, 9);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 1;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeader.Size = new System.Drawing.Size(868, 20);
            this.tlpHeader.TabIndex = 0;
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(644, 1);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseFont = true;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Size = new System.Drawing.Size(224, 18);
            this.dblStatus.TabIndex = 3;
            this.dblStatus.TabStop = false;
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.Location = new System.Drawing.Point(100, 1);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.Appearance.Options.UseFont = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Size = new System.Drawing.Size(222, 18);
            this.dblMrn.TabIndex = 1;
            this.dblMrn.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(606, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Status:";
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Appearance.Options.UseForeColor = true;
            this.lblMrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMrn.Location = new System.Drawing.Point(71, 3);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 0;
            this.lblMrn.Text = "MRN:";
            // 
            // tbcArrivalDetail
            // 
            this.tbcArrivalDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcArrivalDetail.Location = new System.Drawing.Point(8, 78);
            this.tbcArrivalDetail.Name = "tbcArrivalDetail";
            this.tbcArrivalDetail.SelectedTabPage = this.tpgArrival;
            this.tbcArrivalDetail.Size = new System.Drawing.Size(884, 614);
            this.tbcArrivalDetail.TabIndex = 1;
            this.tbcArrivalDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgArrival,
            this.tpgEvents});
            // 
            // tpgArrival
            // 
            this.tpgArrival.Controls.Add(this.tlpArrivalPanel);
            this.tpgArrival.Name = "tpgArrival";
            this.tpgArrival.Size = new System.Drawing.Size(877, 585);
            this.tpgArrival.Text = "Arrival";
            // 
            // tlpArrivalPanel
            // 
            this.tlpArrivalPanel.ColumnCount = 5;
            this.tlpArrivalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpArrivalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpArrivalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpArrivalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpArrivalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpArrivalPanel.Controls.Add(this.lblMovementReference, 0, 1);
            this.tlpArrivalPanel.Controls.Add(this.txtMrn, 1, 1);
            this.tlpArrivalPanel.Controls.Add(this.lblTraderTin, 0, 5);
            this.tlpArrivalPanel.Controls.Add(this.btnTraderTin, 1, 5);
            this.tlpArrivalPanel.Controls.Add(this.lblTraderName, 0, 6);
            this.tlpArrivalPanel.Controls.Add(this.lblTraderStreet, 0, 7);
            this.tlpArrivalPanel.Controls.Add(this.lblTraderCity, 0, 8);
            this.tlpArrivalPanel.Controls.Add(this.lblTraderPostCode, 0, 9);
            this.tlpArrivalPanel.Controls.Add(this.lblTraderCountry, 0, 10);
            this.tlpArrivalPanel.Controls.Add(this.btnTraderName, 1, 6);
            this.tlpArrivalPanel.Controls.Add(this.txtTraderStreet, 1, 7);
            this.tlpArrivalPanel.Controls.Add(this.txtTraderCity, 1, 8);
            this.tlpArrivalPanel.Controls.Add(this.txtTraderPostCode, 1, 9);
            this.tlpArrivalPanel.Controls.Add(this.elcTraderCountry, 1, 10);
            this.tlpArrivalPanel.Controls.Add(this.lblNotificationPlace, 0, 12);
            this.tlpArrivalPanel.Controls.Add(this.lblNotificationDate, 0, 13);
            this.tlpArrivalPanel.Controls.Add(this.lblPresentationOffice, 0, 14);
            this.tlpArrivalPanel.Controls.Add(this.lblProcedureType, 0, 16);
            this.tlpArrivalPanel.Controls.Add(this.txtNotificationPlace, 1, 12);
            this.tlpArrivalPanel.Controls.Add(this.dteNotificationDate, 1, 13);
            this.tlpArrivalPanel.Controls.Add(this.elcPresentationOffice, 1, 14);
            this.tlpArrivalPanel.Controls.Add(this.ynnProcedureType, 1, 16);
            this.tlpArrivalPanel.Controls.Add(this.lblOr, 0, 18);
            this.tlpArrivalPanel.Controls.Add(this.lblAgreedLocationCode, 0, 19);
            this.tlpArrivalPanel.Controls.Add(this.lblAgreedLocation, 0, 20);
            this.tlpArrivalPanel.Controls.Add(this.lblCustomsSubPlace, 0, 21);
            this.tlpArrivalPanel.Controls.Add(this.txtAuthorisationLocation, 1, 17);
            this.tlpArrivalPanel.Controls.Add(this.txtAgreedLocationCode, 1, 19);
            this.tlpArrivalPanel.Controls.Add(this.txtAgreedLocation, 1, 20);
            this.tlpArrivalPanel.Controls.Add(this.txtCustomsSubPlace, 1, 21);
            this.tlpArrivalPanel.Controls.Add(this.txtDeclarantIdentity, 1, 3);
            this.tlpArrivalPanel.Controls.Add(this.lblDeclarantIdentity, 0, 3);
            this.tlpArrivalPanel.Controls.Add(this.lblAuthorisedLocation, 0, 17);
            this.tlpArrivalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpArrivalPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpArrivalPanel.Name = "tlpArrivalPanel";
            this.tlpArrivalPanel.RowCount = 23;
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpArrivalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpArrivalPanel.Size = new System.Drawing.Size(877, 585);
            this.tlpArrivalPanel.TabIndex = 0;
            // 
            // lblMovementReference
            // 
            this.lblMovementReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMovementReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMovementReference.Location = new System.Drawing.Point(111, 15);
            this.lblMovementReference.Name = "lblMovementReference";
            this.lblMovementReference.Size = new System.Drawing.Size(26, 13);
            this.lblMovementReference.TabIndex = 0;
            this.lblMovementReference.Text = "MRN:";
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtMrn, 3);
            this.txtMrn.EditMask = "[0-9]{2}[A-Z]{2}[A-Z0-9]{1,17}";
            this.txtMrn.Location = new System.Drawing.Point(143, 11);
            this.txtMrn.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMrn.MenuManager = this.bmArrival;
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.Properties.Mask.EditMask = "[0-9]{2}[A-Z]{2}[A-Z0-9]{1,17}";
            this.txtMrn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMrn.Properties.Mask.ShowPlaceHolders = false;
            this.txtMrn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtMrn, "NctsMovementReferenceNumber");
            this.txtMrn.SelectAllOnEnter = false;
            this.txtMrn.ShowPlaceHolders = false;
            this.txtMrn.Size = new System.Drawing.Size(362, 20);
            this.txtMrn.TabIndex = 1;
            this.txtMrn.TextBehavior.CueBannerText = null;
            this.txtMrn.UseMaskAsDisplayFormat = true;
            // 
            // lblTraderTin
            // 
            this.lblTraderTin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderTin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderTin.Location = new System.Drawing.Point(24, 85);
            this.lblTraderTin.Name = "lblTraderTin";
            this.lblTraderTin.Size = new System.Drawing.Size(113, 13);
            this.lblTraderTin.TabIndex = 4;
            this.lblTraderTin.Text = "Destination Trader TIN:";
            // 
            // btnTraderTin
            // 
            this.btnTraderTin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.btnTraderTin, 3);
            this.btnTraderTin.EditMask = "[A-Z0-9]{1,17}";
            this.btnTraderTin.Location = new System.Drawing.Point(143, 81);
            this.btnTraderTin.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnTraderTin.MenuManager = this.bmArrival;
            this.btnTraderTin.Name = "btnTraderTin";
            this.btnTraderTin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnTraderTin.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.btnTraderTin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnTraderTin.Properties.Mask.ShowPlaceHolders = false;
            this.btnTraderTin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.btnTraderTin, "NctsTraderIdentityNumber");
            this.btnTraderTin.ShowPlaceHolders = false;
            this.btnTraderTin.Size = new System.Drawing.Size(362, 20);
            this.btnTraderTin.TabIndex = 5;
            this.btnTraderTin.TextBehavior.CueBannerText = null;
            this.btnTraderTin.UseMaskAsDisplayFormat = true;
            this.btnTraderTin.Validated += new System.EventHandler(this.HandleTinControlValidated);
            // 
            // lblTraderName
            // 
            this.lblTraderName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderName.Location = new System.Drawing.Point(106, 112);
            this.lblTraderName.Name = "lblTraderName";
            this.lblTraderName.Size = new System.Drawing.Size(31, 13);
            this.lblTraderName.TabIndex = 6;
            this.lblTraderName.Text = "Name:";
            // 
            // lblTraderStreet
            // 
            this.lblTraderStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderStreet.Location = new System.Drawing.Point(42, 139);
            this.lblTraderStreet.Name = "lblTraderStreet";
            this.lblTraderStreet.Size = new System.Drawing.Size(95, 13);
            this.lblTraderStreet.TabIndex = 8;
            this.lblTraderStreet.Text = "Number and Street:";
            // 
            // lblTraderCity
            // 
            this.lblTraderCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderCity.Location = new System.Drawing.Point(114, 166);
            this.lblTraderCity.Name = "lblTraderCity";
            this.lblTraderCity.Size = new System.Drawing.Size(23, 13);
            this.lblTraderCity.TabIndex = 10;
            this.lblTraderCity.Text = "City:";
            // 
            // lblTraderPostCode
            // 
            this.lblTraderPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderPostCode.Location = new System.Drawing.Point(84, 193);
            this.lblTraderPostCode.Name = "lblTraderPostCode";
            this.lblTraderPostCode.Size = new System.Drawing.Size(53, 13);
            this.lblTraderPostCode.TabIndex = 12;
            this.lblTraderPostCode.Text = "Post Code:";
            // 
            // lblTraderCountry
            // 
            this.lblTraderCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderCountry.Location = new System.Drawing.Point(94, 220);
            this.lblTraderCountry.Name = "lblTraderCountry";
            this.lblTraderCountry.Size = new System.Drawing.Size(43, 13);
            this.lblTraderCountry.TabIndex = 14;
            this.lblTraderCountry.Text = "Country:";
            // 
            // btnTraderName
            // 
            this.btnTraderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.btnTraderName, 3);
            this.btnTraderName.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.btnTraderName.Location = new System.Drawing.Point(143, 108);
            this.btnTraderName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnTraderName.MenuManager = this.bmArrival;
            this.btnTraderName.Name = "btnTraderName";
            this.btnTraderName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnTraderName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.btnTraderName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnTraderName.Properties.Mask.ShowPlaceHolders = false;
            this.btnTraderName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.btnTraderName, "DeclarationPartyNameStreetCity");
            this.btnTraderName.ShowPlaceHolders = false;
            this.btnTraderName.Size = new System.Drawing.Size(362, 20);
            this.btnTraderName.TabIndex = 7;
            this.btnTraderName.TextBehavior.CueBannerText = null;
            this.btnTraderName.UseMaskAsDisplayFormat = true;
            // 
            // txtTraderStreet
            // 
            this.txtTraderStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtTraderStreet, 3);
            this.txtTraderStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtTraderStreet.Location = new System.Drawing.Point(143, 135);
            this.txtTraderStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderStreet.MenuManager = this.bmArrival;
            this.txtTraderStreet.Name = "txtTraderStreet";
            this.txtTraderStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtTraderStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtTraderStreet, "DeclarationPartyNameStreetCity");
            this.txtTraderStreet.SelectAllOnEnter = false;
            this.txtTraderStreet.ShowPlaceHolders = false;
            this.txtTraderStreet.Size = new System.Drawing.Size(362, 20);
            this.txtTraderStreet.TabIndex = 9;
            this.txtTraderStreet.TextBehavior.CueBannerText = null;
            this.txtTraderStreet.UseMaskAsDisplayFormat = true;
            // 
            // txtTraderCity
            // 
            this.txtTraderCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtTraderCity, 3);
            this.txtTraderCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtTraderCity.Location = new System.Drawing.Point(143, 162);
            this.txtTraderCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderCity.MenuManager = this.bmArrival;
            this.txtTraderCity.Name = "txtTraderCity";
            this.txtTraderCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtTraderCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtTraderCity, "DeclarationPartyNameStreetCity");
            this.txtTraderCity.SelectAllOnEnter = false;
            this.txtTraderCity.ShowPlaceHolders = false;
            this.txtTraderCity.Size = new System.Drawing.Size(362, 20);
            this.txtTraderCity.TabIndex = 11;
            this.txtTraderCity.TextBehavior.CueBannerText = null;
            this.txtTraderCity.UseMaskAsDisplayFormat = true;
            // 
            // txtTraderPostCode
            // 
            this.txtTraderPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtTraderPostCode, 3);
            this.txtTraderPostCode.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtTraderPostCode.Location = new System.Drawing.Point(143, 189);
            this.txtTraderPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderPostCode.MenuManager = this.bmArrival;
            this.txtTraderPostCode.Name = "txtTraderPostCode";
            this.txtTraderPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtTraderPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtTraderPostCode, "AddressPostCode");
            this.txtTraderPostCode.SelectAllOnEnter = false;
            this.txtTraderPostCode.ShowPlaceHolders = false;
            this.txtTraderPostCode.Size = new System.Drawing.Size(362, 20);
            this.txtTraderPostCode.TabIndex = 13;
            this.txtTraderPostCode.TextBehavior.CueBannerText = null;
            this.txtTraderPostCode.UseMaskAsDisplayFormat = true;
            // 
            // elcTraderCountry
            // 
            this.elcTraderCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcTraderCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpArrivalPanel.SetColumnSpan(this.elcTraderCountry, 3);
            this.elcTraderCountry.CustomErrorText = null;
            this.elcTraderCountry.DataSource = null;
            this.elcTraderCountry.Location = new System.Drawing.Point(143, 216);
            this.elcTraderCountry.LookupDescriptor = "ISO Country Code";
            this.elcTraderCountry.LookupQuery = null;
            this.elcTraderCountry.MaxLength = 2;
            this.elcTraderCountry.Name = "elcTraderCountry";
            this.elcTraderCountry.ReadOnly = false;
            this.elcTraderCountry.Size = new System.Drawing.Size(362, 20);
            this.elcTraderCountry.TabIndex = 15;
            // 
            // lblNotificationPlace
            // 
            this.lblNotificationPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNotificationPlace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNotificationPlace.Location = new System.Drawing.Point(51, 255);
            this.lblNotificationPlace.Name = "lblNotificationPlace";
            this.lblNotificationPlace.Size = new System.Drawing.Size(86, 13);
            this.lblNotificationPlace.TabIndex = 16;
            this.lblNotificationPlace.Text = "Notification Place:";
            // 
            // lblNotificationDate
            // 
            this.lblNotificationDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNotificationDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNotificationDate.Location = new System.Drawing.Point(53, 282);
            this.lblNotificationDate.Name = "lblNotificationDate";
            this.lblNotificationDate.Size = new System.Drawing.Size(84, 13);
            this.lblNotificationDate.TabIndex = 18;
            this.lblNotificationDate.Text = "Notification Date:";
            // 
            // lblPresentationOffice
            // 
            this.lblPresentationOffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPresentationOffice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPresentationOffice.Location = new System.Drawing.Point(40, 309);
            this.lblPresentationOffice.Name = "lblPresentationOffice";
            this.lblPresentationOffice.Size = new System.Drawing.Size(97, 13);
            this.lblPresentationOffice.TabIndex = 20;
            this.lblPresentationOffice.Text = "Presentation Office:";
            // 
            // lblProcedureType
            // 
            this.lblProcedureType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProcedureType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProcedureType.Location = new System.Drawing.Point(37, 344);
            this.lblProcedureType.Name = "lblProcedureType";
            this.lblProcedureType.Size = new System.Drawing.Size(100, 13);
            this.lblProcedureType.TabIndex = 22;
            this.lblProcedureType.Text = "Simplified Procedure:";
            // 
            // txtNotificationPlace
            // 
            this.txtNotificationPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtNotificationPlace, 3);
            this.txtNotificationPlace.EditMask = "";
            this.txtNotificationPlace.Location = new System.Drawing.Point(143, 251);
            this.txtNotificationPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNotificationPlace.MenuManager = this.bmArrival;
            this.txtNotificationPlace.Name = "txtNotificationPlace";
            this.txtNotificationPlace.Properties.MaxLength = 35;
            this.txtNotificationPlace.SelectAllOnEnter = false;
            this.txtNotificationPlace.ShowPlaceHolders = true;
            this.txtNotificationPlace.Size = new System.Drawing.Size(362, 20);
            this.txtNotificationPlace.TabIndex = 17;
            this.txtNotificationPlace.TextBehavior.CueBannerText = null;
            this.txtNotificationPlace.UseMaskAsDisplayFormat = false;
            // 
            // dteNotificationDate
            // 
            this.dteNotificationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.dteNotificationDate, 2);
            this.dteNotificationDate.EditValue = null;
            this.dteNotificationDate.Location = new System.Drawing.Point(143, 278);
            this.dteNotificationDate.MenuManager = this.bmArrival;
            this.dteNotificationDate.Name = "dteNotificationDate";
            this.dteNotificationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteNotificationDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteNotificationDate.Size = new System.Drawing.Size(178, 20);
            this.dteNotificationDate.TabIndex = 19;
            // 
            // elcPresentationOffice
            // 
            this.elcPresentationOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcPresentationOffice.BackColor = System.Drawing.Color.Transparent;
            this.tlpArrivalPanel.SetColumnSpan(this.elcPresentationOffice, 3);
            this.elcPresentationOffice.CustomErrorText = null;
            this.elcPresentationOffice.DataSource = null;
            this.elcPresentationOffice.Location = new System.Drawing.Point(143, 305);
            this.elcPresentationOffice.LookupDescriptor = "EU Customs Office";
            this.elcPresentationOffice.LookupQuery = null;
            this.elcPresentationOffice.MaxLength = 8;
            this.elcPresentationOffice.Name = "elcPresentationOffice";
            this.elcPresentationOffice.ReadOnly = false;
            this.elcPresentationOffice.Size = new System.Drawing.Size(362, 20);
            this.elcPresentationOffice.TabIndex = 21;
            // 
            // ynnProcedureType
            // 
            this.ynnProcedureType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ynnProcedureType.DataBoundValue = null;
            this.ynnProcedureType.Location = new System.Drawing.Point(143, 340);
            this.ynnProcedureType.MenuManager = this.bmArrival;
            this.ynnProcedureType.Name = "ynnProcedureType";
            this.ynnProcedureType.Properties.AutoComplete = false;
            this.ynnProcedureType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ynnProcedureType.Properties.DropDownRows = 3;
            this.ynnProcedureType.Properties.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.ynnProcedureType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ynnProcedureType.Size = new System.Drawing.Size(86, 20);
            this.ynnProcedureType.TabIndex = 23;
            // 
            // lblOr
            // 
            this.lblOr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOr.Location = new System.Drawing.Point(125, 398);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(12, 13);
            this.lblOr.TabIndex = 26;
            this.lblOr.Text = "Or";
            // 
            // lblAgreedLocationCode
            // 
            this.lblAgreedLocationCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAgreedLocationCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAgreedLocationCode.Location = new System.Drawing.Point(27, 425);
            this.lblAgreedLocationCode.Name = "lblAgreedLocationCode";
            this.lblAgreedLocationCode.Size = new System.Drawing.Size(110, 13);
            this.lblAgreedLocationCode.TabIndex = 27;
            this.lblAgreedLocationCode.Text = "Agreed Location Code:";
            // 
            // lblAgreedLocation
            // 
            this.lblAgreedLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAgreedLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAgreedLocation.Location = new System.Drawing.Point(55, 452);
            this.lblAgreedLocation.Name = "lblAgreedLocation";
            this.lblAgreedLocation.Size = new System.Drawing.Size(82, 13);
            this.lblAgreedLocation.TabIndex = 29;
            this.lblAgreedLocation.Text = "Agreed Location:";
            // 
            // lblCustomsSubPlace
            // 
            this.lblCustomsSubPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsSubPlace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomsSubPlace.Location = new System.Drawing.Point(43, 479);
            this.lblCustomsSubPlace.Name = "lblCustomsSubPlace";
            this.lblCustomsSubPlace.Size = new System.Drawing.Size(94, 13);
            this.lblCustomsSubPlace.TabIndex = 31;
            this.lblCustomsSubPlace.Text = "Customs Sub Place:";
            // 
            // txtAuthorisationLocation
            // 
            this.txtAuthorisationLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtAuthorisationLocation, 3);
            this.txtAuthorisationLocation.EditMask = "";
            this.txtAuthorisationLocation.Location = new System.Drawing.Point(143, 367);
            this.txtAuthorisationLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAuthorisationLocation.MenuManager = this.bmArrival;
            this.txtAuthorisationLocation.Name = "txtAuthorisationLocation";
            this.txtAuthorisationLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtAuthorisationLocation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAuthorisationLocation.Properties.MaxLength = 17;
            this.txtAuthorisationLocation.SelectAllOnEnter = false;
            this.txtAuthorisationLocation.ShowPlaceHolders = false;
            this.txtAuthorisationLocation.Size = new System.Drawing.Size(362, 20);
            this.txtAuthorisationLocation.TabIndex = 25;
            this.txtAuthorisationLocation.TextBehavior.CueBannerText = null;
            this.txtAuthorisationLocation.UseMaskAsDisplayFormat = true;
            // 
            // txtAgreedLocationCode
            // 
            this.txtAgreedLocationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtAgreedLocationCode, 3);
            this.txtAgreedLocationCode.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtAgreedLocationCode.Location = new System.Drawing.Point(143, 421);
            this.txtAgreedLocationCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAgreedLocationCode.MenuManager = this.bmArrival;
            this.txtAgreedLocationCode.Name = "txtAgreedLocationCode";
            this.txtAgreedLocationCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtAgreedLocationCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAgreedLocationCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAgreedLocationCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtAgreedLocationCode, "NctsAgreedLocationOfGoodsCode");
            this.txtAgreedLocationCode.SelectAllOnEnter = false;
            this.txtAgreedLocationCode.ShowPlaceHolders = false;
            this.txtAgreedLocationCode.Size = new System.Drawing.Size(362, 20);
            this.txtAgreedLocationCode.TabIndex = 28;
            this.txtAgreedLocationCode.TextBehavior.CueBannerText = null;
            this.txtAgreedLocationCode.UseMaskAsDisplayFormat = true;
            // 
            // txtAgreedLocation
            // 
            this.txtAgreedLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtAgreedLocation, 3);
            this.txtAgreedLocation.EditMask = "";
            this.txtAgreedLocation.Location = new System.Drawing.Point(143, 448);
            this.txtAgreedLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAgreedLocation.MenuManager = this.bmArrival;
            this.txtAgreedLocation.Name = "txtAgreedLocation";
            this.txtAgreedLocation.Properties.MaxLength = 35;
            this.txtAgreedLocation.SelectAllOnEnter = false;
            this.txtAgreedLocation.ShowPlaceHolders = true;
            this.txtAgreedLocation.Size = new System.Drawing.Size(362, 20);
            this.txtAgreedLocation.TabIndex = 30;
            this.txtAgreedLocation.TextBehavior.CueBannerText = null;
            this.txtAgreedLocation.UseMaskAsDisplayFormat = false;
            // 
            // txtCustomsSubPlace
            // 
            this.txtCustomsSubPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtCustomsSubPlace, 3);
            this.txtCustomsSubPlace.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtCustomsSubPlace.Location = new System.Drawing.Point(143, 475);
            this.txtCustomsSubPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCustomsSubPlace.MenuManager = this.bmArrival;
            this.txtCustomsSubPlace.Name = "txtCustomsSubPlace";
            this.txtCustomsSubPlace.Properties.Mask.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtCustomsSubPlace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCustomsSubPlace.Properties.Mask.ShowPlaceHolders = false;
            this.txtCustomsSubPlace.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtCustomsSubPlace, "NctsCustomsSubPlace");
            this.txtCustomsSubPlace.SelectAllOnEnter = false;
            this.txtCustomsSubPlace.ShowPlaceHolders = false;
            this.txtCustomsSubPlace.Size = new System.Drawing.Size(362, 20);
            this.txtCustomsSubPlace.TabIndex = 32;
            this.txtCustomsSubPlace.TextBehavior.CueBannerText = null;
            this.txtCustomsSubPlace.UseMaskAsDisplayFormat = true;
            // 
            // txtDeclarantIdentity
            // 
            this.txtDeclarantIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpArrivalPanel.SetColumnSpan(this.txtDeclarantIdentity, 3);
            this.txtDeclarantIdentity.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.txtDeclarantIdentity.Location = new System.Drawing.Point(143, 46);
            this.txtDeclarantIdentity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeclarantIdentity.MenuManager = this.bmArrival;
            this.txtDeclarantIdentity.Name = "txtDeclarantIdentity";
            this.txtDeclarantIdentity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeclarantIdentity.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.txtDeclarantIdentity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeclarantIdentity.Properties.Mask.ShowPlaceHolders = false;
            this.txtDeclarantIdentity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtDeclarantIdentity, "TradersIdentityNumber");
            this.txtDeclarantIdentity.SelectAllOnEnter = false;
            this.txtDeclarantIdentity.ShowPlaceHolders = false;
            this.txtDeclarantIdentity.Size = new System.Drawing.Size(362, 20);
            this.txtDeclarantIdentity.TabIndex = 3;
            this.txtDeclarantIdentity.TextBehavior.CueBannerText = null;
            this.txtDeclarantIdentity.UseMaskAsDisplayFormat = true;
            // 
            // lblDeclarantIdentity
            // 
            this.lblDeclarantIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarantIdentity.Appearance.Options.UseTextOptions = true;
            this.lblDeclarantIdentity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarantIdentity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeclarantIdentity.Location = new System.Drawing.Point(11, 50);
            this.lblDeclarantIdentity.Name = "lblDeclarantIdentity";
            this.lblDeclarantIdentity.Size = new System.Drawing.Size(126, 13);
            this.lblDeclarantIdentity.TabIndex = 2;
            this.lblDeclarantIdentity.Text = "Sender Identity:";
            // 
            // lblAuthorisedLocation
            // 
            this.lblAuthorisedLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAuthorisedLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAuthorisedLocation.Location = new System.Drawing.Point(37, 371);
            this.lblAuthorisedLocation.Name = "lblAuthorisedLocation";
            this.lblAuthorisedLocation.Size = new System.Drawing.Size(100, 13);
            this.lblAuthorisedLocation.TabIndex = 24;
            this.lblAuthorisedLocation.Text = "Authorised Location:";
            // 
            // tpgEvents
            // 
            this.tpgEvents.Controls.Add(this.sccEventSplitContainerControl);
            this.tpgEvents.Name = "tpgEvents";
            this.tpgEvents.Size = new System.Drawing.Size(877, 585);
            this.tpgEvents.Text = "En Route Events";
            // 
            // sccEventSplitContainerControl
            // 
            this.sccEventSplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccEventSplitContainerControl.Horizontal = false;
            this.sccEventSplitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.sccEventSplitContainerControl.Name = "sccEventSplitContainerControl";
            this.sccEventSplitContainerControl.Panel1.Controls.Add(this.pnlEvents);
            this.sccEventSplitContainerControl.Panel1.Text = "TopPanel";
            this.sccEventSplitContainerControl.Panel2.Controls.Add(this.xscEventDetail);
            this.sccEventSplitContainerControl.Panel2.Text = "BottomPanel";
            this.sccEventSplitContainerControl.Size = new System.Drawing.Size(877, 585);
            this.sccEventSplitContainerControl.SplitterPosition = 119;
            this.sccEventSplitContainerControl.TabIndex = 0;
            this.sccEventSplitContainerControl.Text = "splitContainerControl1";
            // 
            // pnlEvents
            // 
            this.pnlEvents.Controls.Add(this.labelControl1);
            this.pnlEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvents.Location = new System.Drawing.Point(0, 0);
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new System.Drawing.Size(877, 119);
            this.pnlEvents.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(227, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(127, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Events Grid Goes Here";
            // 
            // xscEventDetail
            // 
            this.xscEventDetail.Controls.Add(this.tlpEventDetails);
            this.xscEventDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xscEventDetail.Location = new System.Drawing.Point(0, 0);
            this.xscEventDetail.Name = "xscEventDetail";
            this.xscEventDetail.Size = new System.Drawing.Size(877, 460);
            this.xscEventDetail.TabIndex = 0;
            // 
            // tlpEventDetails
            // 
            this.tlpEventDetails.ColumnCount = 10;
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.625F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.70833F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.625F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.083333F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.625F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.70833F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.625F));
            this.tlpEventDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tlpEventDetails.Controls.Add(this.lblTranshipment, 6, 4);
            this.tlpEventDetails.Controls.Add(this.lblIncident, 1, 4);
            this.tlpEventDetails.Controls.Add(this.lblEventPlace, 0, 1);
            this.tlpEventDetails.Controls.Add(this.lblEventCountry, 0, 2);
            this.tlpEventDetails.Controls.Add(this.lblInNcts, 0, 3);
            this.tlpEventDetails.Controls.Add(this.lblInformation, 0, 5);
            this.tlpEventDetails.Controls.Add(this.lblIncidentAuthority, 0, 8);
            this.tlpEventDetails.Controls.Add(this.lblIncidentPlace, 0, 9);
            this.tlpEventDetails.Controls.Add(this.lblIncidentCountry, 0, 10);
            this.tlpEventDetails.Controls.Add(this.lblIncidentDate, 0, 11);
            this.tlpEventDetails.Controls.Add(this.pnlSeals, 1, 12);
            this.tlpEventDetails.Controls.Add(this.lblTransportIdentity, 5, 5);
            this.tlpEventDetails.Controls.Add(this.lblTranshipmentTransportCountry, 5, 6);
            this.tlpEventDetails.Controls.Add(this.lblTranshipmentAuthority, 5, 8);
            this.tlpEventDetails.Controls.Add(this.lblTranshipmentPlace, 5, 9);
            this.tlpEventDetails.Controls.Add(this.lblTranshipmentCountry, 5, 10);
            this.tlpEventDetails.Controls.Add(this.lblTranshipmentDate, 5, 11);
            this.tlpEventDetails.Controls.Add(this.pnlContainers, 6, 12);
            this.tlpEventDetails.Controls.Add(this.txtEventPlace, 1, 1);
            this.tlpEventDetails.Controls.Add(this.elcEventCountry, 1, 2);
            this.tlpEventDetails.Controls.Add(this.ynnInNcts, 1, 3);
            this.tlpEventDetails.Controls.Add(this.memIncidentInformation, 1, 5);
            this.tlpEventDetails.Controls.Add(this.txtIncidentAuthority, 1, 8);
            this.tlpEventDetails.Controls.Add(this.txtIncidentPlace, 1, 9);
            this.tlpEventDetails.Controls.Add(this.elcIncidentCountry, 1, 10);
            this.tlpEventDetails.Controls.Add(this.dteIncidentDate, 1, 11);
            this.tlpEventDetails.Controls.Add(this.dteTranshipmentDate, 6, 11);
            this.tlpEventDetails.Controls.Add(this.elcTranshipmentCountry, 6, 10);
            this.tlpEventDetails.Controls.Add(this.txtTranshipmentPlace, 6, 9);
            this.tlpEventDetails.Controls.Add(this.txtTranshipmentAuthority, 6, 8);
            this.tlpEventDetails.Controls.Add(this.txtTranshipmentIdentity, 6, 5);
            this.tlpEventDetails.Controls.Add(this.elcTranshipmentTransportCountry, 6, 6);
            this.tlpEventDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEventDetails.Location = new System.Drawing.Point(0, 0);
            this.tlpEventDetails.Name = "tlpEventDetails";
            this.tlpEventDetails.RowCount = 14;
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEventDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpEventDetails.Size = new System.Drawing.Size(877, 460);
            this.tlpEventDetails.TabIndex = 0;
            // 
            // lblTranshipment
            // 
            this.lblTranshipment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTranshipment.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblTranshipment.Appearance.Options.UseFont = true;
            this.lblTranshipment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpEventDetails.SetColumnSpan(this.lblTranshipment, 2);
            this.lblTranshipment.Location = new System.Drawing.Point(535, 99);
            this.lblTranshipment.Name = "lblTranshipment";
            this.lblTranshipment.Size = new System.Drawing.Size(98, 19);
            this.lblTranshipment.TabIndex = 18;
            this.lblTranshipment.Text = "Transhipment";
            // 
            // lblIncident
            // 
            this.lblIncident.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIncident.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblIncident.Appearance.Options.UseFont = true;
            this.lblIncident.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIncident.Location = new System.Drawing.Point(143, 100);
            this.lblIncident.Name = "lblIncident";
            this.lblIncident.Size = new System.Drawing.Size(62, 18);
            this.lblIncident.TabIndex = 6;
            this.lblIncident.Text = "Incident";
            // 
            // lblEventPlace
            // 
            this.lblEventPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEventPlace.Location = new System.Drawing.Point(77, 15);
            this.lblEventPlace.Name = "lblEventPlace";
            this.lblEventPlace.Size = new System.Drawing.Size(60, 13);
            this.lblEventPlace.TabIndex = 0;
            this.lblEventPlace.Text = "Event Place:";
            // 
            // lblEventCountry
            // 
            this.lblEventCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEventCountry.Location = new System.Drawing.Point(94, 42);
            this.lblEventCountry.Name = "lblEventCountry";
            this.lblEventCountry.Size = new System.Drawing.Size(43, 13);
            this.lblEventCountry.TabIndex = 2;
            this.lblEventCountry.Text = "Country:";
            // 
            // lblInNcts
            // 
            this.lblInNcts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInNcts.Location = new System.Drawing.Point(54, 69);
            this.lblInNcts.Name = "lblInNcts";
            this.lblInNcts.Size = new System.Drawing.Size(83, 13);
            this.lblInNcts.TabIndex = 4;
            this.lblInNcts.Text = "Already In NCTS:";
            // 
            // lblInformation
            // 
            this.lblInformation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInformation.Location = new System.Drawing.Point(35, 136);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(102, 13);
            this.lblInformation.TabIndex = 7;
            this.lblInformation.Text = "Incident Information:";
            // 
            // lblIncidentAuthority
            // 
            this.lblIncidentAuthority.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIncidentAuthority.Location = new System.Drawing.Point(22, 217);
            this.lblIncidentAuthority.Name = "lblIncidentAuthority";
            this.lblIncidentAuthority.Size = new System.Drawing.Size(115, 13);
            this.lblIncidentAuthority.TabIndex = 9;
            this.lblIncidentAuthority.Text = "Endorsement Authority:";
            // 
            // lblIncidentPlace
            // 
            this.lblIncidentPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIncidentPlace.Location = new System.Drawing.Point(42, 244);
            this.lblIncidentPlace.Name = "lblIncidentPlace";
            this.lblIncidentPlace.Size = new System.Drawing.Size(95, 13);
            this.lblIncidentPlace.TabIndex = 11;
            this.lblIncidentPlace.Text = "Endorsement Place:";
            // 
            // lblIncidentCountry
            // 
            this.lblIncidentCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIncidentCountry.Location = new System.Drawing.Point(28, 271);
            this.lblIncidentCountry.Name = "lblIncidentCountry";
            this.lblIncidentCountry.Size = new System.Drawing.Size(109, 13);
            this.lblIncidentCountry.TabIndex = 13;
            this.lblIncidentCountry.Text = "Endorsement Country:";
            // 
            // lblIncidentDate
            // 
            this.lblIncidentDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIncidentDate.Location = new System.Drawing.Point(44, 298);
            this.lblIncidentDate.Name = "lblIncidentDate";
            this.lblIncidentDate.Size = new System.Drawing.Size(93, 13);
            this.lblIncidentDate.TabIndex = 15;
            this.lblIncidentDate.Text = "Endorsement Date:";
            // 
            // pnlSeals
            // 
            this.tlpEventDetails.SetColumnSpan(this.pnlSeals, 3);
            this.pnlSeals.Controls.Add(this.labelControl2);
            this.pnlSeals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeals.Location = new System.Drawing.Point(143, 321);
            this.pnlSeals.Name = "pnlSeals";
            this.pnlSeals.Size = new System.Drawing.Size(236, 128);
            this.pnlSeals.TabIndex = 17;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(67, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 16);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Seals Grid Goes Here";
            // 
            // lblTransportIdentity
            // 
            this.lblTransportIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportIdentity.Location = new System.Drawing.Point(440, 136);
            this.lblTransportIdentity.Name = "lblTransportIdentity";
            this.lblTransportIdentity.Size = new System.Drawing.Size(89, 13);
            this.lblTransportIdentity.TabIndex = 19;
            this.lblTransportIdentity.Text = "New Transport ID:";
            // 
            // lblTranshipmentTransportCountry
            // 
            this.lblTranshipmentTransportCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTranshipmentTransportCountry.Location = new System.Drawing.Point(486, 163);
            this.lblTranshipmentTransportCountry.Name = "lblTranshipmentTransportCountry";
            this.lblTranshipmentTransportCountry.Size = new System.Drawing.Size(43, 13);
            this.lblTranshipmentTransportCountry.TabIndex = 21;
            this.lblTranshipmentTransportCountry.Text = "Country:";
            // 
            // lblTranshipmentAuthority
            // 
            this.lblTranshipmentAuthority.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTranshipmentAuthority.Location = new System.Drawing.Point(414, 217);
            this.lblTranshipmentAuthority.Name = "lblTranshipmentAuthority";
            this.lblTranshipmentAuthority.Size = new System.Drawing.Size(115, 13);
            this.lblTranshipmentAuthority.TabIndex = 23;
            this.lblTranshipmentAuthority.Text = "Endorsement Authority:";
            // 
            // lblTranshipmentPlace
            // 
            this.lblTranshipmentPlace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTranshipmentPlace.Location = new System.Drawing.Point(434, 244);
            this.lblTranshipmentPlace.Name = "lblTranshipmentPlace";
            this.lblTranshipmentPlace.Size = new System.Drawing.Size(95, 13);
            this.lblTranshipmentPlace.TabIndex = 25;
            this.lblTranshipmentPlace.Text = "Endorsement Place:";
            // 
            // lblTranshipmentCountry
            // 
            this.lblTranshipmentCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTranshipmentCountry.Location = new System.Drawing.Point(420, 271);
            this.lblTranshipmentCountry.Name = "lblTranshipmentCountry";
            this.lblTranshipmentCountry.Size = new System.Drawing.Size(109, 13);
            this.lblTranshipmentCountry.TabIndex = 27;
            this.lblTranshipmentCountry.Text = "Endorsement Country:";
            // 
            // lblTranshipmentDate
            // 
            this.lblTranshipmentDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTranshipmentDate.Location = new System.Drawing.Point(436, 298);
            this.lblTranshipmentDate.Name = "lblTranshipmentDate";
            this.lblTranshipmentDate.Size = new System.Drawing.Size(93, 13);
            this.lblTranshipmentDate.TabIndex = 29;
            this.lblTranshipmentDate.Text = "Endorsement Date:";
            // 
            // pnlContainers
            // 
            this.tlpEventDetails.SetColumnSpan(this.pnlContainers, 3);
            this.pnlContainers.Controls.Add(this.labelControl3);
            this.pnlContainers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainers.Location = new System.Drawing.Point(535, 321);
            this.pnlContainers.Name = "pnlContainers";
            this.pnlContainers.Size = new System.Drawing.Size(236, 128);
            this.pnlContainers.TabIndex = 31;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(72, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(151, 16);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Containers Grid Goes Here";
            // 
            // txtEventPlace
            // 
            this.txtEventPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.txtEventPlace, 3);
            this.txtEventPlace.EditMask = ".{1,35}";
            this.txtEventPlace.Location = new System.Drawing.Point(143, 11);
            this.txtEventPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEventPlace.MenuManager = this.bmArrival;
            this.txtEventPlace.Name = "txtEventPlace";
            this.txtEventPlace.Properties.Mask.EditMask = ".{1,35}";
            this.txtEventPlace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEventPlace.Properties.Mask.ShowPlaceHolders = false;
            this.txtEventPlace.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtEventPlace, "AnyStringUpTo35Characters");
            this.txtEventPlace.SelectAllOnEnter = false;
            this.txtEventPlace.ShowPlaceHolders = false;
            this.txtEventPlace.Size = new System.Drawing.Size(236, 20);
            this.txtEventPlace.TabIndex = 1;
            this.txtEventPlace.TextBehavior.CueBannerText = null;
            this.txtEventPlace.UseMaskAsDisplayFormat = true;
            // 
            // elcEventCountry
            // 
            this.elcEventCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpEventDetails.SetColumnSpan(this.elcEventCountry, 3);
            this.elcEventCountry.CustomErrorText = null;
            this.elcEventCountry.DataSource = null;
            this.elcEventCountry.Location = new System.Drawing.Point(143, 38);
            this.elcEventCountry.LookupDescriptor = "ISO Country Code";
            this.elcEventCountry.LookupQuery = null;
            this.elcEventCountry.MaxLength = 2;
            this.elcEventCountry.Name = "elcEventCountry";
            this.elcEventCountry.ReadOnly = false;
            this.elcEventCountry.Size = new System.Drawing.Size(236, 20);
            this.elcEventCountry.TabIndex = 3;
            // 
            // ynnInNcts
            // 
            this.ynnInNcts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ynnInNcts.DataBoundValue = null;
            this.ynnInNcts.Location = new System.Drawing.Point(143, 65);
            this.ynnInNcts.MenuManager = this.bmArrival;
            this.ynnInNcts.Name = "ynnInNcts";
            this.ynnInNcts.Properties.AutoComplete = false;
            this.ynnInNcts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ynnInNcts.Properties.DropDownRows = 3;
            this.ynnInNcts.Properties.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.ynnInNcts.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ynnInNcts.Size = new System.Drawing.Size(71, 20);
            this.ynnInNcts.TabIndex = 5;
            // 
            // memIncidentInformation
            // 
            this.tlpEventDetails.SetColumnSpan(this.memIncidentInformation, 3);
            this.memIncidentInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memIncidentInformation.Location = new System.Drawing.Point(143, 132);
            this.memIncidentInformation.MenuManager = this.bmArrival;
            this.memIncidentInformation.Name = "memIncidentInformation";
            this.regExProvider.SetRegExMask(this.memIncidentInformation, "AnyStringUpTo350Characters");
            this.tlpEventDetails.SetRowSpan(this.memIncidentInformation, 3);
            this.memIncidentInformation.Size = new System.Drawing.Size(236, 75);
            this.memIncidentInformation.TabIndex = 8;
            // 
            // txtIncidentAuthority
            // 
            this.txtIncidentAuthority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.txtIncidentAuthority, 3);
            this.txtIncidentAuthority.EditMask = ".{1,35}";
            this.txtIncidentAuthority.Location = new System.Drawing.Point(143, 213);
            this.txtIncidentAuthority.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIncidentAuthority.MenuManager = this.bmArrival;
            this.txtIncidentAuthority.Name = "txtIncidentAuthority";
            this.txtIncidentAuthority.Properties.Mask.EditMask = ".{1,35}";
            this.txtIncidentAuthority.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIncidentAuthority.Properties.Mask.ShowPlaceHolders = false;
            this.txtIncidentAuthority.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtIncidentAuthority, "AnyStringUpTo35Characters");
            this.txtIncidentAuthority.SelectAllOnEnter = false;
            this.txtIncidentAuthority.ShowPlaceHolders = false;
            this.txtIncidentAuthority.Size = new System.Drawing.Size(236, 20);
            this.txtIncidentAuthority.TabIndex = 10;
            this.txtIncidentAuthority.TextBehavior.CueBannerText = null;
            this.txtIncidentAuthority.UseMaskAsDisplayFormat = true;
            // 
            // txtIncidentPlace
            // 
            this.txtIncidentPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.txtIncidentPlace, 3);
            this.txtIncidentPlace.EditMask = "";
            this.txtIncidentPlace.Location = new System.Drawing.Point(143, 240);
            this.txtIncidentPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtIncidentPlace.MenuManager = this.bmArrival;
            this.txtIncidentPlace.Name = "txtIncidentPlace";
            this.txtIncidentPlace.SelectAllOnEnter = false;
            this.txtIncidentPlace.ShowPlaceHolders = true;
            this.txtIncidentPlace.Size = new System.Drawing.Size(236, 20);
            this.txtIncidentPlace.TabIndex = 12;
            this.txtIncidentPlace.TextBehavior.CueBannerText = null;
            this.txtIncidentPlace.UseMaskAsDisplayFormat = false;
            // 
            // elcIncidentCountry
            // 
            this.elcIncidentCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcIncidentCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpEventDetails.SetColumnSpan(this.elcIncidentCountry, 3);
            this.elcIncidentCountry.CustomErrorText = null;
            this.elcIncidentCountry.DataSource = null;
            this.elcIncidentCountry.Location = new System.Drawing.Point(143, 267);
            this.elcIncidentCountry.LookupDescriptor = "ISO Country Code";
            this.elcIncidentCountry.LookupQuery = null;
            this.elcIncidentCountry.MaxLength = 2;
            this.elcIncidentCountry.Name = "elcIncidentCountry";
            this.elcIncidentCountry.ReadOnly = false;
            this.elcIncidentCountry.Size = new System.Drawing.Size(236, 20);
            this.elcIncidentCountry.TabIndex = 14;
            // 
            // dteIncidentDate
            // 
            this.dteIncidentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.dteIncidentDate, 2);
            this.dteIncidentDate.EditValue = null;
            this.dteIncidentDate.Location = new System.Drawing.Point(143, 294);
            this.dteIncidentDate.MenuManager = this.bmArrival;
            this.dteIncidentDate.Name = "dteIncidentDate";
            this.dteIncidentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteIncidentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteIncidentDate.Size = new System.Drawing.Size(159, 20);
            this.dteIncidentDate.TabIndex = 16;
            // 
            // dteTranshipmentDate
            // 
            this.dteTranshipmentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.dteTranshipmentDate, 2);
            this.dteTranshipmentDate.EditValue = null;
            this.dteTranshipmentDate.Location = new System.Drawing.Point(535, 294);
            this.dteTranshipmentDate.MenuManager = this.bmArrival;
            this.dteTranshipmentDate.Name = "dteTranshipmentDate";
            this.dteTranshipmentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTranshipmentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTranshipmentDate.Size = new System.Drawing.Size(159, 20);
            this.dteTranshipmentDate.TabIndex = 30;
            // 
            // elcTranshipmentCountry
            // 
            this.elcTranshipmentCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcTranshipmentCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpEventDetails.SetColumnSpan(this.elcTranshipmentCountry, 3);
            this.elcTranshipmentCountry.CustomErrorText = null;
            this.elcTranshipmentCountry.DataSource = null;
            this.elcTranshipmentCountry.Location = new System.Drawing.Point(535, 267);
            this.elcTranshipmentCountry.LookupDescriptor = "ISO Country Code";
            this.elcTranshipmentCountry.LookupQuery = null;
            this.elcTranshipmentCountry.MaxLength = 2;
            this.elcTranshipmentCountry.Name = "elcTranshipmentCountry";
            this.elcTranshipmentCountry.ReadOnly = false;
            this.elcTranshipmentCountry.Size = new System.Drawing.Size(236, 20);
            this.elcTranshipmentCountry.TabIndex = 28;
            // 
            // txtTranshipmentPlace
            // 
            this.txtTranshipmentPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.txtTranshipmentPlace, 3);
            this.txtTranshipmentPlace.EditMask = ".{1,35}";
            this.txtTranshipmentPlace.Location = new System.Drawing.Point(535, 240);
            this.txtTranshipmentPlace.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTranshipmentPlace.MenuManager = this.bmArrival;
            this.txtTranshipmentPlace.Name = "txtTranshipmentPlace";
            this.txtTranshipmentPlace.Properties.Mask.EditMask = ".{1,35}";
            this.txtTranshipmentPlace.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTranshipmentPlace.Properties.Mask.ShowPlaceHolders = false;
            this.txtTranshipmentPlace.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtTranshipmentPlace, "AnyStringUpTo35Characters");
            this.txtTranshipmentPlace.SelectAllOnEnter = false;
            this.txtTranshipmentPlace.ShowPlaceHolders = false;
            this.txtTranshipmentPlace.Size = new System.Drawing.Size(236, 20);
            this.txtTranshipmentPlace.TabIndex = 26;
            this.txtTranshipmentPlace.TextBehavior.CueBannerText = null;
            this.txtTranshipmentPlace.UseMaskAsDisplayFormat = true;
            // 
            // txtTranshipmentAuthority
            // 
            this.txtTranshipmentAuthority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.txtTranshipmentAuthority, 3);
            this.txtTranshipmentAuthority.EditMask = ".{1,35}";
            this.txtTranshipmentAuthority.Location = new System.Drawing.Point(535, 213);
            this.txtTranshipmentAuthority.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTranshipmentAuthority.MenuManager = this.bmArrival;
            this.txtTranshipmentAuthority.Name = "txtTranshipmentAuthority";
            this.txtTranshipmentAuthority.Properties.Mask.EditMask = ".{1,35}";
            this.txtTranshipmentAuthority.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTranshipmentAuthority.Properties.Mask.ShowPlaceHolders = false;
            this.txtTranshipmentAuthority.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtTranshipmentAuthority, "AnyStringUpTo35Characters");
            this.txtTranshipmentAuthority.SelectAllOnEnter = false;
            this.txtTranshipmentAuthority.ShowPlaceHolders = false;
            this.txtTranshipmentAuthority.Size = new System.Drawing.Size(236, 20);
            this.txtTranshipmentAuthority.TabIndex = 24;
            this.txtTranshipmentAuthority.TextBehavior.CueBannerText = null;
            this.txtTranshipmentAuthority.UseMaskAsDisplayFormat = true;
            // 
            // txtTranshipmentIdentity
            // 
            this.txtTranshipmentIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEventDetails.SetColumnSpan(this.txtTranshipmentIdentity, 3);
            this.txtTranshipmentIdentity.EditMask = ".{1,27}";
            this.txtTranshipmentIdentity.Location = new System.Drawing.Point(535, 132);
            this.txtTranshipmentIdentity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTranshipmentIdentity.MenuManager = this.bmArrival;
            this.txtTranshipmentIdentity.Name = "txtTranshipmentIdentity";
            this.txtTranshipmentIdentity.Properties.Mask.EditMask = ".{1,27}";
            this.txtTranshipmentIdentity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTranshipmentIdentity.Properties.Mask.ShowPlaceHolders = false;
            this.txtTranshipmentIdentity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtTranshipmentIdentity, "AnyStringUpTo27Characters");
            this.txtTranshipmentIdentity.SelectAllOnEnter = false;
            this.txtTranshipmentIdentity.ShowPlaceHolders = false;
            this.txtTranshipmentIdentity.Size = new System.Drawing.Size(236, 20);
            this.txtTranshipmentIdentity.TabIndex = 20;
            this.txtTranshipmentIdentity.TextBehavior.CueBannerText = null;
            this.txtTranshipmentIdentity.UseMaskAsDisplayFormat = true;
            // 
            // elcTranshipmentTransportCountry
            // 
            this.elcTranshipmentTransportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcTranshipmentTransportCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpEventDetails.SetColumnSpan(this.elcTranshipmentTransportCountry, 3);
            this.elcTranshipmentTransportCountry.CustomErrorText = null;
            this.elcTranshipmentTransportCountry.DataSource = null;
            this.elcTranshipmentTransportCountry.Location = new System.Drawing.Point(535, 159);
            this.elcTranshipmentTransportCountry.LookupDescriptor = "ISO Country Code";
            this.elcTranshipmentTransportCountry.LookupQuery = null;
            this.elcTranshipmentTransportCountry.MaxLength = 2;
            this.elcTranshipmentTransportCountry.Name = "elcTranshipmentTransportCountry";
            this.elcTranshipmentTransportCountry.ReadOnly = false;
            this.elcTranshipmentTransportCountry.Size = new System.Drawing.Size(236, 20);
            this.elcTranshipmentTransportCountry.TabIndex = 22;
            // 
            // cbmArrival
            // 
            this.cbmArrival.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            listConverter1.ListSource = null;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblMrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "MovementReferenceNumber", defaultConverter1));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "MovementReferenceNumber"));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteNotificationDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "NotificationDate", dateConverter1));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNotificationPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "ArrivalNotificationPlace"));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.ynnProcedureType, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "IsSimplifiedProcedure", listConverter1));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAuthorisationLocation, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "AuthorisedLocationOfGoods"));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgreedLocationCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "AgreedLocationCode"));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgreedLocation, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "AgreedLocationOfGoods"));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsSubPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "CustomsSubPlace"));
            this.cbmArrival.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDeclarantIdentity, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsArrival), "DeclarantTradersIdentity", defaultConverter2));
            // 
            // cbmEvents
            // 
            this.cbmEvents.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsEvent);
            this.cbmEvents.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEventPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsEvent), "Place"));
            this.cbmEvents.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.ynnInNcts, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsEvent), "IsAlreadyInNcts"));
            // 
            // cbmDestinationParty
            // 
            this.cbmDestinationParty.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails);
            listConverter2.ListSource = null;
            this.cbmDestinationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnTraderName, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "Name"));
            this.cbmDestinationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTraderStreet, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "Street"));
            this.cbmDestinationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTraderCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "City"));
            this.cbmDestinationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTraderPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "PostCode"));
            this.cbmDestinationParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnTraderTin, typeof(CYRETIX.Sequoia.BusinessObjectModel.IEditablePartyDetails), "TraderIdentityNumber", listConverter2));
            // 
            // cbmIncident
            // 
            this.cbmIncident.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsIncident);
            this.cbmIncident.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIncidentAuthority, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsIncident), "EndorsementAuthority"));
            this.cbmIncident.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIncidentPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsIncident), "EndorsementPlace"));
            this.cbmIncident.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memIncidentInformation, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsIncident), "IncidentInformation"));
            this.cbmIncident.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteIncidentDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsIncident), "EndorsementDate", dateConverter2));
            // 
            // cbmTranshipment
            // 
            this.cbmTranshipment.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsTranshipment);
            this.cbmTranshipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTranshipmentIdentity, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsTranshipment), "TransportIdentity"));
            this.cbmTranshipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTranshipmentAuthority, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsTranshipment), "EndorsementAuthority"));
            this.cbmTranshipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTranshipmentPlace, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsTranshipment), "EndorsementPlace"));
            this.cbmTranshipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteTranshipmentDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.INctsTranshipment), "EndorsementDate", dateConverter3));
            // 
            // NctsArrivalEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbcArrivalDetail);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "NctsArrivalEditorView";
            this.Size = new System.Drawing.Size(900, 700);
            ((System.ComponentModel.ISupportInitialize)(this.bmArrival)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.tlpHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcArrivalDetail)).EndInit();
            this.tbcArrivalDetail.ResumeLayout(false);
            this.tpgArrival.ResumeLayout(false);
            this.tlpArrivalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTraderTin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTraderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotificationPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNotificationDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteNotificationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnProcedureType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorisationLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgreedLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsSubPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarantIdentity.Properties)).EndInit();
            this.tpgEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccEventSplitContainerControl)).EndInit();
            this.sccEventSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEvents)).EndInit();
            this.pnlEvents.ResumeLayout(false);
            this.pnlEvents.PerformLayout();
            this.xscEventDetail.ResumeLayout(false);
            this.tlpEventDetails.ResumeLayout(false);
            this.tlpEventDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSeals)).EndInit();
            this.pnlSeals.ResumeLayout(false);
            this.pnlSeals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainers)).EndInit();
            this.pnlContainers.ResumeLayout(false);
            this.pnlContainers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ynnInNcts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memIncidentInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncidentAuthority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncidentPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteIncidentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteIncidentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTranshipmentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTranshipmentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTranshipmentPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTranshipmentAuthority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTranshipmentIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmArrival)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDestinationParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmIncident)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTranshipment)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager bmArrival;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager notificationManager;
        private DevExpress.XtraBars.BarButtonItem tbnSave;
        private DevExpress.XtraBars.BarButtonItem tbnSend;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private DevExpress.XtraBars.BarButtonItem tbnErrors;
        private DevExpress.XtraBars.BarButtonItem tbnPrint;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private DevExpress.XtraTab.XtraTabControl tbcArrivalDetail;
        private DevExpress.XtraTab.XtraTabPage tpgArrival;
        private DevExpress.XtraTab.XtraTabPage tpgEvents;
        private FensaFen.UI.WinForms.ControlBindingManager cbmArrival;
        private FensaFen.UI.WinForms.ControlBindingManager cbmEvents;
        private System.Windows.Forms.TableLayoutPanel tlpArrivalPanel;
        private DevExpress.XtraEditors.LabelControl lblMovementReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMrn;
        private DevExpress.XtraEditors.LabelControl lblTraderTin;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore btnTraderTin;
        private DevExpress.XtraEditors.LabelControl lblTraderName;
        private DevExpress.XtraEditors.LabelControl lblTraderStreet;
        private DevExpress.XtraEditors.LabelControl lblTraderCity;
        private DevExpress.XtraEditors.LabelControl lblTraderPostCode;
        private DevExpress.XtraEditors.LabelControl lblTraderCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore btnTraderName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcTraderCountry;
        private DevExpress.XtraEditors.LabelControl lblNotificationPlace;
        private DevExpress.XtraEditors.LabelControl lblNotificationDate;
        private DevExpress.XtraEditors.LabelControl lblPresentationOffice;
        private DevExpress.XtraEditors.LabelControl lblProcedureType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNotificationPlace;
        private DevExpress.XtraEditors.DateEdit dteNotificationDate;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcPresentationOffice;
        private CYRETIX.Sequoia.Controls.WinForms.YesNoNullDropDownBox ynnProcedureType;
        private DevExpress.XtraEditors.LabelControl lblOr;
        private DevExpress.XtraEditors.LabelControl lblAgreedLocationCode;
        private DevExpress.XtraEditors.LabelControl lblAgreedLocation;
        private DevExpress.XtraEditors.LabelControl lblCustomsSubPlace;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAuthorisationLocation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAgreedLocationCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAgreedLocation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomsSubPlace;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDestinationParty;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private DevExpress.XtraEditors.SplitContainerControl sccEventSplitContainerControl;
        private DevExpress.XtraEditors.PanelControl pnlEvents;
        private DevExpress.XtraEditors.XtraScrollableControl xscEventDetail;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tlpEventDetails;
        private DevExpress.XtraEditors.LabelControl lblTranshipment;
        private DevExpress.XtraEditors.LabelControl lblIncident;
        private DevExpress.XtraEditors.LabelControl lblEventPlace;
        private DevExpress.XtraEditors.LabelControl lblEventCountry;
        private DevExpress.XtraEditors.LabelControl lblInNcts;
        private DevExpress.XtraEditors.LabelControl lblInformation;
        private DevExpress.XtraEditors.LabelControl lblIncidentAuthority;
        private DevExpress.XtraEditors.LabelControl lblIncidentPlace;
        private DevExpress.XtraEditors.LabelControl lblIncidentCountry;
        private DevExpress.XtraEditors.LabelControl lblIncidentDate;
        private DevExpress.XtraEditors.PanelControl pnlSeals;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblTransportIdentity;
        private DevExpress.XtraEditors.LabelControl lblTranshipmentTransportCountry;
        private DevExpress.XtraEditors.LabelControl lblTranshipmentAuthority;
        private DevExpress.XtraEditors.LabelControl lblTranshipmentPlace;
        private DevExpress.XtraEditors.LabelControl lblTranshipmentCountry;
        private DevExpress.XtraEditors.LabelControl lblTranshipmentDate;
        private DevExpress.XtraEditors.PanelControl pnlContainers;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEventPlace;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcEventCountry;
        private CYRETIX.Sequoia.Controls.WinForms.YesNoNullDropDownBox ynnInNcts;
        private DevExpress.XtraEditors.MemoEdit memIncidentInformation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIncidentAuthority;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIncidentPlace;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcIncidentCountry;
        private DevExpress.XtraEditors.DateEdit dteIncidentDate;
        private DevExpress.XtraEditors.DateEdit dteTranshipmentDate;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcTranshipmentCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTranshipmentPlace;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTranshipmentAuthority;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTranshipmentIdentity;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcTranshipmentTransportCountry;
        private FensaFen.UI.WinForms.ControlBindingManager cbmIncident;
        private FensaFen.UI.WinForms.ControlBindingManager cbmTranshipment;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeclarantIdentity;
        private DevExpress.XtraEditors.LabelControl lblDeclarantIdentity;
        private DevExpress.XtraEditors.LabelControl lblAuthorisedLocation;
    }
}
