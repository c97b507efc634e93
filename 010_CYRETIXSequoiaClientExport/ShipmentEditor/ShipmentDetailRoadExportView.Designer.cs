namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    partial class ShipmentDetaiRoadExportView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory), FensaFen.UI.Editability.NotSet);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.NotSet);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpControls = new System.Windows.Forms.TableLayoutPanel();
            this.txtVehicleReg = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lueCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblVehicleReg = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.aceConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.aceConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.lblTrailerNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtTrailerNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlShipmentReference = new System.Windows.Forms.Panel();
            this.dblShipmentReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.hypShipmentReference = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblConsolRef = new DevExpress.XtraEditors.LabelControl();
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
            this.pnlShipmentType = new System.Windows.Forms.Panel();
            this.dblShipmentType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtCloseMucrDateTime = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMucrCloseDate = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dblShipmentStatusDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblShipmentStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.lblConsolidationReference = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainers = new System.Windows.Forms.Panel();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.cbmShipment = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnOpenOceanExportDocumentation = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenHouseBillOfLadingLabel = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tlpControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehicleReg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailerNumber.Properties)).BeginInit();
            this.pnlShipmentReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).BeginInit();
            this.pnlShipmentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpControls
            // 
            this.tlpControls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.ColumnCount = 12;
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpControls.Controls.Add(this.txtVehicleReg, 1, 5);
            this.tlpControls.Controls.Add(this.lblReference, 0, 0);
            this.tlpControls.Controls.Add(this.lueCategory, 1, 2);
            this.tlpControls.Controls.Add(this.lblCategory, 0, 2);
            this.tlpControls.Controls.Add(this.lblMaster, 0, 3);
            this.tlpControls.Controls.Add(this.lblHouse, 0, 4);
            this.tlpControls.Controls.Add(this.lblVehicleReg, 0, 5);
            this.tlpControls.Controls.Add(this.txtMaster, 1, 3);
            this.tlpControls.Controls.Add(this.txtHouse, 1, 4);
            this.tlpControls.Controls.Add(this.aceConsignee, 1, 9);
            this.tlpControls.Controls.Add(this.aceConsignor, 1, 8);
            this.tlpControls.Controls.Add(this.lblTrailerNumber, 0, 6);
            this.tlpControls.Controls.Add(this.txtTrailerNumber, 1, 6);
            this.tlpControls.Controls.Add(this.pnlShipmentReference, 1, 0);
            this.tlpControls.Controls.Add(this.lblConsolRef, 4, 0);
            this.tlpControls.Controls.Add(this.lblOrigin, 4, 2);
            this.tlpControls.Controls.Add(this.lblDestination, 4, 3);
            this.tlpControls.Controls.Add(this.elcOrigin, 5, 2);
            this.tlpControls.Controls.Add(this.elcDestination, 5, 3);
            this.tlpControls.Controls.Add(this.lblPackages, 4, 4);
            this.tlpControls.Controls.Add(this.txtPackages, 5, 4);
            this.tlpControls.Controls.Add(this.lblGwt, 6, 4);
            this.tlpControls.Controls.Add(this.txtGwt, 7, 4);
            this.tlpControls.Controls.Add(this.lblGoodsDescription, 4, 5);
            this.tlpControls.Controls.Add(this.memGoodsDescription, 5, 5);
            this.tlpControls.Controls.Add(this.lblMucr, 4, 7);
            this.tlpControls.Controls.Add(this.txtMucr, 5, 7);
            this.tlpControls.Controls.Add(this.pnlShipmentType, 9, 0);
            this.tlpControls.Controls.Add(this.txtCloseMucrDateTime, 7, 8);
            this.tlpControls.Controls.Add(this.lblMucrCloseDate, 5, 8);
            this.tlpControls.Controls.Add(this.panel1, 9, 2);
            this.tlpControls.Controls.Add(this.lblConsignor, 0, 8);
            this.tlpControls.Controls.Add(this.lblConsignee, 0, 9);
            this.tlpControls.Controls.Add(this.lblConsolidationReference, 5, 0);
            this.tlpControls.Controls.Add(this.pnlContainers, 9, 4);
            this.tlpControls.Controls.Add(this.lblDate, 0, 7);
            this.tlpControls.Controls.Add(this.deDate, 1, 7);
            this.tlpControls.Location = new System.Drawing.Point(8, 2);
            this.tlpControls.Name = "tlpControls";
            this.tlpControls.RowCount = 11;
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.Size = new System.Drawing.Size(721, 254);
            this.tlpControls.TabIndex = 0;
            // 
            // txtVehicleReg
            // 
            this.txtVehicleReg.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtVehicleReg, 3);
            this.txtVehicleReg.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVehicleReg.Location = new System.Drawing.Point(77, 118);
            this.txtVehicleReg.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVehicleReg.Name = "txtVehicleReg";
            this.txtVehicleReg.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVehicleReg.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVehicleReg.Properties.Mask.ShowPlaceHolders = false;
            this.txtVehicleReg.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVehicleReg.SelectAllOnEnter = false;
            this.txtVehicleReg.ShowPlaceHolders = false;
            this.txtVehicleReg.Size = new System.Drawing.Size(148, 20);
            this.txtVehicleReg.TabIndex = 10;
            this.txtVehicleReg.TextBehavior.CueBannerText = null;
            this.txtVehicleReg.UseMaskAsDisplayFormat = true;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.lueCategory.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.lueCategory, 3);
            this.lueCategory.Location = new System.Drawing.Point(77, 37);
            this.lueCategory.Name = "lueCategory";
            this.lueCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCategory.Properties.ShowFooter = false;
            this.lueCategory.Size = new System.Drawing.Size(148, 20);
            this.lueCategory.TabIndex = 4;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCategory.Location = new System.Drawing.Point(22, 41);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 3;
            this.lblCategory.Text = "Category:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaster.Location = new System.Drawing.Point(3, 66);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(68, 16);
            this.lblMaster.TabIndex = 5;
            this.lblMaster.Text = "Master:";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouse.Location = new System.Drawing.Point(3, 95);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(68, 13);
            this.lblHouse.TabIndex = 7;
            this.lblHouse.Text = "House:";
            // 
            // lblVehicleReg
            // 
            this.lblVehicleReg.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVehicleReg.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVehicleReg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVehicleReg.Location = new System.Drawing.Point(3, 122);
            this.lblVehicleReg.Name = "lblVehicleReg";
            this.lblVehicleReg.Size = new System.Drawing.Size(68, 13);
            this.lblVehicleReg.TabIndex = 9;
            this.lblVehicleReg.Text = "Vehicle Reg:";
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtMaster, 3);
            this.txtMaster.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMaster.Location = new System.Drawing.Point(77, 64);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMaster.Properties.MaxLength = 25;
            this.txtMaster.SelectAllOnEnter = false;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(148, 20);
            this.txtMaster.TabIndex = 6;
            this.txtMaster.TextBehavior.CueBannerText = null;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtHouse, 3);
            this.txtHouse.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouse.Location = new System.Drawing.Point(77, 91);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouse.Properties.MaxLength = 25;
            this.txtHouse.SelectAllOnEnter = false;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(148, 20);
            this.txtHouse.TabIndex = 8;
            this.txtHouse.TextBehavior.CueBannerText = null;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // aceConsignee
            // 
            this.aceConsignee.AddToCrmVisible = false;
            this.aceConsignee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.aceConsignee, 3);
            this.aceConsignee.Location = new System.Drawing.Point(77, 226);
            this.aceConsignee.Name = "aceConsignee";
            this.aceConsignee.ReadOnly = false;
            this.aceConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignee.Size = new System.Drawing.Size(148, 21);
            this.aceConsignee.TabIndex = 18;
            // 
            // aceConsignor
            // 
            this.aceConsignor.AddToCrmVisible = false;
            this.aceConsignor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.aceConsignor, 3);
            this.aceConsignor.Location = new System.Drawing.Point(77, 199);
            this.aceConsignor.Name = "aceConsignor";
            this.aceConsignor.ReadOnly = false;
            this.aceConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignor.Size = new System.Drawing.Size(148, 21);
            this.aceConsignor.TabIndex = 16;
            // 
            // lblTrailerNumber
            // 
            this.lblTrailerNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTrailerNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTrailerNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTrailerNumber.Location = new System.Drawing.Point(3, 147);
            this.lblTrailerNumber.Name = "lblTrailerNumber";
            this.lblTrailerNumber.Size = new System.Drawing.Size(68, 17);
            this.lblTrailerNumber.TabIndex = 11;
            this.lblTrailerNumber.Text = "Trailer No.:";
            // 
            // txtTrailerNumber
            // 
            this.txtTrailerNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtTrailerNumber, 3);
            this.txtTrailerNumber.EditMask = "[A-Z0-9 ]{1,35}";
            this.txtTrailerNumber.Location = new System.Drawing.Point(77, 145);
            this.txtTrailerNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTrailerNumber.Name = "txtTrailerNumber";
            this.txtTrailerNumber.Properties.Mask.EditMask = "[A-Z0-9 ]{1,35}";
            this.txtTrailerNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTrailerNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtTrailerNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTrailerNumber.SelectAllOnEnter = false;
            this.txtTrailerNumber.ShowPlaceHolders = false;
            this.txtTrailerNumber.Size = new System.Drawing.Size(148, 20);
            this.txtTrailerNumber.TabIndex = 12;
            this.txtTrailerNumber.TextBehavior.CueBannerText = null;
            this.txtTrailerNumber.UseMaskAsDisplayFormat = true;
            // 
            // pnlShipmentReference
            // 
            this.pnlShipmentReference.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.pnlShipmentReference, 3);
            this.pnlShipmentReference.Controls.Add(this.dblShipmentReference);
            this.pnlShipmentReference.Controls.Add(this.hypShipmentReference);
            this.pnlShipmentReference.Location = new System.Drawing.Point(74, 0);
            this.pnlShipmentReference.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShipmentReference.Name = "pnlShipmentReference";
            this.pnlShipmentReference.Size = new System.Drawing.Size(154, 27);
            this.pnlShipmentReference.TabIndex = 1;
            // 
            // dblShipmentReference
            // 
            this.dblShipmentReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dblShipmentReference.EditValue = "SHIPMENT REFERENCE";
            this.dblShipmentReference.Location = new System.Drawing.Point(3, 0);
            this.dblShipmentReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentReference.Name = "dblShipmentReference";
            this.dblShipmentReference.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentReference.Size = new System.Drawing.Size(195, 24);
            this.dblShipmentReference.TabIndex = 0;
            this.dblShipmentReference.TabStop = false;
            // 
            // hypShipmentReference
            // 
            this.hypShipmentReference.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hypShipmentReference.EditValue = "S10/A0001";
            this.hypShipmentReference.Enabled = false;
            this.hypShipmentReference.Location = new System.Drawing.Point(3, 0);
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
            this.hypShipmentReference.Size = new System.Drawing.Size(148, 24);
            this.hypShipmentReference.TabIndex = 3;
            this.hypShipmentReference.Visible = false;
            // 
            // lblConsolRef
            // 
            this.lblConsolRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolRef.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsolRef.Location = new System.Drawing.Point(231, 7);
            this.lblConsolRef.Name = "lblConsolRef";
            this.lblConsolRef.Size = new System.Drawing.Size(51, 13);
            this.lblConsolRef.TabIndex = 1;
            this.lblConsolRef.Text = "Consol ref:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrigin.Location = new System.Drawing.Point(250, 41);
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
            this.lblDestination.Location = new System.Drawing.Point(231, 68);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(51, 13);
            this.lblDestination.TabIndex = 21;
            this.lblDestination.Text = "Dest:";
            // 
            // elcOrigin
            // 
            this.elcOrigin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcOrigin, 4);
            this.elcOrigin.CustomErrorText = null;
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(288, 37);
            this.elcOrigin.LookupDescriptor = "Ocean Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 5;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(179, 20);
            this.elcOrigin.TabIndex = 20;
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcDestination, 4);
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(288, 64);
            this.elcDestination.LookupDescriptor = "Ocean Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 5;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(179, 20);
            this.elcDestination.TabIndex = 22;
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackages.Location = new System.Drawing.Point(233, 95);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(49, 13);
            this.lblPackages.TabIndex = 23;
            this.lblPackages.Text = "Packages:";
            // 
            // txtPackages
            // 
            this.txtPackages.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPackages.EditMask = "[0-9]{1,7}";
            this.txtPackages.Location = new System.Drawing.Point(288, 91);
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
            this.lblGwt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblGwt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGwt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGwt.Location = new System.Drawing.Point(344, 95);
            this.lblGwt.Name = "lblGwt";
            this.lblGwt.Size = new System.Drawing.Size(31, 13);
            this.lblGwt.TabIndex = 25;
            this.lblGwt.Text = "GWT:";
            // 
            // txtGwt
            // 
            this.txtGwt.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtGwt, 2);
            this.txtGwt.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Location = new System.Drawing.Point(381, 91);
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
            this.txtGwt.Size = new System.Drawing.Size(86, 20);
            this.txtGwt.TabIndex = 26;
            this.txtGwt.TextBehavior.CueBannerText = null;
            this.txtGwt.UseMaskAsDisplayFormat = true;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoodsDescription.Location = new System.Drawing.Point(231, 122);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(51, 13);
            this.lblGoodsDescription.TabIndex = 27;
            this.lblGoodsDescription.Text = "Goods:";
            // 
            // memGoodsDescription
            // 
            this.memGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.memGoodsDescription, 4);
            this.memGoodsDescription.Location = new System.Drawing.Point(288, 118);
            this.memGoodsDescription.Name = "memGoodsDescription";
            this.memGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memGoodsDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpControls.SetRowSpan(this.memGoodsDescription, 2);
            this.memGoodsDescription.Size = new System.Drawing.Size(179, 48);
            this.memGoodsDescription.TabIndex = 28;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMucr.Location = new System.Drawing.Point(249, 176);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(33, 13);
            this.lblMucr.TabIndex = 29;
            this.lblMucr.Text = "MUCR:";
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtMucr, 4);
            this.txtMucr.EditMask = "";
            this.txtMucr.Location = new System.Drawing.Point(288, 172);
            this.txtMucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMucr.Name = "txtMucr";
            this.txtMucr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMucr.SelectAllOnEnter = false;
            this.txtMucr.ShowPlaceHolders = true;
            this.txtMucr.Size = new System.Drawing.Size(179, 20);
            this.txtMucr.TabIndex = 30;
            this.txtMucr.TextBehavior.CueBannerText = null;
            this.txtMucr.UseMaskAsDisplayFormat = false;
            // 
            // pnlShipmentType
            // 
            this.pnlShipmentType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.pnlShipmentType, 3);
            this.pnlShipmentType.Controls.Add(this.dblShipmentType);
            this.pnlShipmentType.Location = new System.Drawing.Point(470, 0);
            this.pnlShipmentType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShipmentType.Name = "pnlShipmentType";
            this.tlpControls.SetRowSpan(this.pnlShipmentType, 2);
            this.pnlShipmentType.Size = new System.Drawing.Size(251, 34);
            this.pnlShipmentType.TabIndex = 45;
            // 
            // dblShipmentType
            // 
            this.dblShipmentType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.dblShipmentType.Size = new System.Drawing.Size(250, 33);
            this.dblShipmentType.TabIndex = 0;
            this.dblShipmentType.TabStop = false;
            // 
            // txtCloseMucrDateTime
            // 
            this.txtCloseMucrDateTime.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.txtCloseMucrDateTime, 2);
            this.txtCloseMucrDateTime.EditMask = "";
            this.txtCloseMucrDateTime.Location = new System.Drawing.Point(381, 199);
            this.txtCloseMucrDateTime.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCloseMucrDateTime.Name = "txtCloseMucrDateTime";
            this.txtCloseMucrDateTime.SelectAllOnEnter = false;
            this.txtCloseMucrDateTime.ShowPlaceHolders = true;
            this.txtCloseMucrDateTime.Size = new System.Drawing.Size(86, 20);
            this.txtCloseMucrDateTime.TabIndex = 32;
            this.txtCloseMucrDateTime.TextBehavior.CueBannerText = null;
            this.txtCloseMucrDateTime.UseMaskAsDisplayFormat = false;
            // 
            // lblMucrCloseDate
            // 
            this.lblMucrCloseDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblMucrCloseDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucrCloseDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpControls.SetColumnSpan(this.lblMucrCloseDate, 2);
            this.lblMucrCloseDate.Location = new System.Drawing.Point(288, 203);
            this.lblMucrCloseDate.Name = "lblMucrCloseDate";
            this.lblMucrCloseDate.Size = new System.Drawing.Size(87, 13);
            this.lblMucrCloseDate.TabIndex = 31;
            this.lblMucrCloseDate.Text = "MUCR Closed:";
            // 
            // panel1
            // 
            this.tlpControls.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.dblShipmentStatusDate);
            this.panel1.Controls.Add(this.dblShipmentStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(470, 34);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tlpControls.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(251, 54);
            this.panel1.TabIndex = 33;
            // 
            // dblShipmentStatusDate
            // 
            this.dblShipmentStatusDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.dblShipmentStatusDate.Size = new System.Drawing.Size(250, 16);
            this.dblShipmentStatusDate.TabIndex = 1;
            this.dblShipmentStatusDate.TabStop = false;
            // 
            // dblShipmentStatus
            // 
            this.dblShipmentStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dblShipmentStatus.EditValue = "Shipment Created";
            this.dblShipmentStatus.Location = new System.Drawing.Point(0, 14);
            this.dblShipmentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatus.Name = "dblShipmentStatus";
            this.dblShipmentStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentStatus.Size = new System.Drawing.Size(250, 24);
            this.dblShipmentStatus.TabIndex = 0;
            this.dblShipmentStatus.TabStop = false;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(19, 203);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 15;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(17, 230);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 17;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);
            // 
            // lblConsolidationReference
            // 
            this.lblConsolidationReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolidationReference.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsolidationReference.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsolidationReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsolidationReference.Location = new System.Drawing.Point(288, 7);
            this.lblConsolidationReference.Name = "lblConsolidationReference";
            this.lblConsolidationReference.Size = new System.Drawing.Size(137, 13);
            this.lblConsolidationReference.TabIndex = 2;
            this.lblConsolidationReference.Text = "Add to existing consolidation";
            this.lblConsolidationReference.Click += new System.EventHandler(this.OnConsolidationReferenceLabelClick);
            // 
            // pnlContainers
            // 
            this.pnlContainers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.pnlContainers, 2);
            this.pnlContainers.Location = new System.Drawing.Point(473, 91);
            this.pnlContainers.Name = "pnlContainers";
            this.tlpControls.SetRowSpan(this.pnlContainers, 5);
            this.pnlContainers.Size = new System.Drawing.Size(182, 129);
            this.pnlContainers.TabIndex = 34;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDate.Location = new System.Drawing.Point(46, 176);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(25, 13);
            this.lblDate.TabIndex = 13;
            this.lblDate.Text = "Date:";
            // 
            // deDate
            // 
            this.deDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpControls.SetColumnSpan(this.deDate, 2);
            this.deDate.EditValue = null;
            this.deDate.Location = new System.Drawing.Point(77, 172);
            this.deDate.Name = "deDate";
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDate.Size = new System.Drawing.Size(75, 20);
            this.deDate.TabIndex = 14;
            // 
            // cbmShipment
            // 
            this.cbmShipment.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            listConverter1.ListSource = null;
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = 99999999999.999D;
            numericRangeConverter1.MinValue = 0D;
            dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.FormatString = "g";
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.FormatString = "G";
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentReference", defaultConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueCategory, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentCategory", listConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Packages"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGwt, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GrossWeight", numericRangeConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.deDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentDate"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GoodsDescription"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Master"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "House"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCloseMucrDateTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "MasterUcrCloseDateTime", dateConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentState.Description", defaultConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatusDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentStateDateTime", dateConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentType, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentType.Description", defaultConverter3));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "MasterUcr"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTrailerNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "TrailerNumber"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVehicleReg, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Voyage"));
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenOceanExportDocumentation,
            this.btnOpenHouseBillOfLadingLabel});
            this.bmrContextMenu.MaxItemId = 2;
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 260);
            this.barDockControlBottom.Size = new System.Drawing.Size(732, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 260);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(732, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 260);
            // 
            // btnOpenOceanExportDocumentation
            // 
            this.btnOpenOceanExportDocumentation.Caption = "Open Ocean Export Documentation";
            this.btnOpenOceanExportDocumentation.Id = 0;
            this.btnOpenOceanExportDocumentation.Name = "btnOpenOceanExportDocumentation";
            // 
            // btnOpenHouseBillOfLadingLabel
            // 
            this.btnOpenHouseBillOfLadingLabel.Caption = "Open House Bill of Lading Label";
            this.btnOpenHouseBillOfLadingLabel.Id = 1;
            this.btnOpenHouseBillOfLadingLabel.Name = "btnOpenHouseBillOfLadingLabel";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenOceanExportDocumentation),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenHouseBillOfLadingLabel)});
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // ShipmentDetaiRoadExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpControls);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShipmentDetaiRoadExportView";
            this.Size = new System.Drawing.Size(732, 260);
            this.tlpControls.ResumeLayout(false);
            this.tlpControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVehicleReg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailerNumber.Properties)).EndInit();
            this.pnlShipmentReference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).EndInit();
            this.pnlShipmentType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpControls;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPackages;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGwt;
        private DevExpress.XtraEditors.LabelControl lblGwt;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestination;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignor;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignee;
        private FensaFen.UI.WinForms.ControlBindingManager cbmShipment;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentReference;
        private DevExpress.XtraEditors.DateEdit deDate;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private DevExpress.XtraEditors.LookUpEdit lueCategory;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private DevExpress.XtraEditors.LabelControl lblVehicleReg;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.MemoEdit memGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private DevExpress.XtraEditors.HyperLinkEdit hypShipmentReference;
        private DevExpress.XtraEditors.LabelControl lblTrailerNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTrailerNumber;
        private DevExpress.XtraEditors.LabelControl lblMucr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMucr;
        private DevExpress.XtraEditors.LabelControl lblConsolRef;
        private DevExpress.XtraEditors.LabelControl lblMucrCloseDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCloseMucrDateTime;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentStatusDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentStatus;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnOpenOceanExportDocumentation;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnOpenHouseBillOfLadingLabel;
        private System.Windows.Forms.Panel pnlShipmentReference;
        private System.Windows.Forms.Panel pnlShipmentType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentType;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
        private DevExpress.XtraEditors.LabelControl lblConsolidationReference;
        private System.Windows.Forms.Panel pnlContainers;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVehicleReg;
    }
}
