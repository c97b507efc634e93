namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer
{
    partial class ConsignmentViewerView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsignmentViewerView));
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter10 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter11 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter12 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter13 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter14 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter15 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter16 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter17 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter18 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter19 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter20 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter21 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.txtShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.txtSplit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.dblConsignmentType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.tlbMainToolbar = new DevExpress.XtraBars.Bar();
            this.btnOpenJob = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.tbnTranshipmentRemoval = new DevExpress.XtraBars.BarButtonItem();
            this.tbnInterAirportRemoval = new DevExpress.XtraBars.BarButtonItem();
            this.tbnRequestRenomination = new DevExpress.XtraBars.BarButtonItem();
            this.tbnQueryCcuUk = new DevExpress.XtraBars.BarButtonItem();
            this.tbnCollectionNotes = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barToolbarsListItem1 = new DevExpress.XtraBars.BarToolbarsListItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barToolbarsListItem2 = new DevExpress.XtraBars.BarToolbarsListItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.cbmConsignmentViewerView = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtOriginCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOriginDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDestinationCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDestinationDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGwt = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCarrierCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCarrierDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFlightNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFlightDate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAgentCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAgentDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNpx = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNpr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGoodsDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStatus1Date = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dblCustomsStatusTime = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtSdcCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.memHandlingCodes = new DevExpress.XtraEditors.MemoEdit();
            this.txtTSDate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpEditControls = new System.Windows.Forms.TableLayoutPanel();
            this.communityHandlingCodesStringLabel = new System.Windows.Forms.Label();
            this.dblCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblLocalCreationTime = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblGwt = new DevExpress.XtraEditors.LabelControl();
            this.lblCarrier = new DevExpress.XtraEditors.LabelControl();
            this.lblFlightNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblNominatedAgent = new DevExpress.XtraEditors.LabelControl();
            this.lblNpx = new DevExpress.XtraEditors.LabelControl();
            this.lblNpr = new DevExpress.XtraEditors.LabelControl();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus1Time = new DevExpress.XtraEditors.LabelControl();
            this.txtGwtUom = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStatus2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblSdcCode = new DevExpress.XtraEditors.LabelControl();
            this.lblFlightDate = new DevExpress.XtraEditors.LabelControl();
            this.dblCcsukCreationTime = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.pnlKeyInformation.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsignmentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsignmentViewerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus1Date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatusTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSdcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memHandlingCodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTSDate.Properties)).BeginInit();
            this.tlpEditControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalCreationTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwtUom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCcsukCreationTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tblHeader);
            this.pnlKeyInformation.Controls.Add(this.dblConsignmentType);
            this.pnlKeyInformation.Location = new System.Drawing.Point(6, 33);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(686, 50);
            this.pnlKeyInformation.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 8;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblHeader.Controls.Add(this.txtShed, 1, 0);
            this.tblHeader.Controls.Add(this.lblShed, 0, 0);
            this.tblHeader.Controls.Add(this.txtSplit, 7, 0);
            this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
            this.tblHeader.Controls.Add(this.lblSplit, 6, 0);
            this.tblHeader.Controls.Add(this.txtMaster, 3, 0);
            this.tblHeader.Controls.Add(this.txtHouse, 5, 0);
            this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
            this.tblHeader.Location = new System.Drawing.Point(3, 7);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(521, 32);
            this.tblHeader.TabIndex = 0;
            // 
            // txtShed
            // 
            this.txtShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShed.EditMask = "[a-zA-Z0-9 ]*";
            this.txtShed.Location = new System.Drawing.Point(43, 4);
            this.txtShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Name = "txtShed";
            this.txtShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShed.Properties.Appearance.Options.UseFont = true;
            this.txtShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShed.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShed.Properties.Mask.EditMask = "[a-zA-Z0-9 ]*";
            this.txtShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Properties.Mask.ShowPlaceHolders = false;
            this.txtShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtShed.Properties.MaxLength = 11;
            this.txtShed.SelectAllOnEnter = false;
            this.txtShed.ShowPlaceHolders = false;
            this.txtShed.Size = new System.Drawing.Size(106, 24);
            this.txtShed.TabIndex = 1;
            this.txtShed.TextBehavior.CueBannerText = null;
            this.txtShed.UseMaskAsDisplayFormat = true;
            // 
            // lblShed
            // 
            this.lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblShed.Location = new System.Drawing.Point(13, 9);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(24, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Shed";
            // 
            // txtSplit
            // 
            this.txtSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSplit.EditMask = "[0-9]{2}";
            this.txtSplit.Location = new System.Drawing.Point(489, 4);
            this.txtSplit.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplit.Properties.Appearance.Options.UseFont = true;
            this.txtSplit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSplit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSplit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSplit.Properties.Mask.EditMask = "[0-9]{2}";
            this.txtSplit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Properties.Mask.ShowPlaceHolders = false;
            this.txtSplit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSplit.Properties.MaxLength = 2;
            this.txtSplit.SelectAllOnEnter = false;
            this.txtSplit.ShowPlaceHolders = false;
            this.txtSplit.Size = new System.Drawing.Size(29, 24);
            this.txtSplit.TabIndex = 7;
            this.txtSplit.TextBehavior.CueBannerText = null;
            this.txtSplit.UseMaskAsDisplayFormat = true;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMaster.Location = new System.Drawing.Point(156, 9);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(33, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Master";
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSplit.Location = new System.Drawing.Point(463, 9);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(20, 13);
            this.lblSplit.TabIndex = 6;
            this.lblSplit.Text = "Split";
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(195, 4);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaster.Properties.Appearance.Options.UseFont = true;
            this.txtMaster.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMaster.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMaster.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMaster.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaster.Properties.Mask.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMaster.Properties.MaxLength = 12;
            this.txtMaster.SelectAllOnEnter = false;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(124, 24);
            this.txtMaster.TabIndex = 3;
            this.txtMaster.TextBehavior.CueBannerText = null;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Location = new System.Drawing.Point(363, 4);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHouse.Properties.Appearance.Options.UseFont = true;
            this.txtHouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtHouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtHouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtHouse.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHouse.Properties.Mask.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouse.Properties.MaxLength = 8;
            this.txtHouse.SelectAllOnEnter = false;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(91, 24);
            this.txtHouse.TabIndex = 5;
            this.txtHouse.TextBehavior.CueBannerText = null;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblHouse.Location = new System.Drawing.Point(327, 9);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(30, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "House";
            // 
            // dblConsignmentType
            // 
            this.dblConsignmentType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dblConsignmentType.EditValue = "Consolidation";
            this.dblConsignmentType.Location = new System.Drawing.Point(357, 7);
            this.dblConsignmentType.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsignmentType.MenuManager = this.barManager;
            this.dblConsignmentType.Name = "dblConsignmentType";
            this.dblConsignmentType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblConsignmentType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.dblConsignmentType.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblConsignmentType.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsignmentType.Properties.Appearance.Options.UseFont = true;
            this.dblConsignmentType.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsignmentType.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsignmentType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblConsignmentType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.dblConsignmentType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblConsignmentType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblConsignmentType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblConsignmentType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.dblConsignmentType.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblConsignmentType.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblConsignmentType.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblConsignmentType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.dblConsignmentType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblConsignmentType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblConsignmentType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblConsignmentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsignmentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblConsignmentType.Size = new System.Drawing.Size(319, 33);
            this.dblConsignmentType.TabIndex = 1;
            this.dblConsignmentType.TabStop = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tlbMainToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnDelete,
            this.tbnInterAirportRemoval,
            this.tbnTranshipmentRemoval,
            this.tbnQueryCcuUk,
            this.tbnRequestRenomination,
            this.barToolbarsListItem1,
            this.barButtonItem1,
            this.barLinkContainerItem1,
            this.barToolbarsListItem2,
            this.barSubItem1,
            this.btnPrint,
            this.btnOpenJob,
            this.tbnCollectionNotes,
            this.barSubItem2});
            this.barManager.MaxItemId = 18;
            // 
            // tlbMainToolbar
            // 
            this.tlbMainToolbar.BarName = "Consignment Viewer View";
            this.tlbMainToolbar.DockCol = 0;
            this.tlbMainToolbar.DockRow = 0;
            this.tlbMainToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tlbMainToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenJob),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnRequestRenomination, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnQueryCcuUk, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbnCollectionNotes),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint)});
            this.tlbMainToolbar.OptionsBar.AllowQuickCustomization = false;
            this.tlbMainToolbar.OptionsBar.DrawDragBorder = false;
            this.tlbMainToolbar.OptionsBar.RotateWhenVertical = false;
            this.tlbMainToolbar.OptionsBar.UseWholeRow = true;
            this.tlbMainToolbar.Text = "Consignment Viewer View";
            // 
            // btnOpenJob
            // 
            this.btnOpenJob.Caption = "Open Job";
            this.btnOpenJob.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.ccsukEditImage;
            this.btnOpenJob.Id = 13;
            this.btnOpenJob.Name = "btnOpenJob";
            this.btnOpenJob.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDelete
            // 
            this.tbnDelete.Caption = "&Delete";
            this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.delete;
            this.tbnDelete.Id = 0;
            this.tbnDelete.Name = "tbnDelete";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Removals";
            this.barSubItem1.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.folder_go;
            this.barSubItem1.Id = 11;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnTranshipmentRemoval, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbnInterAirportRemoval, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnTranshipmentRemoval
            // 
            this.tbnTranshipmentRemoval.Caption = "&Transhipment Removal";
            this.tbnTranshipmentRemoval.Id = 4;
            this.tbnTranshipmentRemoval.Name = "tbnTranshipmentRemoval";
            // 
            // tbnInterAirportRemoval
            // 
            this.tbnInterAirportRemoval.Caption = "&Inter airport Removal";
            this.tbnInterAirportRemoval.Id = 3;
            this.tbnInterAirportRemoval.Name = "tbnInterAirportRemoval";
            // 
            // tbnRequestRenomination
            // 
            this.tbnRequestRenomination.Caption = "&Request Renomination";
            this.tbnRequestRenomination.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.ccsukRemovalImage;
            this.tbnRequestRenomination.Id = 6;
            this.tbnRequestRenomination.Name = "tbnRequestRenomination";
            // 
            // tbnQueryCcuUk
            // 
            this.tbnQueryCcuUk.Caption = "&Query CCS-UK";
            this.tbnQueryCcuUk.Glyph = ((System.Drawing.Image)(resources.GetObject("tbnQueryCcuUk.Glyph")));
            this.tbnQueryCcuUk.Id = 5;
            this.tbnQueryCcuUk.Name = "tbnQueryCcuUk";
            // 
            // tbnCollectionNotes
            // 
            this.tbnCollectionNotes.Caption = "&Collection Notes";
            this.tbnCollectionNotes.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.collectionNote;
            this.tbnCollectionNotes.Id = 14;
            this.tbnCollectionNotes.Name = "tbnCollectionNotes";
            this.tbnCollectionNotes.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.printer;
            this.btnPrint.Id = 12;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(699, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 341);
            this.barDockControlBottom.Size = new System.Drawing.Size(699, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 310);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(699, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 310);
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Caption = "Removals";
            this.barToolbarsListItem1.Id = 7;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Removals";
            this.barButtonItem1.Id = 8;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "Removals";
            this.barLinkContainerItem1.Id = 9;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barToolbarsListItem2
            // 
            this.barToolbarsListItem2.Caption = "Removals";
            this.barToolbarsListItem2.Id = 10;
            this.barToolbarsListItem2.Name = "barToolbarsListItem2";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Open ...";
            this.barSubItem2.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.link_go;
            this.barSubItem2.Id = 16;
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // cbmConsignmentViewerView
            // 
            this.cbmConsignmentViewerView.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter6.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter7.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter8.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter9.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter10.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter11.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter12.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter13.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter14.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter15.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter16.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter17.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter18.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.FormatString = "G";
            defaultConverter19.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter20.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter21.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "OriginUnLocation.IataPortCode", defaultConverter1));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "OriginUnLocation.Name", defaultConverter2));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDestinationCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "DestinationUnLocation.IataPortCode", defaultConverter3));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDestinationDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "DestinationUnLocation.Name", defaultConverter4));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGwt, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "GrossWeight", defaultConverter5));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCarrierCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirCarrier.Code", defaultConverter6));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCarrierDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirCarrier.Name", defaultConverter7));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "FlightNumber", defaultConverter8));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "FlightDate", defaultConverter9));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgentCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "Agent.Code", defaultConverter10));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAgentDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "Agent.AgentName", defaultConverter11));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNpx, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "PiecesExpected", defaultConverter12));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNpr, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "PiecesRecieved", defaultConverter13));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "GoodsDescription", defaultConverter14));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatus1Date, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "Status1Set", defaultConverter15));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillMaster", defaultConverter16));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillHouse", defaultConverter17));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplit, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillSplitReference", defaultConverter18));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblCustomsStatusTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "CustomsSummaryTime", dateConverter1));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSdcCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "SdcCode.Code", defaultConverter19));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memHandlingCodes, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "CommunityHandlingCodesString", defaultConverter20));
            this.cbmConsignmentViewerView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTSDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "TemporaryStorageEndDate", defaultConverter21));
            // 
            // txtOriginCode
            // 
            this.txtOriginCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOriginCode.EditMask = "";
            this.txtOriginCode.Location = new System.Drawing.Point(113, 41);
            this.txtOriginCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOriginCode.MenuManager = this.barManager;
            this.txtOriginCode.Name = "txtOriginCode";
            this.txtOriginCode.SelectAllOnEnter = true;
            this.txtOriginCode.ShowPlaceHolders = true;
            this.txtOriginCode.Size = new System.Drawing.Size(49, 20);
            this.txtOriginCode.TabIndex = 5;
            this.txtOriginCode.TextBehavior.CueBannerText = null;
            this.txtOriginCode.TextBehavior.SelectAllOnEnter = true;
            this.txtOriginCode.UseMaskAsDisplayFormat = false;
            // 
            // txtOriginDescription
            // 
            this.txtOriginDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtOriginDescription, 3);
            this.txtOriginDescription.EditMask = "";
            this.txtOriginDescription.Location = new System.Drawing.Point(169, 41);
            this.txtOriginDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOriginDescription.MenuManager = this.barManager;
            this.txtOriginDescription.Name = "txtOriginDescription";
            this.txtOriginDescription.SelectAllOnEnter = true;
            this.txtOriginDescription.ShowPlaceHolders = true;
            this.txtOriginDescription.Size = new System.Drawing.Size(226, 20);
            this.txtOriginDescription.TabIndex = 6;
            this.txtOriginDescription.TextBehavior.CueBannerText = null;
            this.txtOriginDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtOriginDescription.UseMaskAsDisplayFormat = false;
            // 
            // txtDestinationCode
            // 
            this.txtDestinationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinationCode.EditMask = "";
            this.txtDestinationCode.Location = new System.Drawing.Point(113, 67);
            this.txtDestinationCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDestinationCode.MenuManager = this.barManager;
            this.txtDestinationCode.Name = "txtDestinationCode";
            this.txtDestinationCode.SelectAllOnEnter = true;
            this.txtDestinationCode.ShowPlaceHolders = true;
            this.txtDestinationCode.Size = new System.Drawing.Size(49, 20);
            this.txtDestinationCode.TabIndex = 8;
            this.txtDestinationCode.TextBehavior.CueBannerText = null;
            this.txtDestinationCode.TextBehavior.SelectAllOnEnter = true;
            this.txtDestinationCode.UseMaskAsDisplayFormat = false;
            // 
            // txtDestinationDescription
            // 
            this.txtDestinationDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtDestinationDescription, 3);
            this.txtDestinationDescription.EditMask = "";
            this.txtDestinationDescription.Location = new System.Drawing.Point(169, 67);
            this.txtDestinationDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDestinationDescription.MenuManager = this.barManager;
            this.txtDestinationDescription.Name = "txtDestinationDescription";
            this.txtDestinationDescription.SelectAllOnEnter = true;
            this.txtDestinationDescription.ShowPlaceHolders = true;
            this.txtDestinationDescription.Size = new System.Drawing.Size(226, 20);
            this.txtDestinationDescription.TabIndex = 9;
            this.txtDestinationDescription.TextBehavior.CueBannerText = null;
            this.txtDestinationDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtDestinationDescription.UseMaskAsDisplayFormat = false;
            // 
            // txtGwt
            // 
            this.txtGwt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGwt.EditMask = "[0-9]{1,7}(\\.[0-9]{1})?";
            this.txtGwt.Location = new System.Drawing.Point(113, 93);
            this.txtGwt.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.MenuManager = this.barManager;
            this.txtGwt.Name = "txtGwt";
            this.txtGwt.Properties.Mask.EditMask = "[0-9]{1,7}(\\.[0-9]{1})?";
            this.txtGwt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Properties.Mask.ShowPlaceHolders = false;
            this.txtGwt.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtGwt, "GrossWeight");
            this.txtGwt.SelectAllOnEnter = true;
            this.txtGwt.ShowPlaceHolders = false;
            this.txtGwt.Size = new System.Drawing.Size(49, 20);
            this.txtGwt.TabIndex = 13;
            this.txtGwt.TextBehavior.CueBannerText = null;
            this.txtGwt.TextBehavior.SelectAllOnEnter = true;
            this.txtGwt.UseMaskAsDisplayFormat = true;
            // 
            // txtCarrierCode
            // 
            this.txtCarrierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCarrierCode.EditMask = "";
            this.txtCarrierCode.Location = new System.Drawing.Point(113, 119);
            this.txtCarrierCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCarrierCode.MenuManager = this.barManager;
            this.txtCarrierCode.Name = "txtCarrierCode";
            this.txtCarrierCode.SelectAllOnEnter = true;
            this.txtCarrierCode.ShowPlaceHolders = true;
            this.txtCarrierCode.Size = new System.Drawing.Size(49, 20);
            this.txtCarrierCode.TabIndex = 20;
            this.txtCarrierCode.TextBehavior.CueBannerText = null;
            this.txtCarrierCode.TextBehavior.SelectAllOnEnter = true;
            this.txtCarrierCode.UseMaskAsDisplayFormat = false;
            // 
            // txtCarrierDescription
            // 
            this.txtCarrierDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtCarrierDescription, 3);
            this.txtCarrierDescription.EditMask = "";
            this.txtCarrierDescription.Location = new System.Drawing.Point(169, 119);
            this.txtCarrierDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCarrierDescription.MenuManager = this.barManager;
            this.txtCarrierDescription.Name = "txtCarrierDescription";
            this.txtCarrierDescription.SelectAllOnEnter = true;
            this.txtCarrierDescription.ShowPlaceHolders = true;
            this.txtCarrierDescription.Size = new System.Drawing.Size(226, 20);
            this.txtCarrierDescription.TabIndex = 21;
            this.txtCarrierDescription.TextBehavior.CueBannerText = null;
            this.txtCarrierDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtCarrierDescription.UseMaskAsDisplayFormat = false;
            // 
            // txtFlightNumber
            // 
            this.txtFlightNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightNumber.EditMask = "";
            this.txtFlightNumber.Location = new System.Drawing.Point(113, 145);
            this.txtFlightNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFlightNumber.MenuManager = this.barManager;
            this.txtFlightNumber.Name = "txtFlightNumber";
            this.txtFlightNumber.SelectAllOnEnter = true;
            this.txtFlightNumber.ShowPlaceHolders = true;
            this.txtFlightNumber.Size = new System.Drawing.Size(49, 20);
            this.txtFlightNumber.TabIndex = 25;
            this.txtFlightNumber.TextBehavior.CueBannerText = null;
            this.txtFlightNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtFlightNumber.UseMaskAsDisplayFormat = false;
            // 
            // txtFlightDate
            // 
            this.txtFlightDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightDate.EditMask = "";
            this.txtFlightDate.Location = new System.Drawing.Point(299, 145);
            this.txtFlightDate.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFlightDate.MenuManager = this.barManager;
            this.txtFlightDate.Name = "txtFlightDate";
            this.txtFlightDate.SelectAllOnEnter = true;
            this.txtFlightDate.ShowPlaceHolders = true;
            this.txtFlightDate.Size = new System.Drawing.Size(96, 20);
            this.txtFlightDate.TabIndex = 27;
            this.txtFlightDate.TextBehavior.CueBannerText = null;
            this.txtFlightDate.TextBehavior.SelectAllOnEnter = true;
            this.txtFlightDate.UseMaskAsDisplayFormat = false;
            // 
            // txtAgentCode
            // 
            this.txtAgentCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgentCode.EditMask = "";
            this.txtAgentCode.Location = new System.Drawing.Point(113, 171);
            this.txtAgentCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAgentCode.MenuManager = this.barManager;
            this.txtAgentCode.Name = "txtAgentCode";
            this.txtAgentCode.SelectAllOnEnter = true;
            this.txtAgentCode.ShowPlaceHolders = true;
            this.txtAgentCode.Size = new System.Drawing.Size(49, 20);
            this.txtAgentCode.TabIndex = 31;
            this.txtAgentCode.TextBehavior.CueBannerText = null;
            this.txtAgentCode.TextBehavior.SelectAllOnEnter = true;
            this.txtAgentCode.UseMaskAsDisplayFormat = false;
            // 
            // txtAgentDescription
            // 
            this.txtAgentDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtAgentDescription, 3);
            this.txtAgentDescription.EditMask = "";
            this.txtAgentDescription.Location = new System.Drawing.Point(169, 171);
            this.txtAgentDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAgentDescription.MenuManager = this.barManager;
            this.txtAgentDescription.Name = "txtAgentDescription";
            this.txtAgentDescription.SelectAllOnEnter = true;
            this.txtAgentDescription.ShowPlaceHolders = true;
            this.txtAgentDescription.Size = new System.Drawing.Size(226, 20);
            this.txtAgentDescription.TabIndex = 32;
            this.txtAgentDescription.TextBehavior.CueBannerText = null;
            this.txtAgentDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtAgentDescription.UseMaskAsDisplayFormat = false;
            // 
            // txtNpx
            // 
            this.txtNpx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNpx.EditMask = "";
            this.txtNpx.Location = new System.Drawing.Point(526, 67);
            this.txtNpx.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNpx.MenuManager = this.barManager;
            this.txtNpx.Name = "txtNpx";
            this.txtNpx.SelectAllOnEnter = true;
            this.txtNpx.ShowPlaceHolders = true;
            this.txtNpx.Size = new System.Drawing.Size(54, 20);
            this.txtNpx.TabIndex = 11;
            this.txtNpx.TextBehavior.CueBannerText = null;
            this.txtNpx.TextBehavior.SelectAllOnEnter = true;
            this.txtNpx.UseMaskAsDisplayFormat = false;
            // 
            // txtNpr
            // 
            this.txtNpr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNpr.EditMask = "";
            this.txtNpr.Location = new System.Drawing.Point(526, 93);
            this.txtNpr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNpr.MenuManager = this.barManager;
            this.txtNpr.Name = "txtNpr";
            this.txtNpr.SelectAllOnEnter = true;
            this.txtNpr.ShowPlaceHolders = true;
            this.txtNpr.Size = new System.Drawing.Size(54, 20);
            this.txtNpr.TabIndex = 18;
            this.txtNpr.TextBehavior.CueBannerText = null;
            this.txtNpr.TextBehavior.SelectAllOnEnter = true;
            this.txtNpr.UseMaskAsDisplayFormat = false;
            // 
            // txtGoodsDescription
            // 
            this.txtGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtGoodsDescription, 2);
            this.txtGoodsDescription.EditMask = "";
            this.txtGoodsDescription.Location = new System.Drawing.Point(526, 119);
            this.txtGoodsDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtGoodsDescription.MenuManager = this.barManager;
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.SelectAllOnEnter = true;
            this.txtGoodsDescription.ShowPlaceHolders = true;
            this.txtGoodsDescription.Size = new System.Drawing.Size(156, 20);
            this.txtGoodsDescription.TabIndex = 23;
            this.txtGoodsDescription.TextBehavior.CueBannerText = null;
            this.txtGoodsDescription.TextBehavior.SelectAllOnEnter = true;
            this.txtGoodsDescription.UseMaskAsDisplayFormat = false;
            // 
            // txtStatus1Date
            // 
            this.txtStatus1Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtStatus1Date, 2);
            this.txtStatus1Date.EditMask = "";
            this.txtStatus1Date.Location = new System.Drawing.Point(526, 171);
            this.txtStatus1Date.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStatus1Date.MenuManager = this.barManager;
            this.txtStatus1Date.Name = "txtStatus1Date";
            this.txtStatus1Date.SelectAllOnEnter = true;
            this.txtStatus1Date.ShowPlaceHolders = true;
            this.txtStatus1Date.Size = new System.Drawing.Size(156, 20);
            this.txtStatus1Date.TabIndex = 34;
            this.txtStatus1Date.TextBehavior.CueBannerText = null;
            this.txtStatus1Date.TextBehavior.SelectAllOnEnter = true;
            this.txtStatus1Date.UseMaskAsDisplayFormat = false;
            // 
            // dblCustomsStatusTime
            // 
            this.dblCustomsStatusTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dblCustomsStatusTime.EditValue = "25/05/2010 15:33:33";
            this.dblCustomsStatusTime.Location = new System.Drawing.Point(0, 22);
            this.dblCustomsStatusTime.Margin = new System.Windows.Forms.Padding(0);
            this.dblCustomsStatusTime.MenuManager = this.barManager;
            this.dblCustomsStatusTime.Name = "dblCustomsStatusTime";
            this.dblCustomsStatusTime.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblCustomsStatusTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.dblCustomsStatusTime.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblCustomsStatusTime.Properties.Appearance.Options.UseBackColor = true;
            this.dblCustomsStatusTime.Properties.Appearance.Options.UseFont = true;
            this.dblCustomsStatusTime.Properties.Appearance.Options.UseForeColor = true;
            this.dblCustomsStatusTime.Properties.Appearance.Options.UseTextOptions = true;
            this.dblCustomsStatusTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblCustomsStatusTime.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.dblCustomsStatusTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCustomsStatusTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCustomsStatusTime.Size = new System.Drawing.Size(110, 15);
            this.dblCustomsStatusTime.TabIndex = 2;
            this.dblCustomsStatusTime.TabStop = false;
            // 
            // txtSdcCode
            // 
            this.txtSdcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSdcCode.EditMask = "";
            this.txtSdcCode.Location = new System.Drawing.Point(299, 93);
            this.txtSdcCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtSdcCode.MenuManager = this.barManager;
            this.txtSdcCode.Name = "txtSdcCode";
            this.txtSdcCode.SelectAllOnEnter = true;
            this.txtSdcCode.ShowPlaceHolders = true;
            this.txtSdcCode.Size = new System.Drawing.Size(96, 20);
            this.txtSdcCode.TabIndex = 16;
            this.txtSdcCode.TextBehavior.CueBannerText = null;
            this.txtSdcCode.TextBehavior.SelectAllOnEnter = true;
            this.txtSdcCode.UseMaskAsDisplayFormat = false;
            // 
            // memHandlingCodes
            // 
            this.memHandlingCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.memHandlingCodes, 5);
            this.memHandlingCodes.Location = new System.Drawing.Point(113, 197);
            this.memHandlingCodes.MenuManager = this.barManager;
            this.memHandlingCodes.Name = "memHandlingCodes";
            this.tlpEditControls.SetRowSpan(this.memHandlingCodes, 2);
            this.memHandlingCodes.Size = new System.Drawing.Size(282, 43);
            this.memHandlingCodes.TabIndex = 9;
            // 
            // txtTSDate
            // 
            this.txtTSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.txtTSDate, 2);
            this.txtTSDate.EditMask = "";
            this.txtTSDate.Location = new System.Drawing.Point(526, 197);
            this.txtTSDate.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTSDate.MenuManager = this.barManager;
            this.txtTSDate.Name = "txtTSDate";
            this.txtTSDate.SelectAllOnEnter = true;
            this.txtTSDate.ShowPlaceHolders = true;
            this.txtTSDate.Size = new System.Drawing.Size(156, 20);
            this.txtTSDate.TabIndex = 36;
            this.txtTSDate.TextBehavior.CueBannerText = null;
            this.txtTSDate.TextBehavior.SelectAllOnEnter = true;
            this.txtTSDate.UseMaskAsDisplayFormat = false;
            // 
            // tlpEditControls
            // 
            this.tlpEditControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.ColumnCount = 10;
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpEditControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEditControls.Controls.Add(this.communityHandlingCodesStringLabel, 0, 8);
            this.tlpEditControls.Controls.Add(this.dblCustomsStatus, 0, 0);
            this.tlpEditControls.Controls.Add(this.dblCustomsStatusTime, 0, 1);
            this.tlpEditControls.Controls.Add(this.dblLocalCreationTime, 7, 0);
            this.tlpEditControls.Controls.Add(this.lblOrigin, 0, 2);
            this.tlpEditControls.Controls.Add(this.lblDestination, 0, 3);
            this.tlpEditControls.Controls.Add(this.lblGwt, 0, 4);
            this.tlpEditControls.Controls.Add(this.lblCarrier, 0, 5);
            this.tlpEditControls.Controls.Add(this.lblFlightNumber, 0, 6);
            this.tlpEditControls.Controls.Add(this.lblNominatedAgent, 0, 7);
            this.tlpEditControls.Controls.Add(this.lblNpx, 7, 3);
            this.tlpEditControls.Controls.Add(this.lblNpr, 7, 4);
            this.tlpEditControls.Controls.Add(this.lblGoodsDescription, 7, 5);
            this.tlpEditControls.Controls.Add(this.lblStatus2, 7, 6);
            this.tlpEditControls.Controls.Add(this.lblStatus1Time, 7, 7);
            this.tlpEditControls.Controls.Add(this.txtOriginCode, 1, 2);
            this.tlpEditControls.Controls.Add(this.txtDestinationCode, 1, 3);
            this.tlpEditControls.Controls.Add(this.txtGwt, 1, 4);
            this.tlpEditControls.Controls.Add(this.txtCarrierCode, 1, 5);
            this.tlpEditControls.Controls.Add(this.txtFlightNumber, 1, 6);
            this.tlpEditControls.Controls.Add(this.txtAgentCode, 1, 7);
            this.tlpEditControls.Controls.Add(this.txtOriginDescription, 3, 2);
            this.tlpEditControls.Controls.Add(this.txtDestinationDescription, 3, 3);
            this.tlpEditControls.Controls.Add(this.txtGwtUom, 3, 4);
            this.tlpEditControls.Controls.Add(this.txtCarrierDescription, 3, 5);
            this.tlpEditControls.Controls.Add(this.txtAgentDescription, 3, 7);
            this.tlpEditControls.Controls.Add(this.txtFlightDate, 5, 6);
            this.tlpEditControls.Controls.Add(this.txtNpx, 8, 3);
            this.tlpEditControls.Controls.Add(this.txtNpr, 8, 4);
            this.tlpEditControls.Controls.Add(this.txtGoodsDescription, 8, 5);
            this.tlpEditControls.Controls.Add(this.txtStatus2, 8, 6);
            this.tlpEditControls.Controls.Add(this.txtStatus1Date, 8, 7);
            this.tlpEditControls.Controls.Add(this.lblSdcCode, 4, 4);
            this.tlpEditControls.Controls.Add(this.lblFlightDate, 4, 6);
            this.tlpEditControls.Controls.Add(this.txtSdcCode, 5, 4);
            this.tlpEditControls.Controls.Add(this.dblCcsukCreationTime, 7, 1);
            this.tlpEditControls.Controls.Add(this.memHandlingCodes, 1, 8);
            this.tlpEditControls.Controls.Add(this.txtTSDate, 8, 8);
            this.tlpEditControls.Controls.Add(this.labelControl1, 7, 8);
            this.tlpEditControls.Location = new System.Drawing.Point(7, 89);
            this.tlpEditControls.Name = "tlpEditControls";
            this.tlpEditControls.RowCount = 10;
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpEditControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEditControls.Size = new System.Drawing.Size(685, 243);
            this.tlpEditControls.TabIndex = 4;
            // 
            // communityHandlingCodesStringLabel
            // 
            this.communityHandlingCodesStringLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.communityHandlingCodesStringLabel.Location = new System.Drawing.Point(22, 197);
            this.communityHandlingCodesStringLabel.Name = "communityHandlingCodesStringLabel";
            this.communityHandlingCodesStringLabel.Size = new System.Drawing.Size(85, 20);
            this.communityHandlingCodesStringLabel.TabIndex = 35;
            this.communityHandlingCodesStringLabel.Text = "Handling Codes:";
            this.communityHandlingCodesStringLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dblCustomsStatus
            // 
            this.dblCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.dblCustomsStatus, 6);
            this.dblCustomsStatus.EditValue = "CC-Customs Cleared";
            this.dblCustomsStatus.Location = new System.Drawing.Point(0, 0);
            this.dblCustomsStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblCustomsStatus.MenuManager = this.barManager;
            this.dblCustomsStatus.Name = "dblCustomsStatus";
            this.dblCustomsStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblCustomsStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblCustomsStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblCustomsStatus.Properties.Appearance.Options.UseFont = true;
            this.dblCustomsStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblCustomsStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblCustomsStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblCustomsStatus.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.dblCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCustomsStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCustomsStatus.Size = new System.Drawing.Size(398, 24);
            this.dblCustomsStatus.TabIndex = 0;
            this.dblCustomsStatus.TabStop = false;
            // 
            // dblLocalCreationTime
            // 
            this.dblLocalCreationTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.dblLocalCreationTime, 3);
            this.dblLocalCreationTime.EditValue = "Local Creation: 25/05/2010 15:33:33";
            this.dblLocalCreationTime.Location = new System.Drawing.Point(403, 7);
            this.dblLocalCreationTime.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocalCreationTime.MenuManager = this.barManager;
            this.dblLocalCreationTime.Name = "dblLocalCreationTime";
            this.dblLocalCreationTime.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblLocalCreationTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.dblLocalCreationTime.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblLocalCreationTime.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocalCreationTime.Properties.Appearance.Options.UseFont = true;
            this.dblLocalCreationTime.Properties.Appearance.Options.UseForeColor = true;
            this.dblLocalCreationTime.Properties.Appearance.Options.UseTextOptions = true;
            this.dblLocalCreationTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblLocalCreationTime.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.dblLocalCreationTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocalCreationTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocalCreationTime.Size = new System.Drawing.Size(282, 15);
            this.dblLocalCreationTime.TabIndex = 1;
            this.dblLocalCreationTime.TabStop = false;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.Location = new System.Drawing.Point(41, 44);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(66, 13);
            this.lblOrigin.TabIndex = 4;
            this.lblOrigin.Text = "Origin (AOO):";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.Location = new System.Drawing.Point(16, 70);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(91, 13);
            this.lblDestination.TabIndex = 7;
            this.lblDestination.Text = "Destination (AOD):";
            // 
            // lblGwt
            // 
            this.lblGwt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGwt.Location = new System.Drawing.Point(5, 96);
            this.lblGwt.Name = "lblGwt";
            this.lblGwt.Size = new System.Drawing.Size(102, 13);
            this.lblGwt.TabIndex = 12;
            this.lblGwt.Text = "Gross Weight (GWT):";
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCarrier.Location = new System.Drawing.Point(70, 122);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(37, 13);
            this.lblCarrier.TabIndex = 19;
            this.lblCarrier.Text = "Carrier:";
            // 
            // lblFlightNumber
            // 
            this.lblFlightNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlightNumber.Location = new System.Drawing.Point(37, 148);
            this.lblFlightNumber.Name = "lblFlightNumber";
            this.lblFlightNumber.Size = new System.Drawing.Size(70, 13);
            this.lblFlightNumber.TabIndex = 24;
            this.lblFlightNumber.Text = "Flight Number:";
            // 
            // lblNominatedAgent
            // 
            this.lblNominatedAgent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNominatedAgent.Location = new System.Drawing.Point(20, 174);
            this.lblNominatedAgent.Name = "lblNominatedAgent";
            this.lblNominatedAgent.Size = new System.Drawing.Size(87, 13);
            this.lblNominatedAgent.TabIndex = 30;
            this.lblNominatedAgent.Text = "Nominated Agent:";
            // 
            // lblNpx
            // 
            this.lblNpx.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNpx.Location = new System.Drawing.Point(408, 70);
            this.lblNpx.Name = "lblNpx";
            this.lblNpx.Size = new System.Drawing.Size(112, 13);
            this.lblNpx.TabIndex = 10;
            this.lblNpx.Text = "Pieces Expected (NPX):";
            // 
            // lblNpr
            // 
            this.lblNpr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNpr.Location = new System.Drawing.Point(408, 96);
            this.lblNpr.Name = "lblNpr";
            this.lblNpr.Size = new System.Drawing.Size(112, 13);
            this.lblNpr.TabIndex = 17;
            this.lblNpr.Text = "Pieces Received (NPR):";
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsDescription.Location = new System.Drawing.Point(430, 122);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(90, 13);
            this.lblGoodsDescription.TabIndex = 22;
            this.lblGoodsDescription.Text = "Goods Description:";
            // 
            // lblStatus2
            // 
            this.lblStatus2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus2.Location = new System.Drawing.Point(480, 148);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(40, 13);
            this.lblStatus2.TabIndex = 28;
            this.lblStatus2.Text = "Status 2";
            // 
            // lblStatus1Time
            // 
            this.lblStatus1Time.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus1Time.Location = new System.Drawing.Point(480, 174);
            this.lblStatus1Time.Name = "lblStatus1Time";
            this.lblStatus1Time.Size = new System.Drawing.Size(40, 13);
            this.lblStatus1Time.TabIndex = 33;
            this.lblStatus1Time.Text = "Status 1";
            // 
            // txtGwtUom
            // 
            this.txtGwtUom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGwtUom.EditMask = "";
            this.txtGwtUom.EditValue = "K";
            this.txtGwtUom.Location = new System.Drawing.Point(169, 93);
            this.txtGwtUom.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtGwtUom.MenuManager = this.barManager;
            this.txtGwtUom.Name = "txtGwtUom";
            this.txtGwtUom.Properties.ReadOnly = true;
            this.txtGwtUom.SelectAllOnEnter = true;
            this.txtGwtUom.ShowPlaceHolders = true;
            this.txtGwtUom.Size = new System.Drawing.Size(24, 20);
            this.txtGwtUom.TabIndex = 14;
            this.txtGwtUom.TextBehavior.CueBannerText = null;
            this.txtGwtUom.TextBehavior.SelectAllOnEnter = true;
            this.txtGwtUom.UseMaskAsDisplayFormat = false;
            // 
            // txtStatus2
            // 
            this.txtStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus2.EditMask = "";
            this.txtStatus2.Location = new System.Drawing.Point(526, 145);
            this.txtStatus2.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStatus2.MenuManager = this.barManager;
            this.txtStatus2.Name = "txtStatus2";
            this.txtStatus2.SelectAllOnEnter = true;
            this.txtStatus2.ShowPlaceHolders = true;
            this.txtStatus2.Size = new System.Drawing.Size(54, 20);
            this.txtStatus2.TabIndex = 29;
            this.txtStatus2.TextBehavior.CueBannerText = null;
            this.txtStatus2.TextBehavior.SelectAllOnEnter = true;
            this.txtStatus2.UseMaskAsDisplayFormat = false;
            // 
            // lblSdcCode
            // 
            this.lblSdcCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSdcCode.Location = new System.Drawing.Point(269, 96);
            this.lblSdcCode.Name = "lblSdcCode";
            this.lblSdcCode.Size = new System.Drawing.Size(24, 13);
            this.lblSdcCode.TabIndex = 15;
            this.lblSdcCode.Text = "SDC:";
            // 
            // lblFlightDate
            // 
            this.lblFlightDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlightDate.Location = new System.Drawing.Point(237, 148);
            this.lblFlightDate.Name = "lblFlightDate";
            this.lblFlightDate.Size = new System.Drawing.Size(56, 13);
            this.lblFlightDate.TabIndex = 26;
            this.lblFlightDate.Text = "Flight Date:";
            // 
            // dblCcsukCreationTime
            // 
            this.dblCcsukCreationTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEditControls.SetColumnSpan(this.dblCcsukCreationTime, 3);
            this.dblCcsukCreationTime.EditValue = "CCS-UK Creation: 25/05/2010 15:33:33";
            this.dblCcsukCreationTime.Location = new System.Drawing.Point(403, 22);
            this.dblCcsukCreationTime.Margin = new System.Windows.Forms.Padding(0);
            this.dblCcsukCreationTime.MenuManager = this.barManager;
            this.dblCcsukCreationTime.Name = "dblCcsukCreationTime";
            this.dblCcsukCreationTime.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblCcsukCreationTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.dblCcsukCreationTime.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblCcsukCreationTime.Properties.Appearance.Options.UseBackColor = true;
            this.dblCcsukCreationTime.Properties.Appearance.Options.UseFont = true;
            this.dblCcsukCreationTime.Properties.Appearance.Options.UseForeColor = true;
            this.dblCcsukCreationTime.Properties.Appearance.Options.UseTextOptions = true;
            this.dblCcsukCreationTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblCcsukCreationTime.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.dblCcsukCreationTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCcsukCreationTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCcsukCreationTime.Size = new System.Drawing.Size(282, 15);
            this.dblCcsukCreationTime.TabIndex = 3;
            this.dblCcsukCreationTime.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(444, 200);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(76, 13);
            this.labelControl1.TabIndex = 37;
            this.labelControl1.Text = "End of TS Date:";
            // 
            // ConsignmentViewerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.tlpEditControls);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ConsignmentViewerView";
            this.Size = new System.Drawing.Size(699, 341);
            this.pnlKeyInformation.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsignmentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsignmentViewerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNpr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus1Date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatusTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSdcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memHandlingCodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTSDate.Properties)).EndInit();
            this.tlpEditControls.ResumeLayout(false);
            this.tlpEditControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomsStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalCreationTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwtUom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCcsukCreationTime.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlKeyInformation;
        private FensaFen.UI.WinForms.ControlBindingManager cbmConsignmentViewerView;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplit;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.TableLayoutPanel tlpEditControls;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShed;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar tlbMainToolbar;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private DevExpress.XtraBars.BarButtonItem tbnInterAirportRemoval;
        private DevExpress.XtraBars.BarButtonItem tbnTranshipmentRemoval;
        private DevExpress.XtraBars.BarButtonItem tbnQueryCcuUk;
        private DevExpress.XtraBars.BarButtonItem tbnRequestRenomination;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblGwt;
        private DevExpress.XtraEditors.LabelControl lblCarrier;
        private DevExpress.XtraEditors.LabelControl lblFlightNumber;
        private DevExpress.XtraEditors.LabelControl lblNominatedAgent;
        private DevExpress.XtraEditors.LabelControl lblNpx;
        private DevExpress.XtraEditors.LabelControl lblNpr;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblStatus2;
        private DevExpress.XtraEditors.LabelControl lblStatus1Time;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOriginCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDestinationCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGwt;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCarrierCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFlightNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAgentCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOriginDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDestinationDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCarrierDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAgentDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFlightDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGwtUom;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNpx;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNpr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatus2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatus1Date;
        private DevExpress.XtraEditors.LabelControl lblSdcCode;
        private DevExpress.XtraEditors.LabelControl lblFlightDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSdcCode;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocalCreationTime;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCcsukCreationTime;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCustomsStatusTime;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblCustomsStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblConsignmentType;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem2;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnOpenJob;
        private DevExpress.XtraBars.BarButtonItem tbnCollectionNotes;
        private System.Windows.Forms.Label communityHandlingCodesStringLabel;
        private DevExpress.XtraEditors.MemoEdit memHandlingCodes;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTSDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
    }
}
