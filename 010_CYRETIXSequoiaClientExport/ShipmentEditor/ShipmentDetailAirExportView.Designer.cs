namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    partial class ShipmentDetailAirExportView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory), FensaFen.UI.Editability.Editable);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<double>), FensaFen.UI.Editability.Editable);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpControls = new System.Windows.Forms.TableLayoutPanel();
            this.pnlShipmentType = new System.Windows.Forms.Panel();
            this.dblShipmentType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblConsolRef = new DevExpress.XtraEditors.LabelControl();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lueCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterAwb = new DevExpress.XtraEditors.LabelControl();
            this.lblHouseAwb = new DevExpress.XtraEditors.LabelControl();
            this.lblCarrier = new DevExpress.XtraEditors.LabelControl();
            this.lblFlight = new DevExpress.XtraEditors.LabelControl();
            this.txtHouseAwb = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFlight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcCarrier = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.aceConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.txtPrefix = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMasterHyphen = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.txtPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGwt = new DevExpress.XtraEditors.LabelControl();
            this.txtGwt = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.memGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblMucr = new DevExpress.XtraEditors.LabelControl();
            this.txtMucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.aceConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.pnlShipmentKeyInfo = new System.Windows.Forms.Panel();
            this.dblShipmentReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.hypShipmentReference = new DevExpress.XtraEditors.HyperLinkEdit();
            this.txtCloseMucrDateTime = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMucrCloseDate = new DevExpress.XtraEditors.LabelControl();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.txtFallbackStatusDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblFallbackStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblFhl = new DevExpress.XtraEditors.LabelControl();
            this.txtFhlStatusDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFwbDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblFwb = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dblConsolidationStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblShipmentStatusDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLoc = new DevExpress.XtraEditors.LabelControl();
            this.txtFallbackLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFallbackStatusDate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.lblConsolidationReference = new DevExpress.XtraEditors.LabelControl();
            this.cbmShipment = new FensaFen.UI.WinForms.ControlBindingManager();
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu();
            this.btnSendFhl = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            this.btnBarcodeLabel = new DevExpress.XtraBars.BarButtonItem();
            this.btnConsignmentSecurityDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.tlpControls.SuspendLayout();
            this.pnlShipmentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseAwb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).BeginInit();
            this.pnlShipmentKeyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFallbackStatusDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFhlStatusDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFwbDescription.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFallbackLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFallbackStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpControls
            // 
            this.tlpControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.ColumnCount = 16;
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpControls.Controls.Add(this.pnlShipmentType, 11, 0);
            this.tlpControls.Controls.Add(this.lblConsolRef, 6, 0);
            this.tlpControls.Controls.Add(this.lblReference, 0, 0);
            this.tlpControls.Controls.Add(this.lueCategory, 1, 2);
            this.tlpControls.Controls.Add(this.lblCategory, 0, 2);
            this.tlpControls.Controls.Add(this.lblMasterAwb, 0, 3);
            this.tlpControls.Controls.Add(this.lblHouseAwb, 0, 4);
            this.tlpControls.Controls.Add(this.lblCarrier, 0, 5);
            this.tlpControls.Controls.Add(this.lblFlight, 0, 6);
            this.tlpControls.Controls.Add(this.txtHouseAwb, 1, 4);
            this.tlpControls.Controls.Add(this.txtFlight, 1, 6);
            this.tlpControls.Controls.Add(this.elcCarrier, 1, 5);
            this.tlpControls.Controls.Add(this.aceConsignor, 1, 7);
            this.tlpControls.Controls.Add(this.deDate, 5, 6);
            this.tlpControls.Controls.Add(this.txtPrefix, 1, 3);
            this.tlpControls.Controls.Add(this.lblMasterHyphen, 2, 3);
            this.tlpControls.Controls.Add(this.txtMaster, 3, 3);
            this.tlpControls.Controls.Add(this.lblOrigin, 6, 2);
            this.tlpControls.Controls.Add(this.lblDestination, 6, 3);
            this.tlpControls.Controls.Add(this.elcOrigin, 7, 2);
            this.tlpControls.Controls.Add(this.elcDestination, 7, 3);
            this.tlpControls.Controls.Add(this.lblPackages, 6, 4);
            this.tlpControls.Controls.Add(this.txtPackages, 7, 4);
            this.tlpControls.Controls.Add(this.lblGwt, 8, 4);
            this.tlpControls.Controls.Add(this.txtGwt, 9, 4);
            this.tlpControls.Controls.Add(this.lblGoodsDescription, 6, 5);
            this.tlpControls.Controls.Add(this.memGoodsDescription, 7, 5);
            this.tlpControls.Controls.Add(this.lblMucr, 6, 7);
            this.tlpControls.Controls.Add(this.txtMucr, 7, 7);
            this.tlpControls.Controls.Add(this.aceConsignee, 1, 8);
            this.tlpControls.Controls.Add(this.pnlShipmentKeyInfo, 1, 0);
            this.tlpControls.Controls.Add(this.txtCloseMucrDateTime, 9, 8);
            this.tlpControls.Controls.Add(this.lblMucrCloseDate, 7, 8);
            this.tlpControls.Controls.Add(this.lblDate, 2, 6);
            this.tlpControls.Controls.Add(this.txtFallbackStatusDescription, 12, 6);
            this.tlpControls.Controls.Add(this.lblFallbackStatus, 11, 6);
            this.tlpControls.Controls.Add(this.lblFhl, 11, 5);
            this.tlpControls.Controls.Add(this.txtFhlStatusDescription, 12, 5);
            this.tlpControls.Controls.Add(this.txtFwbDescription, 12, 4);
            this.tlpControls.Controls.Add(this.lblFwb, 11, 4);
            this.tlpControls.Controls.Add(this.panel1, 11, 2);
            this.tlpControls.Controls.Add(this.lblLoc, 12, 8);
            this.tlpControls.Controls.Add(this.txtFallbackLocation, 13, 8);
            this.tlpControls.Controls.Add(this.txtFallbackStatusDate, 13, 7);
            this.tlpControls.Controls.Add(this.labelControl1, 12, 7);
            this.tlpControls.Controls.Add(this.lblConsignor, 0, 7);
            this.tlpControls.Controls.Add(this.lblConsignee, 0, 8);
            this.tlpControls.Controls.Add(this.lblConsolidationReference, 7, 0);
            this.tlpControls.Location = new System.Drawing.Point(8, 2);
            this.tlpControls.Name = "tlpControls";
            this.tlpControls.RowCount = 10;
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpControls.Size = new System.Drawing.Size(721, 226);
            this.tlpControls.TabIndex = 0;
            // 
            // pnlShipmentType
            // 
            this.pnlShipmentType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.pnlShipmentType, 5);
            this.pnlShipmentType.Controls.Add(this.dblShipmentType);
            this.pnlShipmentType.Location = new System.Drawing.Point(482, 0);
            this.pnlShipmentType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShipmentType.Name = "pnlShipmentType";
            this.tlpControls.SetRowSpan(this.pnlShipmentType, 2);
            this.pnlShipmentType.Size = new System.Drawing.Size(239, 34);
            this.pnlShipmentType.TabIndex = 46;
            // 
            // dblShipmentType
            // 
            this.dblShipmentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentType.EditValue = "SHIPMENT TYPE";
            this.dblShipmentType.Location = new System.Drawing.Point(0, 1);
            this.dblShipmentType.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentType.Name = "dblShipmentType";
            this.dblShipmentType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentType.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblShipmentType.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentType.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentType.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentType.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblShipmentType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblShipmentType.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dblShipmentType.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentType.Size = new System.Drawing.Size(239, 33);
            this.dblShipmentType.TabIndex = 0;
            this.dblShipmentType.TabStop = false;
            // 
            // lblConsolRef
            // 
            this.lblConsolRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolRef.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsolRef.Location = new System.Drawing.Point(240, 7);
            this.lblConsolRef.Name = "lblConsolRef";
            this.lblConsolRef.Size = new System.Drawing.Size(51, 13);
            this.lblConsolRef.TabIndex = 44;
            this.lblConsolRef.Text = "Consol ref:";
            // 
            // lblReference
            // 
            this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReference.Location = new System.Drawing.Point(3, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(68, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Shipment Ref:";
            // 
            // lueCategory
            // 
            this.lueCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.lueCategory, 5);
            this.lueCategory.Location = new System.Drawing.Point(77, 37);
            this.lueCategory.Name = "lueCategory";
            this.lueCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCategory.Properties.ShowFooter = false;
            this.lueCategory.Size = new System.Drawing.Size(157, 20);
            this.lueCategory.TabIndex = 2;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCategory.Location = new System.Drawing.Point(22, 41);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 1;
            this.lblCategory.Text = "Category:";
            // 
            // lblMasterAwb
            // 
            this.lblMasterAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMasterAwb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMasterAwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMasterAwb.Location = new System.Drawing.Point(8, 68);
            this.lblMasterAwb.Name = "lblMasterAwb";
            this.lblMasterAwb.Size = new System.Drawing.Size(63, 13);
            this.lblMasterAwb.TabIndex = 3;
            this.lblMasterAwb.Text = "Master AWB:";
            // 
            // lblHouseAwb
            // 
            this.lblHouseAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouseAwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouseAwb.Location = new System.Drawing.Point(11, 95);
            this.lblHouseAwb.Name = "lblHouseAwb";
            this.lblHouseAwb.Size = new System.Drawing.Size(60, 13);
            this.lblHouseAwb.TabIndex = 7;
            this.lblHouseAwb.Text = "House AWB:";
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCarrier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCarrier.Location = new System.Drawing.Point(34, 122);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(37, 13);
            this.lblCarrier.TabIndex = 9;
            this.lblCarrier.Text = "Carrier:";
            // 
            // lblFlight
            // 
            this.lblFlight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFlight.Location = new System.Drawing.Point(41, 149);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Size = new System.Drawing.Size(30, 13);
            this.lblFlight.TabIndex = 11;
            this.lblFlight.Text = "Flight:";
            // 
            // txtHouseAwb
            // 
            this.txtHouseAwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtHouseAwb, 5);
            this.txtHouseAwb.EditMask = "[A-Z0-9]{1,12}";
            this.txtHouseAwb.Location = new System.Drawing.Point(77, 91);
            this.txtHouseAwb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseAwb.Name = "txtHouseAwb";
            this.txtHouseAwb.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHouseAwb.Properties.Mask.EditMask = "[A-Z0-9]{1,12}";
            this.txtHouseAwb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseAwb.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouseAwb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouseAwb.SelectAllOnEnter = false;
            this.txtHouseAwb.ShowPlaceHolders = false;
            this.txtHouseAwb.Size = new System.Drawing.Size(157, 20);
            this.txtHouseAwb.TabIndex = 8;
            this.txtHouseAwb.TextBehavior.CueBannerText = null;
            this.txtHouseAwb.UseMaskAsDisplayFormat = true;
            // 
            // txtFlight
            // 
            this.txtFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlight.EditMask = "([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])";
            this.txtFlight.Location = new System.Drawing.Point(77, 145);
            this.txtFlight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFlight.Name = "txtFlight";
            this.txtFlight.Properties.Mask.EditMask = "([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])";
            this.txtFlight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFlight.Properties.Mask.ShowPlaceHolders = false;
            this.txtFlight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFlight.SelectAllOnEnter = true;
            this.txtFlight.ShowPlaceHolders = false;
            this.txtFlight.Size = new System.Drawing.Size(39, 20);
            this.txtFlight.TabIndex = 12;
            this.txtFlight.TextBehavior.CueBannerText = null;
            this.txtFlight.TextBehavior.SelectAllOnEnter = true;
            this.txtFlight.UseMaskAsDisplayFormat = true;
            // 
            // elcCarrier
            // 
            this.elcCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcCarrier, 5);
            this.elcCarrier.CustomErrorText = null;
            this.elcCarrier.DataSource = null;
            this.elcCarrier.Location = new System.Drawing.Point(77, 118);
            this.elcCarrier.LookupDescriptor = "Air Carrier";
            this.elcCarrier.LookupQuery = null;
            this.elcCarrier.MaxLength = 2;
            this.elcCarrier.Name = "elcCarrier";
            this.elcCarrier.ReadOnly = false;
            this.elcCarrier.Size = new System.Drawing.Size(157, 20);
            this.elcCarrier.TabIndex = 10;
            // 
            // aceConsignor
            // 
            this.aceConsignor.AddToCrmVisible = false;
            this.aceConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.aceConsignor, 5);
            this.aceConsignor.Location = new System.Drawing.Point(77, 172);
            this.aceConsignor.Name = "aceConsignor";
            this.aceConsignor.ReadOnly = false;
            this.aceConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignor.Size = new System.Drawing.Size(157, 21);
            this.aceConsignor.TabIndex = 16;
            // 
            // deDate
            // 
            this.deDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deDate.EditValue = null;
            this.deDate.Location = new System.Drawing.Point(153, 145);
            this.deDate.Name = "deDate";
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDate.Size = new System.Drawing.Size(81, 20);
            this.deDate.TabIndex = 14;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrefix.EditMask = "[A-Z0-9]{3}";
            this.txtPrefix.Location = new System.Drawing.Point(77, 64);
            this.txtPrefix.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtPrefix.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPrefix.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPrefix.Properties.Mask.ShowPlaceHolders = false;
            this.txtPrefix.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPrefix.SelectAllOnEnter = false;
            this.txtPrefix.ShowPlaceHolders = false;
            this.txtPrefix.Size = new System.Drawing.Size(39, 20);
            this.txtPrefix.TabIndex = 4;
            this.txtPrefix.TextBehavior.CueBannerText = null;
            this.txtPrefix.UseMaskAsDisplayFormat = true;
            this.txtPrefix.Validating += new System.ComponentModel.CancelEventHandler(this.OnPrefixValidating);
            // 
            // lblMasterHyphen
            // 
            this.lblMasterHyphen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMasterHyphen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMasterHyphen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMasterHyphen.Location = new System.Drawing.Point(122, 68);
            this.lblMasterHyphen.Name = "lblMasterHyphen";
            this.lblMasterHyphen.Size = new System.Drawing.Size(3, 13);
            this.lblMasterHyphen.TabIndex = 5;
            this.lblMasterHyphen.Text = "-";
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtMaster, 3);
            this.txtMaster.EditMask = "[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(131, 64);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaster.Properties.Mask.EditMask = "[0-9]{8}";
            this.txtMaster.Properties.Mask.IgnoreMaskBlank = false;
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtMaster, "Numeric8");
            this.txtMaster.SelectAllOnEnter = false;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(103, 20);
            this.txtMaster.TabIndex = 6;
            this.txtMaster.TextBehavior.CueBannerText = null;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            this.txtMaster.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtMasterAwbValidating);
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrigin.Location = new System.Drawing.Point(259, 41);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(32, 13);
            this.lblOrigin.TabIndex = 19;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestination.Location = new System.Drawing.Point(240, 68);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(51, 13);
            this.lblDestination.TabIndex = 21;
            this.lblDestination.Text = "Dest:";
            // 
            // elcOrigin
            // 
            this.elcOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcOrigin, 4);
            this.elcOrigin.CustomErrorText = null;
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(297, 37);
            this.elcOrigin.LookupDescriptor = "IATA Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 3;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(182, 20);
            this.elcOrigin.TabIndex = 20;
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcDestination, 4);
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(297, 64);
            this.elcDestination.LookupDescriptor = "IATA Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 3;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(182, 20);
            this.elcDestination.TabIndex = 22;
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackages.Location = new System.Drawing.Point(242, 95);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(49, 13);
            this.lblPackages.TabIndex = 23;
            this.lblPackages.Text = "Pkgs:";
            // 
            // txtPackages
            // 
            this.txtPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackages.EditMask = "[0-9]{1,7}";
            this.txtPackages.Location = new System.Drawing.Point(297, 91);
            this.txtPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Name = "txtPackages";
            this.txtPackages.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPackages.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPackages.Properties.Mask.EditMask = "[0-9]{1,7}";
            this.txtPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPackages.SelectAllOnEnter = false;
            this.txtPackages.ShowPlaceHolders = false;
            this.txtPackages.Size = new System.Drawing.Size(50, 20);
            this.txtPackages.TabIndex = 24;
            this.txtPackages.TextBehavior.CueBannerText = null;
            this.txtPackages.UseMaskAsDisplayFormat = true;
            // 
            // lblGwt
            // 
            this.lblGwt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGwt.Location = new System.Drawing.Point(353, 95);
            this.lblGwt.Name = "lblGwt";
            this.lblGwt.Size = new System.Drawing.Size(27, 13);
            this.lblGwt.TabIndex = 25;
            this.lblGwt.Text = "GWT:";
            // 
            // txtGwt
            // 
            this.txtGwt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtGwt, 2);
            this.txtGwt.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Location = new System.Drawing.Point(384, 91);
            this.txtGwt.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Name = "txtGwt";
            this.txtGwt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGwt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGwt.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Properties.Mask.ShowPlaceHolders = false;
            this.txtGwt.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGwt.SelectAllOnEnter = false;
            this.txtGwt.ShowPlaceHolders = false;
            this.txtGwt.Size = new System.Drawing.Size(95, 20);
            this.txtGwt.TabIndex = 26;
            this.txtGwt.TextBehavior.CueBannerText = null;
            this.txtGwt.UseMaskAsDisplayFormat = true;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoodsDescription.Location = new System.Drawing.Point(240, 122);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(51, 13);
            this.lblGoodsDescription.TabIndex = 27;
            this.lblGoodsDescription.Text = "Goods:";
            // 
            // memGoodsDescription
            // 
            this.memGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.memGoodsDescription, 4);
            this.memGoodsDescription.Location = new System.Drawing.Point(297, 118);
            this.memGoodsDescription.Name = "memGoodsDescription";
            this.memGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memGoodsDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpControls.SetRowSpan(this.memGoodsDescription, 2);
            this.memGoodsDescription.Size = new System.Drawing.Size(182, 48);
            this.memGoodsDescription.TabIndex = 28;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMucr.Location = new System.Drawing.Point(258, 176);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(33, 13);
            this.lblMucr.TabIndex = 29;
            this.lblMucr.Text = "MUCR:";
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtMucr, 4);
            this.txtMucr.EditMask = "";
            this.txtMucr.Location = new System.Drawing.Point(297, 172);
            this.txtMucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMucr.Name = "txtMucr";
            this.txtMucr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMucr.SelectAllOnEnter = false;
            this.txtMucr.ShowPlaceHolders = true;
            this.txtMucr.Size = new System.Drawing.Size(182, 20);
            this.txtMucr.TabIndex = 30;
            this.txtMucr.TextBehavior.CueBannerText = null;
            this.txtMucr.UseMaskAsDisplayFormat = false;
            // 
            // aceConsignee
            // 
            this.aceConsignee.AddToCrmVisible = false;
            this.aceConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.aceConsignee, 5);
            this.aceConsignee.Location = new System.Drawing.Point(77, 199);
            this.aceConsignee.Name = "aceConsignee";
            this.aceConsignee.ReadOnly = false;
            this.aceConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignee.Size = new System.Drawing.Size(157, 21);
            this.aceConsignee.TabIndex = 18;
            // 
            // pnlShipmentKeyInfo
            // 
            this.tlpControls.SetColumnSpan(this.pnlShipmentKeyInfo, 5);
            this.pnlShipmentKeyInfo.Controls.Add(this.dblShipmentReference);
            this.pnlShipmentKeyInfo.Controls.Add(this.hypShipmentReference);
            this.pnlShipmentKeyInfo.Location = new System.Drawing.Point(74, 0);
            this.pnlShipmentKeyInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShipmentKeyInfo.Name = "pnlShipmentKeyInfo";
            this.pnlShipmentKeyInfo.Size = new System.Drawing.Size(163, 27);
            this.pnlShipmentKeyInfo.TabIndex = 47;
            // 
            // dblShipmentReference
            // 
            this.dblShipmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentReference.EditValue = "SHIPMENT REFERENCE";
            this.dblShipmentReference.Location = new System.Drawing.Point(0, 3);
            this.dblShipmentReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentReference.Name = "dblShipmentReference";
            this.dblShipmentReference.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentReference.Size = new System.Drawing.Size(162, 24);
            this.dblShipmentReference.TabIndex = 1;
            this.dblShipmentReference.TabStop = false;
            // 
            // hypShipmentReference
            // 
            this.hypShipmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hypShipmentReference.EditValue = "S10/A0001";
            this.hypShipmentReference.Enabled = false;
            this.hypShipmentReference.Location = new System.Drawing.Point(0, 0);
            this.hypShipmentReference.Name = "hypShipmentReference";
            this.hypShipmentReference.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hypShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.hypShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.hypShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.hypShipmentReference.Properties.Appearance.Options.UseTextOptions = true;
            this.hypShipmentReference.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hypShipmentReference.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.hypShipmentReference.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hypShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypShipmentReference.Size = new System.Drawing.Size(159, 24);
            this.hypShipmentReference.TabIndex = 0;
            this.hypShipmentReference.Visible = false;
            // 
            // txtCloseMucrDateTime
            // 
            this.txtCloseMucrDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtCloseMucrDateTime, 2);
            this.txtCloseMucrDateTime.EditMask = "";
            this.txtCloseMucrDateTime.Location = new System.Drawing.Point(384, 199);
            this.txtCloseMucrDateTime.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCloseMucrDateTime.Name = "txtCloseMucrDateTime";
            this.txtCloseMucrDateTime.SelectAllOnEnter = false;
            this.txtCloseMucrDateTime.ShowPlaceHolders = true;
            this.txtCloseMucrDateTime.Size = new System.Drawing.Size(95, 20);
            this.txtCloseMucrDateTime.TabIndex = 32;
            this.txtCloseMucrDateTime.TabStop = false;
            this.txtCloseMucrDateTime.TextBehavior.CueBannerText = null;
            this.txtCloseMucrDateTime.UseMaskAsDisplayFormat = false;
            // 
            // lblMucrCloseDate
            // 
            this.lblMucrCloseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucrCloseDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucrCloseDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpControls.SetColumnSpan(this.lblMucrCloseDate, 2);
            this.lblMucrCloseDate.Location = new System.Drawing.Point(297, 203);
            this.lblMucrCloseDate.Name = "lblMucrCloseDate";
            this.lblMucrCloseDate.Size = new System.Drawing.Size(81, 13);
            this.lblMucrCloseDate.TabIndex = 31;
            this.lblMucrCloseDate.Text = "MUCR Closed:";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.lblDate, 3);
            this.lblDate.Location = new System.Drawing.Point(122, 149);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(27, 13);
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date:";
            // 
            // txtFallbackStatusDescription
            // 
            this.txtFallbackStatusDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtFallbackStatusDescription, 4);
            this.txtFallbackStatusDescription.EditMask = "";
            this.txtFallbackStatusDescription.Location = new System.Drawing.Point(547, 145);
            this.txtFallbackStatusDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFallbackStatusDescription.Name = "txtFallbackStatusDescription";
            this.txtFallbackStatusDescription.Properties.Mask.ShowPlaceHolders = false;
            this.txtFallbackStatusDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFallbackStatusDescription.Properties.ReadOnly = true;
            this.txtFallbackStatusDescription.SelectAllOnEnter = true;
            this.txtFallbackStatusDescription.ShowPlaceHolders = false;
            this.txtFallbackStatusDescription.Size = new System.Drawing.Size(171, 20);
            this.txtFallbackStatusDescription.TabIndex = 39;
            this.txtFallbackStatusDescription.TabStop = false;
            this.txtFallbackStatusDescription.TextBehavior.CueBannerText = null;
            this.txtFallbackStatusDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtFallbackStatusDescription.UseMaskAsDisplayFormat = true;
            // 
            // lblFallbackStatus
            // 
            this.lblFallbackStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFallbackStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFallbackStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFallbackStatus.Location = new System.Drawing.Point(485, 149);
            this.lblFallbackStatus.Name = "lblFallbackStatus";
            this.lblFallbackStatus.Size = new System.Drawing.Size(56, 13);
            this.lblFallbackStatus.TabIndex = 38;
            this.lblFallbackStatus.Text = "Fbk Status:";
            // 
            // lblFhl
            // 
            this.lblFhl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFhl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFhl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFhl.Location = new System.Drawing.Point(485, 122);
            this.lblFhl.Name = "lblFhl";
            this.lblFhl.Size = new System.Drawing.Size(56, 13);
            this.lblFhl.TabIndex = 36;
            this.lblFhl.Text = "FHL:";
            // 
            // txtFhlStatusDescription
            // 
            this.txtFhlStatusDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtFhlStatusDescription, 4);
            this.txtFhlStatusDescription.EditMask = "";
            this.txtFhlStatusDescription.Location = new System.Drawing.Point(547, 118);
            this.txtFhlStatusDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFhlStatusDescription.Name = "txtFhlStatusDescription";
            this.txtFhlStatusDescription.Properties.Mask.ShowPlaceHolders = false;
            this.txtFhlStatusDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFhlStatusDescription.Properties.ReadOnly = true;
            this.txtFhlStatusDescription.SelectAllOnEnter = true;
            this.txtFhlStatusDescription.ShowPlaceHolders = false;
            this.txtFhlStatusDescription.Size = new System.Drawing.Size(171, 20);
            this.txtFhlStatusDescription.TabIndex = 37;
            this.txtFhlStatusDescription.TabStop = false;
            this.txtFhlStatusDescription.TextBehavior.CueBannerText = null;
            this.txtFhlStatusDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtFhlStatusDescription.UseMaskAsDisplayFormat = true;
            // 
            // txtFwbDescription
            // 
            this.txtFwbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtFwbDescription, 4);
            this.txtFwbDescription.EditMask = "";
            this.txtFwbDescription.Location = new System.Drawing.Point(547, 91);
            this.txtFwbDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFwbDescription.Name = "txtFwbDescription";
            this.txtFwbDescription.Properties.Mask.ShowPlaceHolders = false;
            this.txtFwbDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFwbDescription.Properties.ReadOnly = true;
            this.txtFwbDescription.SelectAllOnEnter = true;
            this.txtFwbDescription.ShowPlaceHolders = false;
            this.txtFwbDescription.Size = new System.Drawing.Size(171, 20);
            this.txtFwbDescription.TabIndex = 35;
            this.txtFwbDescription.TabStop = false;
            this.txtFwbDescription.TextBehavior.CueBannerText = null;
            this.txtFwbDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtFwbDescription.UseMaskAsDisplayFormat = true;
            // 
            // lblFwb
            // 
            this.lblFwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFwb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFwb.Location = new System.Drawing.Point(485, 95);
            this.lblFwb.Name = "lblFwb";
            this.lblFwb.Size = new System.Drawing.Size(56, 13);
            this.lblFwb.TabIndex = 34;
            this.lblFwb.Text = "FWB:";
            // 
            // panel1
            // 
            this.tlpControls.SetColumnSpan(this.panel1, 5);
            this.panel1.Controls.Add(this.dblConsolidationStatus);
            this.panel1.Controls.Add(this.dblShipmentStatusDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(482, 34);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tlpControls.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(239, 54);
            this.panel1.TabIndex = 33;
            // 
            // dblConsolidationStatus
            // 
            this.dblConsolidationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dblConsolidationStatus.EditValue = "Shipment Created";
            this.dblConsolidationStatus.Location = new System.Drawing.Point(0, 14);
            this.dblConsolidationStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolidationStatus.Name = "dblConsolidationStatus";
            this.dblConsolidationStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblConsolidationStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblConsolidationStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblConsolidationStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsolidationStatus.Properties.Appearance.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsolidationStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblConsolidationStatus.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblConsolidationStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblConsolidationStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblConsolidationStatus.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblConsolidationStatus.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolidationStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblConsolidationStatus.Size = new System.Drawing.Size(239, 24);
            this.dblConsolidationStatus.TabIndex = 0;
            this.dblConsolidationStatus.TabStop = false;
            // 
            // dblShipmentStatusDate
            // 
            this.dblShipmentStatusDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentStatusDate.EditValue = "28/08/2009 12:12:35";
            this.dblShipmentStatusDate.Location = new System.Drawing.Point(0, 38);
            this.dblShipmentStatusDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatusDate.Name = "dblShipmentStatusDate";
            this.dblShipmentStatusDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatusDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.dblShipmentStatusDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatusDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatusDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatusDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentStatusDate.Size = new System.Drawing.Size(239, 16);
            this.dblShipmentStatusDate.TabIndex = 1;
            this.dblShipmentStatusDate.TabStop = false;
            // 
            // lblLoc
            // 
            this.lblLoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLoc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLoc.Location = new System.Drawing.Point(547, 203);
            this.lblLoc.Name = "lblLoc";
            this.lblLoc.Size = new System.Drawing.Size(70, 13);
            this.lblLoc.TabIndex = 42;
            this.lblLoc.Text = "Location:";
            // 
            // txtFallbackLocation
            // 
            this.txtFallbackLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtFallbackLocation, 3);
            this.txtFallbackLocation.EditMask = "";
            this.txtFallbackLocation.Location = new System.Drawing.Point(623, 199);
            this.txtFallbackLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFallbackLocation.Name = "txtFallbackLocation";
            this.txtFallbackLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtFallbackLocation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFallbackLocation.Properties.ReadOnly = true;
            this.txtFallbackLocation.SelectAllOnEnter = true;
            this.txtFallbackLocation.ShowPlaceHolders = false;
            this.txtFallbackLocation.Size = new System.Drawing.Size(95, 20);
            this.txtFallbackLocation.TabIndex = 43;
            this.txtFallbackLocation.TabStop = false;
            this.txtFallbackLocation.TextBehavior.CueBannerText = null;
            this.txtFallbackLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtFallbackLocation.UseMaskAsDisplayFormat = true;
            // 
            // txtFallbackStatusDate
            // 
            this.txtFallbackStatusDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtFallbackStatusDate, 3);
            this.txtFallbackStatusDate.EditMask = "";
            this.txtFallbackStatusDate.Location = new System.Drawing.Point(623, 172);
            this.txtFallbackStatusDate.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFallbackStatusDate.Name = "txtFallbackStatusDate";
            this.txtFallbackStatusDate.Properties.Mask.ShowPlaceHolders = false;
            this.txtFallbackStatusDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFallbackStatusDate.Properties.ReadOnly = true;
            this.txtFallbackStatusDate.SelectAllOnEnter = true;
            this.txtFallbackStatusDate.ShowPlaceHolders = false;
            this.txtFallbackStatusDate.Size = new System.Drawing.Size(95, 20);
            this.txtFallbackStatusDate.TabIndex = 41;
            this.txtFallbackStatusDate.TabStop = false;
            this.txtFallbackStatusDate.TextBehavior.CueBannerText = null;
            this.txtFallbackStatusDate.TextBehavior.SelectAllOnEnter = true;
            this.txtFallbackStatusDate.UseMaskAsDisplayFormat = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(547, 176);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 40;
            this.labelControl1.Text = "Date/Time:";
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(19, 176);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 48;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(17, 203);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 49;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);
            // 
            // lblConsolidationReference
            // 
            this.lblConsolidationReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsolidationReference.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsolidationReference.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tlpControls.SetColumnSpan(this.lblConsolidationReference, 3);
            this.lblConsolidationReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsolidationReference.Location = new System.Drawing.Point(297, 7);
            this.lblConsolidationReference.Name = "lblConsolidationReference";
            this.lblConsolidationReference.Size = new System.Drawing.Size(137, 13);
            this.lblConsolidationReference.TabIndex = 50;
            this.lblConsolidationReference.Text = "Add to existing consolidation";
            this.lblConsolidationReference.Click += new System.EventHandler(this.OnConsolRefLabelClick);
            // 
            // cbmShipment
            // 
            this.cbmShipment.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.FormatString = "G";
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            listConverter1.ListSource = null;
            dateConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.FormatString = "g";
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = ((object)(99999999999.999D));
            numericRangeConverter1.MinValue = ((object)(0D));
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblConsolidationStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentState.Description", defaultConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentReference", defaultConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatusDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentStateDateTime", dateConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentType, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentType.Description", defaultConverter3));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.deDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentDate"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueCategory, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentCategory", listConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GoodsDescription"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCloseMucrDateTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "MasterUcrCloseDateTime", dateConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFhlStatusDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "FhlStatusExplanation", defaultConverter4));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlight, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "FlightNumber"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGwt, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GrossWeight", numericRangeConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFwbDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "FwbStatusExplanation", defaultConverter5));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouseAwb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "House"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "MasterUcr"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Packages"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPrefix, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "AirWaybillPrefix"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "AirWaybillMaster"));
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendFhl),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenAirWaybill),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBarcodeLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnConsignmentSecurityDeclaration)});
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // btnSendFhl
            // 
            this.btnSendFhl.Caption = "Send FHL";
            this.btnSendFhl.Id = 0;
            this.btnSendFhl.Name = "btnSendFhl";
            this.btnSendFhl.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOpenAirWaybill
            // 
            this.btnOpenAirWaybill.Caption = "Open Air Waybill";
            this.btnOpenAirWaybill.Id = 2;
            this.btnOpenAirWaybill.Name = "btnOpenAirWaybill";
            // 
            // btnBarcodeLabel
            // 
            this.btnBarcodeLabel.Caption = "Open Barcode Label";
            this.btnBarcodeLabel.Id = 4;
            this.btnBarcodeLabel.Name = "btnBarcodeLabel";
            // 
            // btnConsignmentSecurityDeclaration
            // 
            this.btnConsignmentSecurityDeclaration.Caption = "Open Consignment Security Declaration";
            this.btnConsignmentSecurityDeclaration.Id = 5;
            this.btnConsignmentSecurityDeclaration.Name = "btnConsignmentSecurityDeclaration";
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSendFhl,
            this.btnOpenAirWaybill,
            this.barButtonItem1,
            this.btnBarcodeLabel,
            this.btnConsignmentSecurityDeclaration});
            this.bmrContextMenu.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(732, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 231);
            this.barDockControlBottom.Size = new System.Drawing.Size(732, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 231);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(732, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 231);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // ShipmentDetailAirExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpControls);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShipmentDetailAirExportView";
            this.bmrContextMenu.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(732, 231);
            this.tlpControls.ResumeLayout(false);
            this.tlpControls.PerformLayout();
            this.pnlShipmentType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseAwb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).EndInit();
            this.pnlShipmentKeyInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFallbackStatusDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFhlStatusDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFwbDescription.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFallbackLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFallbackStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpControls;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouseAwb;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFlight;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblMucr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPackages;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGwt;
        private DevExpress.XtraEditors.LabelControl lblGwt;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMucr;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestination;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCarrier;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignor;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignee;
        private FensaFen.UI.WinForms.ControlBindingManager cbmShipment;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentType;
        private DevExpress.XtraEditors.DateEdit deDate;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private DevExpress.XtraEditors.LookUpEdit lueCategory;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblConsolRef;
        private DevExpress.XtraEditors.LabelControl lblMasterAwb;
        private DevExpress.XtraEditors.LabelControl lblHouseAwb;
        private DevExpress.XtraEditors.LabelControl lblCarrier;
        private DevExpress.XtraEditors.LabelControl lblFlight;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.MemoEdit memGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private DevExpress.XtraEditors.HyperLinkEdit hypShipmentReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCloseMucrDateTime;
        private DevExpress.XtraEditors.LabelControl lblMucrCloseDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblConsolidationStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentStatusDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFhlStatusDescription;
        private DevExpress.XtraEditors.LabelControl lblFhl;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSendFhl;
        private DevExpress.XtraBars.BarButtonItem btnOpenAirWaybill;
        private DevExpress.XtraBars.BarButtonItem btnBarcodeLabel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnConsignmentSecurityDeclaration;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPrefix;
        private DevExpress.XtraEditors.LabelControl lblMasterHyphen;
        private DevExpress.XtraEditors.LabelControl lblFwb;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFwbDescription;
        private DevExpress.XtraEditors.LabelControl lblFallbackStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFallbackStatusDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFallbackStatusDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFallbackLocation;
        private DevExpress.XtraEditors.LabelControl lblLoc;
        private System.Windows.Forms.Panel pnlShipmentType;
        private System.Windows.Forms.Panel pnlShipmentKeyInfo;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
        private DevExpress.XtraEditors.LabelControl lblConsolidationReference;
    }
}
