namespace CYRETIX.Sequoia.Client.Export.ConsolidationEditor
{
    partial class OceanExportConsolidationEditorView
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
            FensaFen.UI.DefaultConverter dblConsolidationReference_Converter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.ListConverter lueConsignmentCategory_Converter = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ConsolidationCategory), FensaFen.UI.Editability.Normal);
            FensaFen.UI.DateConverter dteFlightDate_Converter = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Normal);
            FensaFen.UI.NumericRangeConverter txtMaxGrossWeight_Converter = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.Normal);
            FensaFen.UI.DateConverter dteCloseOut_Converter = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Normal);
            FensaFen.UI.DefaultConverter dblConsolidationStatus_Converter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dblConsolidationStatusDate_Converter = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter txtCloseMucrDateTime_Converter = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpConsolidationDetail = new System.Windows.Forms.TableLayoutPanel();
            this.txtVessel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.ibgWeightUsed = new CYRETIX.Sequoia.Controls.WinForms.Gauges.IncrementalBarGauge();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblInternalReference = new DevExpress.XtraEditors.LabelControl();
            this.lblMawb = new DevExpress.XtraEditors.LabelControl();
            this.lblHawb = new DevExpress.XtraEditors.LabelControl();
            this.lblCarrier = new DevExpress.XtraEditors.LabelControl();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblMaxGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.dblConsolidationStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblConsolidationStatusDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lueConsignmentCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.txtInternalReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtMawb = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHawb = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtMaxGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcCarrier = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.aceConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.aceConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.lblFlight = new DevExpress.XtraEditors.LabelControl();
            this.txtFlightNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.dteFlightDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseOutDate = new DevExpress.XtraEditors.LabelControl();
            this.dteCloseOut = new DevExpress.XtraEditors.DateEdit();
            this.lblMucr = new DevExpress.XtraEditors.LabelControl();
            this.txtMucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMucrCloseDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCloseMucrDateTime = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlConsolidationHeader = new System.Windows.Forms.Panel();
            this.tlpConsolHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblConsolidationReference = new DevExpress.XtraEditors.LabelControl();
            this.dblConsolidationReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblConsolidationType = new DevExpress.XtraEditors.LabelControl();
            this.cbmConsolidation = new FensaFen.UI.WinForms.ControlBindingManager();
            this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.nbcConsolidationPages = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.xtcTasks = new DevExpress.XtraTab.XtraTabControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.tlpConsolidationDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueConsignmentCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternalReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMawb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHawb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCloseOut.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCloseOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).BeginInit();
            this.pnlConsolidationHeader.SuspendLayout();
            this.tlpConsolHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsolidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcConsolidationPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpConsolidationDetail
            // 
            this.tlpConsolidationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.ColumnCount = 7;
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpConsolidationDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tlpConsolidationDetail.Controls.Add(this.txtVessel, 1, 5);
            this.tlpConsolidationDetail.Controls.Add(this.ibgWeightUsed, 6, 4);
            this.tlpConsolidationDetail.Controls.Add(this.lblCategory, 0, 0);
            this.tlpConsolidationDetail.Controls.Add(this.lblInternalReference, 0, 1);
            this.tlpConsolidationDetail.Controls.Add(this.lblMawb, 0, 2);
            this.tlpConsolidationDetail.Controls.Add(this.lblHawb, 0, 3);
            this.tlpConsolidationDetail.Controls.Add(this.lblCarrier, 0, 4);
            this.tlpConsolidationDetail.Controls.Add(this.lblNotes, 0, 9);
            this.tlpConsolidationDetail.Controls.Add(this.lblOrigin, 4, 2);
            this.tlpConsolidationDetail.Controls.Add(this.lblDestination, 4, 3);
            this.tlpConsolidationDetail.Controls.Add(this.lblMaxGrossWeight, 4, 4);
            this.tlpConsolidationDetail.Controls.Add(this.dblConsolidationStatus, 4, 0);
            this.tlpConsolidationDetail.Controls.Add(this.dblConsolidationStatusDate, 5, 1);
            this.tlpConsolidationDetail.Controls.Add(this.lueConsignmentCategory, 1, 0);
            this.tlpConsolidationDetail.Controls.Add(this.txtInternalReference, 1, 1);
            this.tlpConsolidationDetail.Controls.Add(this.txtMawb, 1, 2);
            this.tlpConsolidationDetail.Controls.Add(this.txtHawb, 1, 3);
            this.tlpConsolidationDetail.Controls.Add(this.txtMaxGrossWeight, 5, 4);
            this.tlpConsolidationDetail.Controls.Add(this.elcOrigin, 5, 2);
            this.tlpConsolidationDetail.Controls.Add(this.elcDestination, 5, 3);
            this.tlpConsolidationDetail.Controls.Add(this.elcCarrier, 1, 4);
            this.tlpConsolidationDetail.Controls.Add(this.txtNotes, 1, 9);
            this.tlpConsolidationDetail.Controls.Add(this.aceConsignee, 1, 8);
            this.tlpConsolidationDetail.Controls.Add(this.aceConsignor, 1, 7);
            this.tlpConsolidationDetail.Controls.Add(this.lblFlight, 0, 6);
            this.tlpConsolidationDetail.Controls.Add(this.txtFlightNumber, 1, 6);
            this.tlpConsolidationDetail.Controls.Add(this.lblDate, 2, 6);
            this.tlpConsolidationDetail.Controls.Add(this.dteFlightDate, 3, 6);
            this.tlpConsolidationDetail.Controls.Add(this.labelControl1, 0, 5);
            this.tlpConsolidationDetail.Controls.Add(this.lblCloseOutDate, 4, 5);
            this.tlpConsolidationDetail.Controls.Add(this.dteCloseOut, 5, 5);
            this.tlpConsolidationDetail.Controls.Add(this.lblMucr, 4, 6);
            this.tlpConsolidationDetail.Controls.Add(this.txtMucr, 5, 6);
            this.tlpConsolidationDetail.Controls.Add(this.lblMucrCloseDate, 4, 7);
            this.tlpConsolidationDetail.Controls.Add(this.txtCloseMucrDateTime, 5, 7);
            this.tlpConsolidationDetail.Controls.Add(this.lblConsignor, 0, 7);
            this.tlpConsolidationDetail.Controls.Add(this.lblConsignee, 0, 8);
            this.tlpConsolidationDetail.Location = new System.Drawing.Point(113, 55);
            this.tlpConsolidationDetail.Name = "tlpConsolidationDetail";
            this.tlpConsolidationDetail.RowCount = 11;
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConsolidationDetail.Size = new System.Drawing.Size(762, 297);
            this.tlpConsolidationDetail.TabIndex = 0;
            // 
            // txtVessel
            // 
            this.txtVessel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtVessel, 3);
            this.txtVessel.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVessel.Location = new System.Drawing.Point(103, 138);
            this.txtVessel.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVessel.Name = "txtVessel";
            this.txtVessel.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVessel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVessel.Properties.Mask.ShowPlaceHolders = false;
            this.txtVessel.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtVessel, "EdiFactB35Text");
            this.txtVessel.SelectAllOnEnter = false;
            this.txtVessel.ShowPlaceHolders = false;
            this.txtVessel.Size = new System.Drawing.Size(261, 20);
            this.txtVessel.TabIndex = 13;
            this.txtVessel.TextBehavior.CueBannerText = null;
            this.txtVessel.UseMaskAsDisplayFormat = true;
            // 
            // ibgWeightUsed
            // 
            this.ibgWeightUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ibgWeightUsed.Location = new System.Drawing.Point(603, 111);
            this.ibgWeightUsed.Name = "ibgWeightUsed";
            this.ibgWeightUsed.Size = new System.Drawing.Size(156, 20);
            this.ibgWeightUsed.TabIndex = 28;
            this.ibgWeightUsed.TabStop = false;
            this.ibgWeightUsed.Value = 0F;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCategory.Location = new System.Drawing.Point(3, 7);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(94, 13);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Category:";
            // 
            // lblInternalReference
            // 
            this.lblInternalReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInternalReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInternalReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInternalReference.Location = new System.Drawing.Point(3, 34);
            this.lblInternalReference.Name = "lblInternalReference";
            this.lblInternalReference.Size = new System.Drawing.Size(94, 13);
            this.lblInternalReference.TabIndex = 3;
            this.lblInternalReference.Text = "Internal Ref:";
            // 
            // lblMawb
            // 
            this.lblMawb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMawb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMawb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMawb.Location = new System.Drawing.Point(3, 61);
            this.lblMawb.Name = "lblMawb";
            this.lblMawb.Size = new System.Drawing.Size(94, 13);
            this.lblMawb.TabIndex = 6;
            this.lblMawb.Text = "Master B/L:";
            // 
            // lblHawb
            // 
            this.lblHawb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHawb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHawb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHawb.Location = new System.Drawing.Point(3, 88);
            this.lblHawb.Name = "lblHawb";
            this.lblHawb.Size = new System.Drawing.Size(94, 13);
            this.lblHawb.TabIndex = 8;
            this.lblHawb.Text = "House B/L:";
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCarrier.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCarrier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCarrier.Location = new System.Drawing.Point(3, 115);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(94, 13);
            this.lblCarrier.TabIndex = 10;
            this.lblCarrier.Text = "Carrier:";
            // 
            // lblNotes
            // 
            this.lblNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNotes.Location = new System.Drawing.Point(3, 250);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(94, 13);
            this.lblNotes.TabIndex = 35;
            this.lblNotes.Text = "Notes:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOrigin.Location = new System.Drawing.Point(370, 61);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(157, 13);
            this.lblOrigin.TabIndex = 22;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDestination.Location = new System.Drawing.Point(370, 88);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(157, 13);
            this.lblDestination.TabIndex = 24;
            this.lblDestination.Text = "Destination:";
            // 
            // lblMaxGrossWeight
            // 
            this.lblMaxGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaxGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMaxGrossWeight.Location = new System.Drawing.Point(370, 115);
            this.lblMaxGrossWeight.Name = "lblMaxGrossWeight";
            this.lblMaxGrossWeight.Size = new System.Drawing.Size(157, 13);
            this.lblMaxGrossWeight.TabIndex = 26;
            this.lblMaxGrossWeight.Text = "Maximum Gross weight allowed:";
            // 
            // dblConsolidationStatus
            // 
            this.dblConsolidationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.dblConsolidationStatus, 3);
            this.dblConsolidationStatus.EditValue = "Consolidation Created";
            this.dblConsolidationStatus.Location = new System.Drawing.Point(367, 3);
            this.dblConsolidationStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolidationStatus.Name = "dblConsolidationStatus";
            this.dblConsolidationStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblConsolidationStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblConsolidationStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblConsolidationStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsolidationStatus.Properties.Appearance.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsolidationStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblConsolidationStatus.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblConsolidationStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblConsolidationStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblConsolidationStatus.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblConsolidationStatus.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblConsolidationStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblConsolidationStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolidationStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblConsolidationStatus.Size = new System.Drawing.Size(395, 24);
            this.dblConsolidationStatus.TabIndex = 2;
            this.dblConsolidationStatus.TabStop = false;
            // 
            // dblConsolidationStatusDate
            // 
            this.dblConsolidationStatusDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.dblConsolidationStatusDate, 2);
            this.dblConsolidationStatusDate.EditValue = "28/08/2009 12:12:35";
            this.dblConsolidationStatusDate.Location = new System.Drawing.Point(530, 27);
            this.dblConsolidationStatusDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolidationStatusDate.Name = "dblConsolidationStatusDate";
            this.dblConsolidationStatusDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblConsolidationStatusDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.dblConsolidationStatusDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblConsolidationStatusDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblConsolidationStatusDate.Properties.Appearance.Options.UseFont = true;
            this.dblConsolidationStatusDate.Properties.Appearance.Options.UseForeColor = true;
            this.dblConsolidationStatusDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblConsolidationStatusDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblConsolidationStatusDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolidationStatusDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblConsolidationStatusDate.Size = new System.Drawing.Size(232, 16);
            this.dblConsolidationStatusDate.TabIndex = 5;
            this.dblConsolidationStatusDate.TabStop = false;
            // 
            // lueConsignmentCategory
            // 
            this.lueConsignmentCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.lueConsignmentCategory, 3);
            this.lueConsignmentCategory.Location = new System.Drawing.Point(103, 3);
            this.lueConsignmentCategory.Name = "lueConsignmentCategory";
            this.lueConsignmentCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueConsignmentCategory.Properties.ShowFooter = false;
            this.lueConsignmentCategory.Size = new System.Drawing.Size(261, 20);
            this.lueConsignmentCategory.TabIndex = 1;
            // 
            // txtInternalReference
            // 
            this.txtInternalReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtInternalReference, 3);
            this.txtInternalReference.EditMask = "[A-Z0-9]{1,20}";
            this.txtInternalReference.Location = new System.Drawing.Point(103, 30);
            this.txtInternalReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInternalReference.Name = "txtInternalReference";
            this.txtInternalReference.Properties.Mask.EditMask = "[A-Z0-9]{1,20}";
            this.txtInternalReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;            
            this.txtInternalReference.Properties.Mask.ShowPlaceHolders = false;            
            this.txtInternalReference.Properties.Mask.UseMaskAsDisplayFormat = true;            
            this.regExMask.SetRegExMask(this.txtInternalReference, "ConsolidationInternalReference");
            this.txtInternalReference.SelectAllOnEnter = false;
            this.txtInternalReference.ShowPlaceHolders = false;
            this.txtInternalReference.Size = new System.Drawing.Size(261, 20);
            this.txtInternalReference.TabIndex = 4;
            this.txtInternalReference.TextBehavior.CueBannerText = null;
            this.txtInternalReference.UseMaskAsDisplayFormat = true;
            // 
            // txtMawb
            // 
            this.txtMawb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtMawb, 3);
            this.txtMawb.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMawb.Location = new System.Drawing.Point(103, 57);
            this.txtMawb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMawb.Name = "txtMawb";
            this.txtMawb.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMawb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;            
            this.txtMawb.Properties.Mask.ShowPlaceHolders = false;            
            this.txtMawb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtMawb, "BillOfLading");
            this.txtMawb.SelectAllOnEnter = false;
            this.txtMawb.ShowPlaceHolders = false;
            this.txtMawb.Size = new System.Drawing.Size(261, 20);
            this.txtMawb.TabIndex = 7;
            this.txtMawb.TextBehavior.CueBannerText = null;
            this.txtMawb.UseMaskAsDisplayFormat = true;
            // 
            // txtHawb
            // 
            this.txtHawb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtHawb, 3);
            this.txtHawb.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHawb.Location = new System.Drawing.Point(103, 84);
            this.txtHawb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHawb.Name = "txtHawb";
            this.txtHawb.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHawb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;            
            this.txtHawb.Properties.Mask.ShowPlaceHolders = false;            
            this.txtHawb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtHawb, "BillOfLading");
            this.txtHawb.SelectAllOnEnter = false;
            this.txtHawb.ShowPlaceHolders = false;
            this.txtHawb.Size = new System.Drawing.Size(261, 20);
            this.txtHawb.TabIndex = 9;
            this.txtHawb.TextBehavior.CueBannerText = null;
            this.txtHawb.UseMaskAsDisplayFormat = true;
            // 
            // txtMaxGrossWeight
            // 
            this.txtMaxGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxGrossWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtMaxGrossWeight.Location = new System.Drawing.Point(533, 111);
            this.txtMaxGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaxGrossWeight.Name = "txtMaxGrossWeight";
            this.txtMaxGrossWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtMaxGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;            
            this.txtMaxGrossWeight.Properties.Mask.ShowPlaceHolders = false;            
            this.txtMaxGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;            
            this.regExMask.SetRegExMask(this.txtMaxGrossWeight, "GrossMass");
            this.txtMaxGrossWeight.SelectAllOnEnter = false;
            this.txtMaxGrossWeight.ShowPlaceHolders = false;
            this.txtMaxGrossWeight.Size = new System.Drawing.Size(64, 20);
            this.txtMaxGrossWeight.TabIndex = 27;
            this.txtMaxGrossWeight.TextBehavior.CueBannerText = null;
            this.txtMaxGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // elcOrigin
            // 
            this.elcOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.tlpConsolidationDetail.SetColumnSpan(this.elcOrigin, 2);
            this.elcOrigin.CustomErrorText = "The port code you have entered has not been recognised.";	
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(533, 57);
            this.elcOrigin.LookupDescriptor = "Ocean Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 5;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(226, 20);
            this.elcOrigin.TabIndex = 23;            
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpConsolidationDetail.SetColumnSpan(this.elcDestination, 2);
            this.elcDestination.CustomErrorText = "The port code you have entered has not been recognised.";	
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(533, 84);
            this.elcDestination.LookupDescriptor = "Ocean Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 5;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(226, 20);
            this.elcDestination.TabIndex = 25;            
            // 
            // elcCarrier
            // 
            this.elcCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.tlpConsolidationDetail.SetColumnSpan(this.elcCarrier, 3);
            this.elcCarrier.CustomErrorText = "The Carrier Code you have entered is not recognised.";	
            this.elcCarrier.DataSource = null;
            this.elcCarrier.Location = new System.Drawing.Point(103, 111);
            this.elcCarrier.LookupDescriptor = "Ocean Carrier";
            this.elcCarrier.LookupQuery = null;
            this.elcCarrier.MaxLength = 3;
            this.elcCarrier.Name = "elcCarrier";
            this.elcCarrier.ReadOnly = false;
            this.elcCarrier.Size = new System.Drawing.Size(261, 20);
            this.elcCarrier.TabIndex = 11;            
            // 
            // txtNotes
            // 
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtNotes, 6);
            this.txtNotes.Location = new System.Drawing.Point(103, 246);
            this.txtNotes.Name = "txtNotes";
            this.tlpConsolidationDetail.SetRowSpan(this.txtNotes, 2);
            this.txtNotes.Size = new System.Drawing.Size(656, 48);
            this.txtNotes.TabIndex = 36;
            // 
            // aceConsignee
            // 
            this.aceConsignee.AddToCrmVisible = false;
            this.aceConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.aceConsignee, 3);
            this.aceConsignee.Location = new System.Drawing.Point(103, 219);
            this.aceConsignee.Name = "aceConsignee";
            this.aceConsignee.ReadOnly = false;
            this.aceConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignee.Size = new System.Drawing.Size(261, 21);
            this.aceConsignee.TabIndex = 21;
            // 
            // aceConsignor
            // 
            this.aceConsignor.AddToCrmVisible = false;
            this.aceConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.aceConsignor, 3);
            this.aceConsignor.Location = new System.Drawing.Point(103, 192);
            this.aceConsignor.Name = "aceConsignor";
            this.aceConsignor.ReadOnly = false;
            this.aceConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignor.Size = new System.Drawing.Size(261, 21);
            this.aceConsignor.TabIndex = 19;
            // 
            // lblFlight
            // 
            this.lblFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFlight.Location = new System.Drawing.Point(3, 169);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Size = new System.Drawing.Size(94, 13);
            this.lblFlight.TabIndex = 14;
            this.lblFlight.Text = "Voyage:";
            // 
            // txtFlightNumber
            // 
            this.txtFlightNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlightNumber.EditMask = "[A-Za-z0-9]{1,6}";
            this.txtFlightNumber.Location = new System.Drawing.Point(103, 165);
            this.txtFlightNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFlightNumber.Name = "txtFlightNumber";
            this.txtFlightNumber.Properties.Mask.EditMask = "[A-Za-z0-9]{1,6}";
            this.txtFlightNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;            
            this.txtFlightNumber.Properties.Mask.ShowPlaceHolders = false;            
            this.txtFlightNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtFlightNumber, "Alphanumeric1to6");
            this.txtFlightNumber.SelectAllOnEnter = false;
            this.txtFlightNumber.ShowPlaceHolders = false;
            this.txtFlightNumber.Size = new System.Drawing.Size(94, 20);
            this.txtFlightNumber.TabIndex = 15;
            this.txtFlightNumber.TextBehavior.CueBannerText = null;
            this.txtFlightNumber.UseMaskAsDisplayFormat = true;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDate.Location = new System.Drawing.Point(203, 169);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(64, 13);
            this.lblDate.TabIndex = 16;
            this.lblDate.Text = "Date:";
            // 
            // dteFlightDate
            // 
            this.dteFlightDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteFlightDate.EditValue = null;
            this.dteFlightDate.Location = new System.Drawing.Point(273, 165);
            this.dteFlightDate.Name = "dteFlightDate";
            this.dteFlightDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFlightDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteFlightDate.Size = new System.Drawing.Size(91, 20);
            this.dteFlightDate.TabIndex = 17;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(63, 142);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(34, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Vessel:";
            // 
            // lblCloseOutDate
            // 
            this.lblCloseOutDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCloseOutDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCloseOutDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCloseOutDate.Location = new System.Drawing.Point(370, 142);
            this.lblCloseOutDate.Name = "lblCloseOutDate";
            this.lblCloseOutDate.Size = new System.Drawing.Size(157, 13);
            this.lblCloseOutDate.TabIndex = 29;
            this.lblCloseOutDate.Text = "Close-out Date/Time";
            // 
            // dteCloseOut
            // 
            this.dteCloseOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.dteCloseOut, 2);
            this.dteCloseOut.EditValue = null;
            this.dteCloseOut.Location = new System.Drawing.Point(533, 138);
            this.dteCloseOut.Name = "dteCloseOut";
            this.dteCloseOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});            this.dteCloseOut.Properties.Mask.EditMask = "G";
            this.dteCloseOut.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});            this.dteCloseOut.Size = new System.Drawing.Size(226, 20);
            this.dteCloseOut.TabIndex = 30;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMucr.Location = new System.Drawing.Point(370, 169);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(157, 13);
            this.lblMucr.TabIndex = 31;
            this.lblMucr.Text = "MUCR:";
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtMucr, 2);
            this.txtMucr.EditMask = "";
            this.txtMucr.Location = new System.Drawing.Point(533, 165);
            this.txtMucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMucr.Name = "txtMucr";
            this.txtMucr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMucr.SelectAllOnEnter = false;
            this.txtMucr.ShowPlaceHolders = true;
            this.txtMucr.Size = new System.Drawing.Size(226, 20);
            this.txtMucr.TabIndex = 32;
            this.txtMucr.TextBehavior.CueBannerText = null;
            this.txtMucr.UseMaskAsDisplayFormat = false;
            // 
            // lblMucrCloseDate
            // 
            this.lblMucrCloseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucrCloseDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucrCloseDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMucrCloseDate.Location = new System.Drawing.Point(370, 196);
            this.lblMucrCloseDate.Name = "lblMucrCloseDate";
            this.lblMucrCloseDate.Size = new System.Drawing.Size(157, 13);
            this.lblMucrCloseDate.TabIndex = 33;
            this.lblMucrCloseDate.Text = "MUCR Close Date/Time:";
            // 
            // txtCloseMucrDateTime
            // 
            this.txtCloseMucrDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsolidationDetail.SetColumnSpan(this.txtCloseMucrDateTime, 2);
            this.txtCloseMucrDateTime.EditMask = "";
            this.txtCloseMucrDateTime.Location = new System.Drawing.Point(533, 192);
            this.txtCloseMucrDateTime.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCloseMucrDateTime.Name = "txtCloseMucrDateTime";
            this.txtCloseMucrDateTime.SelectAllOnEnter = false;
            this.txtCloseMucrDateTime.ShowPlaceHolders = true;
            this.txtCloseMucrDateTime.Size = new System.Drawing.Size(226, 20);
            this.txtCloseMucrDateTime.TabIndex = 34;
            this.txtCloseMucrDateTime.TextBehavior.CueBannerText = null;
            this.txtCloseMucrDateTime.UseMaskAsDisplayFormat = false;
            // 
            // pnlConsolidationHeader
            // 
            this.pnlConsolidationHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConsolidationHeader.BackColor = System.Drawing.Color.White;
            this.pnlConsolidationHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConsolidationHeader.Controls.Add(this.tlpConsolHeader);
            this.pnlConsolidationHeader.Location = new System.Drawing.Point(113, 11);
            this.pnlConsolidationHeader.Name = "pnlConsolidationHeader";
            this.pnlConsolidationHeader.Size = new System.Drawing.Size(762, 38);
            this.pnlConsolidationHeader.TabIndex = 1;
            // 
            // tlpConsolHeader
            // 
            this.tlpConsolHeader.ColumnCount = 6;
            this.tlpConsolHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpConsolHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpConsolHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpConsolHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConsolHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpConsolHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpConsolHeader.Controls.Add(this.lblConsolidationReference, 1, 0);
            this.tlpConsolHeader.Controls.Add(this.dblConsolidationReference, 3, 0);
            this.tlpConsolHeader.Controls.Add(this.lblConsolidationType, 4, 0);
            this.tlpConsolHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpConsolHeader.Location = new System.Drawing.Point(0, 0);
            this.tlpConsolHeader.Name = "tlpConsolHeader";
            this.tlpConsolHeader.RowCount = 1;
            this.tlpConsolHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConsolHeader.Size = new System.Drawing.Size(760, 36);
            this.tlpConsolHeader.TabIndex = 0;
            // 
            // lblConsolidationReference
            // 
            this.lblConsolidationReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolidationReference.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblConsolidationReference.Location = new System.Drawing.Point(19, 11);
            this.lblConsolidationReference.Name = "lblConsolidationReference";
            this.lblConsolidationReference.Size = new System.Drawing.Size(88, 13);
            this.lblConsolidationReference.TabIndex = 0;
            this.lblConsolidationReference.Text = "Consolidation Ref:";
            // 
            // dblConsolidationReference
            // 
            this.dblConsolidationReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblConsolidationReference.EditValue = "C10/345678";
            this.dblConsolidationReference.Location = new System.Drawing.Point(115, 6);
            this.dblConsolidationReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblConsolidationReference.Name = "dblConsolidationReference";
            this.dblConsolidationReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblConsolidationReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblConsolidationReference.Properties.Appearance.Options.UseBackColor = true;            
            this.dblConsolidationReference.Properties.Appearance.Options.UseFont = true;
            this.dblConsolidationReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblConsolidationReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblConsolidationReference.Size = new System.Drawing.Size(485, 24);
            this.dblConsolidationReference.TabIndex = 1;
            this.dblConsolidationReference.TabStop = false;
            // 
            // lblConsolidationType
            // 
            this.lblConsolidationType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolidationType.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblConsolidationType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsolidationType.Location = new System.Drawing.Point(603, 3);
            this.lblConsolidationType.Name = "lblConsolidationType";
            this.lblConsolidationType.Size = new System.Drawing.Size(147, 29);
            this.lblConsolidationType.TabIndex = 2;
            this.lblConsolidationType.Text = "Ocean Export";
            // 
            // cbmConsolidation
            // 
            this.cbmConsolidation.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation);
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblConsolidationReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationReference", dblConsolidationReference_Converter));
            dblConsolidationReference_Converter.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueConsignmentCategory, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationCategory", lueConsignmentCategory_Converter));
            lueConsignmentCategory_Converter.ListSource = null;
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMawb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "MasterDocument"));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHawb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "HouseDocument"));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFlightNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "TransportIdentity"));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteFlightDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "DepartureDate", dteFlightDate_Converter));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaxGrossWeight, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "MaximumGrossWeight", txtMaxGrossWeight_Converter));
            txtMaxGrossWeight_Converter.FormatString = "F3";
            txtMaxGrossWeight_Converter.MaxValue = ((object)(new decimal(new int[] {
            276447231,
            23283,
            0,
            196608})));
            txtMaxGrossWeight_Converter.MinValue = ((object)(new decimal(new int[] {
            1,
            0,
            0,
            0})));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteCloseOut, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "CloseOutDateTime", dteCloseOut_Converter));
            dteCloseOut_Converter.FormatString = "G";
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "MasterUcr"));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNotes, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "Notes"));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblConsolidationStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationState.Description", dblConsolidationStatus_Converter));
            dblConsolidationStatus_Converter.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblConsolidationStatusDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "ConsolidationStateDateTime", dblConsolidationStatusDate_Converter));
            dblConsolidationStatusDate_Converter.Editability = FensaFen.UI.Editability.ReadOnly;
            dblConsolidationStatusDate_Converter.FormatString = "G";
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInternalReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "InternalReference"));
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCloseMucrDateTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "MasterUcrCloseDateTime", txtCloseMucrDateTime_Converter));
            txtCloseMucrDateTime_Converter.Editability = FensaFen.UI.Editability.ReadOnly;
            txtCloseMucrDateTime_Converter.FormatString = "g";
            this.cbmConsolidation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVessel, typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation), "Vessel"));
            // 
            // nbcConsolidationPages
            // 
            this.nbcConsolidationPages.ActiveGroup = this.navBarGroup1;
            this.nbcConsolidationPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nbcConsolidationPages.ContentButtonHint = null;
            this.nbcConsolidationPages.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.nbcConsolidationPages.Location = new System.Drawing.Point(5, 11);
            this.nbcConsolidationPages.Name = "nbcConsolidationPages";
            this.nbcConsolidationPages.OptionsNavPane.ExpandedWidth = 105;
            this.nbcConsolidationPages.OptionsNavPane.ShowExpandButton = false;
            this.nbcConsolidationPages.OptionsNavPane.ShowOverflowButton = false;
            this.nbcConsolidationPages.OptionsNavPane.ShowOverflowPanel = false;
            this.nbcConsolidationPages.OptionsNavPane.ShowSplitter = false;
            this.nbcConsolidationPages.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.nbcConsolidationPages.Size = new System.Drawing.Size(105, 559);
            this.nbcConsolidationPages.StoreDefaultPaintStyleName = true;
            this.nbcConsolidationPages.TabIndex = 4;
            this.nbcConsolidationPages.Text = "navBarControl1";
            this.nbcConsolidationPages.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(OnSelectedLinkChanged);
            this.nbcConsolidationPages.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnLinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.Options.UseTextOptions = true;
            this.navBarGroup1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.navBarGroup1.Caption = "TASKS";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 500;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsList;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // xtcTasks
            // 
            this.xtcTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtcTasks.Location = new System.Drawing.Point(113, 358);
            this.xtcTasks.Name = "xtcTasks";
            this.xtcTasks.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtcTasks.Size = new System.Drawing.Size(762, 211);
            this.xtcTasks.TabIndex = 5;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(45, 196);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 37;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(43, 223);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 38;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);            
            // 
            // OceanExportConsolidationEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtcTasks);
            this.Controls.Add(this.nbcConsolidationPages);
            this.Controls.Add(this.pnlConsolidationHeader);
            this.Controls.Add(this.tlpConsolidationDetail);
            this.Name = "OceanExportConsolidationEditorView";
            this.Size = new System.Drawing.Size(887, 581);
            this.tlpConsolidationDetail.ResumeLayout(false);
            this.tlpConsolidationDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueConsignmentCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternalReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMawb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHawb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFlightDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCloseOut.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCloseOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).EndInit();
            this.pnlConsolidationHeader.ResumeLayout(false);
            this.tlpConsolHeader.ResumeLayout(false);
            this.tlpConsolHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblConsolidationReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmConsolidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcConsolidationPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTasks)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion        

        private System.Windows.Forms.TableLayoutPanel tlpConsolidationDetail;
        private System.Windows.Forms.Panel pnlConsolidationHeader;
        private System.Windows.Forms.TableLayoutPanel tlpConsolHeader;
        private DevExpress.XtraEditors.LabelControl lblConsolidationReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblConsolidationReference;
        private DevExpress.XtraEditors.LabelControl lblConsolidationType;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblInternalReference;
        private DevExpress.XtraEditors.LabelControl lblMawb;
        private DevExpress.XtraEditors.LabelControl lblHawb;
        private DevExpress.XtraEditors.LabelControl lblCarrier;
        private DevExpress.XtraEditors.LabelControl lblFlight;
        private DevExpress.XtraEditors.LabelControl lblNotes;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblMaxGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.LabelControl lblCloseOutDate;
        private DevExpress.XtraEditors.LabelControl lblMucr;
        private DevExpress.XtraEditors.LabelControl lblMucrCloseDate;
        private FensaFen.UI.WinForms.ControlBindingManager cbmConsolidation;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblConsolidationStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblConsolidationStatusDate;
        private DevExpress.XtraEditors.LookUpEdit lueConsignmentCategory;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInternalReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMawb;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHawb;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFlightNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaxGrossWeight;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMucr;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private CYRETIX.Sequoia.Controls.WinForms.Gauges.IncrementalBarGauge ibgWeightUsed;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestination;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCarrier;
        private DevExpress.XtraEditors.DateEdit dteCloseOut;
        private DevExpress.XtraEditors.DateEdit dteFlightDate;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignor;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVessel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCloseMucrDateTime;
        private DevExpress.XtraNavBar.NavBarControl nbcConsolidationPages;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraTab.XtraTabControl xtcTasks;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
    }
}
