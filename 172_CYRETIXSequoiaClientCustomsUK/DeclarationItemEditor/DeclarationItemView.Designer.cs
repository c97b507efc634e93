namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    partial class DeclarationItemView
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
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.RegexConverter regexConverter1 = new FensaFen.UI.RegexConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter2 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter3 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter4 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter5 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter6 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericRangeConverter numericRangeConverter7 = new FensaFen.UI.NumericRangeConverter(typeof(decimal?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ValuationAdjustment), FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ValuationMethod), FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter listConverter3 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.MethodOfPayment), FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.RegexConverter regexConverter2 = new FensaFen.UI.RegexConverter(FensaFen.UI.Editability.Optional);
            this.tlpItemPageLayout = new System.Windows.Forms.TableLayoutPanel();
            this.txtSecondAdditionalCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCpc = new DevExpress.XtraEditors.LabelControl();
            this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplementaryUnits = new DevExpress.XtraEditors.LabelControl();
            this.lblValuationMethod = new DevExpress.XtraEditors.LabelControl();
            this.lblValuationAdjustment = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.lblThirdQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblPreference = new DevExpress.XtraEditors.LabelControl();
            this.lblQuota = new DevExpress.XtraEditors.LabelControl();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblUnDangerousGoods = new DevExpress.XtraEditors.LabelControl();
            this.memGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.elcOriginCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.txtItemPrice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSupplementaryUnits = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueValuationMethod = new DevExpress.XtraEditors.LookUpEdit();
            this.lueValuationAdjustment = new DevExpress.XtraEditors.LookUpEdit();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtThirdQuantity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtValuationAdjustmentPercent = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtUnDangerousGoods = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtQuota = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcDispatchCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestinationCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.pnlTaxLines = new System.Windows.Forms.Panel();
            this.pnlPreviousDocuments = new System.Windows.Forms.Panel();
            this.txtFirstAdditionalCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlPackages = new System.Windows.Forms.Panel();
            this.pnlContainers = new System.Windows.Forms.Panel();
            this.pnlAdditionalInformation = new System.Windows.Forms.Panel();
            this.pnlProducedDocuments = new System.Windows.Forms.Panel();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplementaryUnitOfMeasure = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtThirdQuantityUnitOfMeasure = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStatValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMop = new DevExpress.XtraEditors.LabelControl();
            this.lueMop = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStatValue = new DevExpress.XtraEditors.LabelControl();
            this.beCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtCpc = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bePreference = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlItems = new System.Windows.Forms.Panel();
            this.lblItem = new DevExpress.XtraEditors.LabelControl();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.txtJumpToItem = new DevExpress.XtraEditors.TextEdit();
            this.cbmDeclarationItem = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.eucConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.eucSupervisingOffice = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.eucConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpItemPageLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondAdditionalCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueValuationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueValuationAdjustment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuationAdjustmentPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnDangerousGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstAdditionalCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitOfMeasure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdQuantityUnitOfMeasure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpToItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpItemPageLayout
            // 
            this.tlpItemPageLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.ColumnCount = 17;
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemPageLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tlpItemPageLayout.Controls.Add(this.txtSecondAdditionalCommodityCode, 4, 0);
            this.tlpItemPageLayout.Controls.Add(this.lblCommodityCode, 0, 0);
            this.tlpItemPageLayout.Controls.Add(this.lblCpc, 0, 1);
            this.tlpItemPageLayout.Controls.Add(this.lblItemPrice, 0, 2);
            this.tlpItemPageLayout.Controls.Add(this.lblNetMass, 0, 3);
            this.tlpItemPageLayout.Controls.Add(this.lblSupplementaryUnits, 0, 4);
            this.tlpItemPageLayout.Controls.Add(this.lblValuationMethod, 0, 5);
            this.tlpItemPageLayout.Controls.Add(this.lblValuationAdjustment, 0, 6);
            this.tlpItemPageLayout.Controls.Add(this.lblGrossMass, 0, 7);
            this.tlpItemPageLayout.Controls.Add(this.lblThirdQuantity, 0, 8);
            this.tlpItemPageLayout.Controls.Add(this.lblOrigin, 12, 0);
            this.tlpItemPageLayout.Controls.Add(this.lblPreference, 12, 1);
            this.tlpItemPageLayout.Controls.Add(this.lblQuota, 12, 2);
            this.tlpItemPageLayout.Controls.Add(this.lblDispatchCountry, 11, 3);
            this.tlpItemPageLayout.Controls.Add(this.lblDestinationCountry, 10, 4);
            this.tlpItemPageLayout.Controls.Add(this.lblUnDangerousGoods, 14, 1);
            this.tlpItemPageLayout.Controls.Add(this.memGoodsDescription, 6, 0);
            this.tlpItemPageLayout.Controls.Add(this.elcOriginCountry, 13, 0);
            this.tlpItemPageLayout.Controls.Add(this.txtItemPrice, 1, 2);
            this.tlpItemPageLayout.Controls.Add(this.txtNetMass, 1, 3);
            this.tlpItemPageLayout.Controls.Add(this.txtSupplementaryUnits, 1, 4);
            this.tlpItemPageLayout.Controls.Add(this.lueValuationMethod, 1, 5);
            this.tlpItemPageLayout.Controls.Add(this.lueValuationAdjustment, 1, 6);
            this.tlpItemPageLayout.Controls.Add(this.txtGrossMass, 1, 7);
            this.tlpItemPageLayout.Controls.Add(this.txtThirdQuantity, 1, 8);
            this.tlpItemPageLayout.Controls.Add(this.txtValuationAdjustmentPercent, 9, 6);
            this.tlpItemPageLayout.Controls.Add(this.txtUnDangerousGoods, 16, 1);
            this.tlpItemPageLayout.Controls.Add(this.txtQuota, 13, 2);
            this.tlpItemPageLayout.Controls.Add(this.elcDispatchCountry, 13, 3);
            this.tlpItemPageLayout.Controls.Add(this.elcDestinationCountry, 13, 4);
            this.tlpItemPageLayout.Controls.Add(this.pnlTaxLines, 10, 5);
            this.tlpItemPageLayout.Controls.Add(this.pnlPreviousDocuments, 0, 9);
            this.tlpItemPageLayout.Controls.Add(this.txtFirstAdditionalCommodityCode, 2, 0);
            this.tlpItemPageLayout.Controls.Add(this.pnlPackages, 7, 9);
            this.tlpItemPageLayout.Controls.Add(this.pnlContainers, 13, 9);
            this.tlpItemPageLayout.Controls.Add(this.pnlAdditionalInformation, 0, 10);
            this.tlpItemPageLayout.Controls.Add(this.pnlProducedDocuments, 9, 10);
            this.tlpItemPageLayout.Controls.Add(this.lblGoodsDescription, 3, 1);
            this.tlpItemPageLayout.Controls.Add(this.txtSupplementaryUnitOfMeasure, 2, 4);
            this.tlpItemPageLayout.Controls.Add(this.txtThirdQuantityUnitOfMeasure, 2, 8);
            this.tlpItemPageLayout.Controls.Add(this.txtStatValue, 6, 3);
            this.tlpItemPageLayout.Controls.Add(this.lblMop, 2, 7);
            this.tlpItemPageLayout.Controls.Add(this.lueMop, 6, 7);
            this.tlpItemPageLayout.Controls.Add(this.lblStatValue, 2, 3);
            this.tlpItemPageLayout.Controls.Add(this.beCommodityCode, 1, 0);
            this.tlpItemPageLayout.Controls.Add(this.txtCpc, 1, 1);
            this.tlpItemPageLayout.Controls.Add(this.bePreference, 13, 1);
            this.tlpItemPageLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpItemPageLayout.Name = "tlpItemPageLayout";
            this.tlpItemPageLayout.RowCount = 11;
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpItemPageLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemPageLayout.Size = new System.Drawing.Size(980, 447);
            this.tlpItemPageLayout.TabIndex = 0;
            // 
            // txtSecondAdditionalCommodityCode
            // 
            this.txtSecondAdditionalCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.txtSecondAdditionalCommodityCode, 2);
            this.txtSecondAdditionalCommodityCode.EditMask = "[A-Z0-9]{4}";
            this.txtSecondAdditionalCommodityCode.Location = new System.Drawing.Point(298, 3);
            this.txtSecondAdditionalCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondAdditionalCommodityCode.Name = "txtSecondAdditionalCommodityCode";
            this.txtSecondAdditionalCommodityCode.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtSecondAdditionalCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondAdditionalCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtSecondAdditionalCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSecondAdditionalCommodityCode.SelectAllOnEnter = true;
            this.txtSecondAdditionalCommodityCode.ShowPlaceHolders = false;
            this.txtSecondAdditionalCommodityCode.Size = new System.Drawing.Size(42, 20);
            this.txtSecondAdditionalCommodityCode.TabIndex = 3;
            this.txtSecondAdditionalCommodityCode.TextBehavior.CueBannerText = null;
            this.txtSecondAdditionalCommodityCode.TextBehavior.SelectAllOnEnter = true;
            this.txtSecondAdditionalCommodityCode.UseMaskAsDisplayFormat = true;
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCommodityCode.Location = new System.Drawing.Point(24, 6);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(108, 13);
            this.lblCommodityCode.TabIndex = 0;
            this.lblCommodityCode.Text = "Commodity Code [33]:";
            // 
            // lblCpc
            // 
            this.lblCpc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCpc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCpc.Location = new System.Drawing.Point(85, 32);
            this.lblCpc.Name = "lblCpc";
            this.lblCpc.Size = new System.Drawing.Size(47, 13);
            this.lblCpc.TabIndex = 14;
            this.lblCpc.Text = "CPC [37]:";
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblItemPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblItemPrice.Location = new System.Drawing.Point(57, 58);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Size = new System.Drawing.Size(75, 13);
            this.lblItemPrice.TabIndex = 16;
            this.lblItemPrice.Text = "Item Price [42]:";
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblNetMass.Location = new System.Drawing.Point(61, 84);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(71, 13);
            this.lblNetMass.TabIndex = 18;
            this.lblNetMass.Text = "Net Mass [38]:";
            // 
            // lblSupplementaryUnits
            // 
            this.lblSupplementaryUnits.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplementaryUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSupplementaryUnits.Location = new System.Drawing.Point(6, 110);
            this.lblSupplementaryUnits.Name = "lblSupplementaryUnits";
            this.lblSupplementaryUnits.Size = new System.Drawing.Size(126, 13);
            this.lblSupplementaryUnits.TabIndex = 22;
            this.lblSupplementaryUnits.Text = "Supplementary Units [41]:";
            // 
            // lblValuationMethod
            // 
            this.lblValuationMethod.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValuationMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblValuationMethod.Location = new System.Drawing.Point(22, 136);
            this.lblValuationMethod.Name = "lblValuationMethod";
            this.lblValuationMethod.Size = new System.Drawing.Size(110, 13);
            this.lblValuationMethod.TabIndex = 28;
            this.lblValuationMethod.Text = "Valuation Method [43]:";
            // 
            // lblValuationAdjustment
            // 
            this.lblValuationAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValuationAdjustment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblValuationAdjustment.Location = new System.Drawing.Point(3, 162);
            this.lblValuationAdjustment.Name = "lblValuationAdjustment";
            this.lblValuationAdjustment.Size = new System.Drawing.Size(129, 13);
            this.lblValuationAdjustment.TabIndex = 30;
            this.lblValuationAdjustment.Text = "Valuation Adjustment [45]:";
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblGrossMass.Location = new System.Drawing.Point(51, 188);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(81, 13);
            this.lblGrossMass.TabIndex = 33;
            this.lblGrossMass.Text = "Gross Mass [35]:";
            // 
            // lblThirdQuantity
            // 
            this.lblThirdQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblThirdQuantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblThirdQuantity.Location = new System.Drawing.Point(36, 214);
            this.lblThirdQuantity.Name = "lblThirdQuantity";
            this.lblThirdQuantity.Size = new System.Drawing.Size(96, 13);
            this.lblThirdQuantity.TabIndex = 37;
            this.lblThirdQuantity.Text = "Third Quantity [44]:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblOrigin.Location = new System.Drawing.Point(682, 6);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(61, 13);
            this.lblOrigin.TabIndex = 6;
            this.lblOrigin.Text = "Origin [34a]:";
            // 
            // lblPreference
            // 
            this.lblPreference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPreference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPreference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPreference.Location = new System.Drawing.Point(663, 32);
            this.lblPreference.Name = "lblPreference";
            this.lblPreference.Size = new System.Drawing.Size(80, 13);
            this.lblPreference.TabIndex = 8;
            this.lblPreference.Text = "Preference [36]:";
            // 
            // lblQuota
            // 
            this.lblQuota.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblQuota.Location = new System.Drawing.Point(686, 58);
            this.lblQuota.Name = "lblQuota";
            this.lblQuota.Size = new System.Drawing.Size(57, 13);
            this.lblQuota.TabIndex = 12;
            this.lblQuota.Text = "Quota [39]:";
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpItemPageLayout.SetColumnSpan(this.lblDispatchCountry, 2);
            this.lblDispatchCountry.Location = new System.Drawing.Point(627, 84);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(116, 13);
            this.lblDispatchCountry.TabIndex = 25;
            this.lblDispatchCountry.Text = "Dispatch Country [15a]:";
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpItemPageLayout.SetColumnSpan(this.lblDestinationCountry, 3);
            this.lblDestinationCountry.Location = new System.Drawing.Point(614, 110);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(129, 13);
            this.lblDestinationCountry.TabIndex = 26;
            this.lblDestinationCountry.Text = "Destination Country [17a]:";
            // 
            // lblUnDangerousGoods
            // 
            this.lblUnDangerousGoods.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUnDangerousGoods.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpItemPageLayout.SetColumnSpan(this.lblUnDangerousGoods, 2);
            this.lblUnDangerousGoods.Location = new System.Drawing.Point(806, 32);
            this.lblUnDangerousGoods.Name = "lblUnDangerousGoods";
            this.lblUnDangerousGoods.Size = new System.Drawing.Size(59, 13);
            this.lblUnDangerousGoods.TabIndex = 10;
            this.lblUnDangerousGoods.Text = "UNDG Code:";
            // 
            // memGoodsDescription
            // 
            this.memGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.memGoodsDescription, 6);
            this.memGoodsDescription.Location = new System.Drawing.Point(346, 3);
            this.memGoodsDescription.Name = "memGoodsDescription";
            this.memGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memGoodsDescription.Properties.MaxLength = 280;
            this.regExMaskProvider.SetRegExMask(this.memGoodsDescription, "DeclarationGoodsDescriptionText");
            this.tlpItemPageLayout.SetRowSpan(this.memGoodsDescription, 2);
            this.memGoodsDescription.Size = new System.Drawing.Size(302, 46);
            this.memGoodsDescription.TabIndex = 5;
            // 
            // elcOriginCountry
            // 
            this.elcOriginCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcOriginCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpItemPageLayout.SetColumnSpan(this.elcOriginCountry, 4);
            this.elcOriginCountry.CustomErrorText = "No Country with matching CHIEF code found";
            this.elcOriginCountry.DataSource = null;
            this.elcOriginCountry.Location = new System.Drawing.Point(750, 4);
            this.elcOriginCountry.LookupDescriptor = "Declaration Country Code";
            this.elcOriginCountry.LookupQuery = null;
            this.elcOriginCountry.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.elcOriginCountry.MaxLength = 2;
            this.elcOriginCountry.Name = "elcOriginCountry";
            this.elcOriginCountry.ReadOnly = false;
            this.elcOriginCountry.Size = new System.Drawing.Size(226, 18);
            this.elcOriginCountry.TabIndex = 7;
            // 
            // txtItemPrice
            // 
            this.txtItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemPrice.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtItemPrice.Location = new System.Drawing.Point(138, 55);
            this.txtItemPrice.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPrice.Name = "txtItemPrice";
            this.txtItemPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemPrice.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtItemPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPrice.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPrice.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtItemPrice, "InvoiceTotal");
            this.txtItemPrice.SelectAllOnEnter = true;
            this.txtItemPrice.ShowPlaceHolders = false;
            this.txtItemPrice.Size = new System.Drawing.Size(105, 20);
            this.txtItemPrice.TabIndex = 17;
            this.txtItemPrice.TextBehavior.CueBannerText = null;
            this.txtItemPrice.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPrice.UseMaskAsDisplayFormat = true;
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Location = new System.Drawing.Point(138, 81);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtNetMass, "NetMass");
            this.txtNetMass.SelectAllOnEnter = true;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(105, 20);
            this.txtNetMass.TabIndex = 19;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtNetMass.UseMaskAsDisplayFormat = true;
            // 
            // txtSupplementaryUnits
            // 
            this.txtSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplementaryUnits.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtSupplementaryUnits.Location = new System.Drawing.Point(138, 107);
            this.txtSupplementaryUnits.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplementaryUnits.Name = "txtSupplementaryUnits";
            this.txtSupplementaryUnits.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSupplementaryUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSupplementaryUnits.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtSupplementaryUnits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplementaryUnits.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupplementaryUnits.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtSupplementaryUnits, "Decimal11Point3");
            this.txtSupplementaryUnits.SelectAllOnEnter = true;
            this.txtSupplementaryUnits.ShowPlaceHolders = false;
            this.txtSupplementaryUnits.Size = new System.Drawing.Size(105, 20);
            this.txtSupplementaryUnits.TabIndex = 23;
            this.txtSupplementaryUnits.TextBehavior.CueBannerText = null;
            this.txtSupplementaryUnits.TextBehavior.SelectAllOnEnter = true;
            this.txtSupplementaryUnits.UseMaskAsDisplayFormat = true;
            // 
            // lueValuationMethod
            // 
            this.lueValuationMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.lueValuationMethod, 8);
            this.lueValuationMethod.Location = new System.Drawing.Point(138, 133);
            this.lueValuationMethod.Name = "lueValuationMethod";
            this.lueValuationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueValuationMethod.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.lueValuationMethod.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lueValuationMethod.Properties.ShowFooter = false;
            this.lueValuationMethod.Size = new System.Drawing.Size(300, 20);
            this.lueValuationMethod.TabIndex = 29;
            // 
            // lueValuationAdjustment
            // 
            this.lueValuationAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.lueValuationAdjustment, 8);
            this.lueValuationAdjustment.Location = new System.Drawing.Point(138, 159);
            this.lueValuationAdjustment.Name = "lueValuationAdjustment";
            this.lueValuationAdjustment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueValuationAdjustment.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.lueValuationAdjustment.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lueValuationAdjustment.Properties.ShowFooter = false;
            this.lueValuationAdjustment.Size = new System.Drawing.Size(300, 20);
            this.lueValuationAdjustment.TabIndex = 31;
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossMass.Location = new System.Drawing.Point(138, 185);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtGrossMass, "GrossMass");
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(105, 20);
            this.txtGrossMass.TabIndex = 34;
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = true;
            // 
            // txtThirdQuantity
            // 
            this.txtThirdQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtThirdQuantity.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtThirdQuantity.Location = new System.Drawing.Point(138, 211);
            this.txtThirdQuantity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtThirdQuantity.Name = "txtThirdQuantity";
            this.txtThirdQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.txtThirdQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtThirdQuantity.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtThirdQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtThirdQuantity.Properties.Mask.ShowPlaceHolders = false;
            this.txtThirdQuantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtThirdQuantity, "ThirdQuantity");
            this.txtThirdQuantity.SelectAllOnEnter = true;
            this.txtThirdQuantity.ShowPlaceHolders = false;
            this.txtThirdQuantity.Size = new System.Drawing.Size(105, 20);
            this.txtThirdQuantity.TabIndex = 38;
            this.txtThirdQuantity.TextBehavior.CueBannerText = null;
            this.txtThirdQuantity.TextBehavior.SelectAllOnEnter = true;
            this.txtThirdQuantity.UseMaskAsDisplayFormat = true;
            // 
            // txtValuationAdjustmentPercent
            // 
            this.txtValuationAdjustmentPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValuationAdjustmentPercent.EditMask = "[0-9]{0,3}(\\.[0-9]{1,3})?";
            this.txtValuationAdjustmentPercent.Location = new System.Drawing.Point(444, 159);
            this.txtValuationAdjustmentPercent.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValuationAdjustmentPercent.Name = "txtValuationAdjustmentPercent";
            this.txtValuationAdjustmentPercent.Properties.Appearance.Options.UseTextOptions = true;
            this.txtValuationAdjustmentPercent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValuationAdjustmentPercent.Properties.Mask.EditMask = "[0-9]{0,3}(\\.[0-9]{1,3})?";
            this.txtValuationAdjustmentPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValuationAdjustmentPercent.Properties.Mask.ShowPlaceHolders = false;
            this.txtValuationAdjustmentPercent.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtValuationAdjustmentPercent, "ValuationAdjustmentPercentage");
            this.txtValuationAdjustmentPercent.SelectAllOnEnter = true;
            this.txtValuationAdjustmentPercent.ShowPlaceHolders = false;
            this.txtValuationAdjustmentPercent.Size = new System.Drawing.Size(57, 20);
            this.txtValuationAdjustmentPercent.TabIndex = 32;
            this.txtValuationAdjustmentPercent.TextBehavior.CueBannerText = null;
            this.txtValuationAdjustmentPercent.TextBehavior.SelectAllOnEnter = true;
            this.txtValuationAdjustmentPercent.UseMaskAsDisplayFormat = true;
            // 
            // txtUnDangerousGoods
            // 
            this.txtUnDangerousGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnDangerousGoods.EditMask = "[0-9]{4}";
            this.txtUnDangerousGoods.Location = new System.Drawing.Point(871, 29);
            this.txtUnDangerousGoods.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnDangerousGoods.Name = "txtUnDangerousGoods";
            this.txtUnDangerousGoods.Properties.Mask.EditMask = "[0-9]{4}";
            this.txtUnDangerousGoods.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnDangerousGoods.Properties.Mask.ShowPlaceHolders = false;
            this.txtUnDangerousGoods.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtUnDangerousGoods, "UnDangerousGoods");
            this.txtUnDangerousGoods.SelectAllOnEnter = true;
            this.txtUnDangerousGoods.ShowPlaceHolders = false;
            this.txtUnDangerousGoods.Size = new System.Drawing.Size(106, 20);
            this.txtUnDangerousGoods.TabIndex = 11;
            this.txtUnDangerousGoods.TextBehavior.CueBannerText = null;
            this.txtUnDangerousGoods.TextBehavior.SelectAllOnEnter = true;
            this.txtUnDangerousGoods.UseMaskAsDisplayFormat = true;
            // 
            // txtQuota
            // 
            this.txtQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.txtQuota, 2);
            this.txtQuota.EditMask = "[0-9]{6}";
            this.txtQuota.Location = new System.Drawing.Point(749, 55);
            this.txtQuota.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuota.Name = "txtQuota";
            this.txtQuota.Properties.Appearance.Options.UseTextOptions = true;
            this.txtQuota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuota.Properties.Mask.EditMask = "[0-9]{6}";
            this.txtQuota.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuota.Properties.Mask.ShowPlaceHolders = false;
            this.txtQuota.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtQuota, "Numeric6");
            this.txtQuota.SelectAllOnEnter = true;
            this.txtQuota.ShowPlaceHolders = false;
            this.txtQuota.Size = new System.Drawing.Size(96, 20);
            this.txtQuota.TabIndex = 13;
            this.txtQuota.TextBehavior.CueBannerText = null;
            this.txtQuota.TextBehavior.SelectAllOnEnter = true;
            this.txtQuota.UseMaskAsDisplayFormat = true;
            // 
            // elcDispatchCountry
            // 
            this.elcDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDispatchCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpItemPageLayout.SetColumnSpan(this.elcDispatchCountry, 4);
            this.elcDispatchCountry.CustomErrorText = "No Country with matching CHIEF code found";
            this.elcDispatchCountry.DataSource = null;
            this.elcDispatchCountry.Location = new System.Drawing.Point(750, 82);
            this.elcDispatchCountry.LookupDescriptor = "Declaration Country Code";
            this.elcDispatchCountry.LookupQuery = null;
            this.elcDispatchCountry.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.elcDispatchCountry.MaxLength = 2;
            this.elcDispatchCountry.Name = "elcDispatchCountry";
            this.elcDispatchCountry.ReadOnly = false;
            this.elcDispatchCountry.Size = new System.Drawing.Size(226, 18);
            this.elcDispatchCountry.TabIndex = 25;
            // 
            // elcDestinationCountry
            // 
            this.elcDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestinationCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpItemPageLayout.SetColumnSpan(this.elcDestinationCountry, 4);
            this.elcDestinationCountry.CustomErrorText = "No Country with matching CHIEF code found";
            this.elcDestinationCountry.DataSource = null;
            this.elcDestinationCountry.Location = new System.Drawing.Point(750, 108);
            this.elcDestinationCountry.LookupDescriptor = "Declaration Country Code";
            this.elcDestinationCountry.LookupQuery = null;
            this.elcDestinationCountry.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.elcDestinationCountry.MaxLength = 2;
            this.elcDestinationCountry.Name = "elcDestinationCountry";
            this.elcDestinationCountry.ReadOnly = false;
            this.elcDestinationCountry.Size = new System.Drawing.Size(226, 18);
            this.elcDestinationCountry.TabIndex = 27;
            // 
            // pnlTaxLines
            // 
            this.pnlTaxLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.pnlTaxLines, 7);
            this.pnlTaxLines.Location = new System.Drawing.Point(507, 133);
            this.pnlTaxLines.Name = "pnlTaxLines";
            this.tlpItemPageLayout.SetRowSpan(this.pnlTaxLines, 4);
            this.pnlTaxLines.Size = new System.Drawing.Size(470, 98);
            this.pnlTaxLines.TabIndex = 40;
            // 
            // pnlPreviousDocuments
            // 
            this.tlpItemPageLayout.SetColumnSpan(this.pnlPreviousDocuments, 7);
            this.pnlPreviousDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreviousDocuments.Location = new System.Drawing.Point(3, 237);
            this.pnlPreviousDocuments.Name = "pnlPreviousDocuments";
            this.pnlPreviousDocuments.Size = new System.Drawing.Size(367, 100);
            this.pnlPreviousDocuments.TabIndex = 41;
            // 
            // txtFirstAdditionalCommodityCode
            // 
            this.txtFirstAdditionalCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.txtFirstAdditionalCommodityCode, 2);
            this.txtFirstAdditionalCommodityCode.EditMask = "[A-Z0-9]{4}";
            this.txtFirstAdditionalCommodityCode.Location = new System.Drawing.Point(249, 3);
            this.txtFirstAdditionalCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstAdditionalCommodityCode.Name = "txtFirstAdditionalCommodityCode";
            this.txtFirstAdditionalCommodityCode.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtFirstAdditionalCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstAdditionalCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtFirstAdditionalCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFirstAdditionalCommodityCode.SelectAllOnEnter = true;
            this.txtFirstAdditionalCommodityCode.ShowPlaceHolders = false;
            this.txtFirstAdditionalCommodityCode.Size = new System.Drawing.Size(43, 20);
            this.txtFirstAdditionalCommodityCode.TabIndex = 2;
            this.txtFirstAdditionalCommodityCode.TextBehavior.CueBannerText = null;
            this.txtFirstAdditionalCommodityCode.TextBehavior.SelectAllOnEnter = true;
            this.txtFirstAdditionalCommodityCode.UseMaskAsDisplayFormat = true;
            // 
            // pnlPackages
            // 
            this.tlpItemPageLayout.SetColumnSpan(this.pnlPackages, 6);
            this.pnlPackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackages.Location = new System.Drawing.Point(376, 237);
            this.pnlPackages.Name = "pnlPackages";
            this.pnlPackages.Size = new System.Drawing.Size(367, 100);
            this.pnlPackages.TabIndex = 42;
            // 
            // pnlContainers
            // 
            this.tlpItemPageLayout.SetColumnSpan(this.pnlContainers, 4);
            this.pnlContainers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainers.Location = new System.Drawing.Point(749, 237);
            this.pnlContainers.Name = "pnlContainers";
            this.pnlContainers.Size = new System.Drawing.Size(228, 100);
            this.pnlContainers.TabIndex = 43;
            // 
            // pnlAdditionalInformation
            // 
            this.tlpItemPageLayout.SetColumnSpan(this.pnlAdditionalInformation, 9);
            this.pnlAdditionalInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdditionalInformation.Location = new System.Drawing.Point(3, 343);
            this.pnlAdditionalInformation.Name = "pnlAdditionalInformation";
            this.pnlAdditionalInformation.Size = new System.Drawing.Size(435, 101);
            this.pnlAdditionalInformation.TabIndex = 43;
            // 
            // pnlProducedDocuments
            // 
            this.tlpItemPageLayout.SetColumnSpan(this.pnlProducedDocuments, 8);
            this.pnlProducedDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProducedDocuments.Location = new System.Drawing.Point(444, 343);
            this.pnlProducedDocuments.Name = "pnlProducedDocuments";
            this.pnlProducedDocuments.Size = new System.Drawing.Size(533, 101);
            this.pnlProducedDocuments.TabIndex = 44;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpItemPageLayout.SetColumnSpan(this.lblGoodsDescription, 3);
            this.lblGoodsDescription.Location = new System.Drawing.Point(287, 32);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(53, 13);
            this.lblGoodsDescription.TabIndex = 4;
            this.lblGoodsDescription.Text = "Descr [31]:";
            // 
            // txtSupplementaryUnitOfMeasure
            // 
            this.txtSupplementaryUnitOfMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.txtSupplementaryUnitOfMeasure, 8);
            this.txtSupplementaryUnitOfMeasure.EditMask = "";
            this.txtSupplementaryUnitOfMeasure.Location = new System.Drawing.Point(249, 107);
            this.txtSupplementaryUnitOfMeasure.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtSupplementaryUnitOfMeasure.Name = "txtSupplementaryUnitOfMeasure";
            this.txtSupplementaryUnitOfMeasure.Properties.ReadOnly = true;
            this.txtSupplementaryUnitOfMeasure.SelectAllOnEnter = true;
            this.txtSupplementaryUnitOfMeasure.ShowPlaceHolders = true;
            this.txtSupplementaryUnitOfMeasure.Size = new System.Drawing.Size(252, 20);
            this.txtSupplementaryUnitOfMeasure.TabIndex = 24;
            this.txtSupplementaryUnitOfMeasure.TabStop = false;
            this.txtSupplementaryUnitOfMeasure.TextBehavior.CueBannerText = null;
            this.txtSupplementaryUnitOfMeasure.TextBehavior.SelectAllOnEnter = true;
            this.txtSupplementaryUnitOfMeasure.UseMaskAsDisplayFormat = false;
            // 
            // txtThirdQuantityUnitOfMeasure
            // 
            this.txtThirdQuantityUnitOfMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.txtThirdQuantityUnitOfMeasure, 8);
            this.txtThirdQuantityUnitOfMeasure.EditMask = "";
            this.txtThirdQuantityUnitOfMeasure.Location = new System.Drawing.Point(249, 211);
            this.txtThirdQuantityUnitOfMeasure.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtThirdQuantityUnitOfMeasure.Name = "txtThirdQuantityUnitOfMeasure";
            this.txtThirdQuantityUnitOfMeasure.Properties.ReadOnly = true;
            this.txtThirdQuantityUnitOfMeasure.SelectAllOnEnter = true;
            this.txtThirdQuantityUnitOfMeasure.ShowPlaceHolders = true;
            this.txtThirdQuantityUnitOfMeasure.Size = new System.Drawing.Size(252, 20);
            this.txtThirdQuantityUnitOfMeasure.TabIndex = 39;
            this.txtThirdQuantityUnitOfMeasure.TabStop = false;
            this.txtThirdQuantityUnitOfMeasure.TextBehavior.CueBannerText = null;
            this.txtThirdQuantityUnitOfMeasure.TextBehavior.SelectAllOnEnter = true;
            this.txtThirdQuantityUnitOfMeasure.UseMaskAsDisplayFormat = false;
            // 
            // txtStatValue
            // 
            this.txtStatValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.txtStatValue, 4);
            this.txtStatValue.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtStatValue.Location = new System.Drawing.Point(346, 81);
            this.txtStatValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatValue.Name = "txtStatValue";
            this.txtStatValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStatValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStatValue.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtStatValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatValue.Properties.Mask.ShowPlaceHolders = false;
            this.txtStatValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtStatValue, "StatisticalValue");
            this.txtStatValue.SelectAllOnEnter = true;
            this.txtStatValue.ShowPlaceHolders = false;
            this.txtStatValue.Size = new System.Drawing.Size(155, 20);
            this.txtStatValue.TabIndex = 21;
            this.txtStatValue.TextBehavior.CueBannerText = null;
            this.txtStatValue.TextBehavior.SelectAllOnEnter = true;
            this.txtStatValue.UseMaskAsDisplayFormat = true;
            // 
            // lblMop
            // 
            this.lblMop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpItemPageLayout.SetColumnSpan(this.lblMop, 4);
            this.lblMop.Location = new System.Drawing.Point(249, 188);
            this.lblMop.Name = "lblMop";
            this.lblMop.Size = new System.Drawing.Size(91, 13);
            this.lblMop.TabIndex = 35;
            this.lblMop.Text = "Trpt. Charges MoP:";
            // 
            // lueMop
            // 
            this.lueMop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemPageLayout.SetColumnSpan(this.lueMop, 4);
            this.lueMop.Location = new System.Drawing.Point(346, 185);
            this.lueMop.Name = "lueMop";
            this.lueMop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueMop.Size = new System.Drawing.Size(155, 20);
            this.lueMop.TabIndex = 36;
            // 
            // lblStatValue
            // 
            this.lblStatValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpItemPageLayout.SetColumnSpan(this.lblStatValue, 4);
            this.lblStatValue.Location = new System.Drawing.Point(275, 84);
            this.lblStatValue.Name = "lblStatValue";
            this.lblStatValue.Size = new System.Drawing.Size(65, 13);
            this.lblStatValue.TabIndex = 20;
            this.lblStatValue.Text = "Stat Val [46]:";
            // 
            // beCommodityCode
            // 
            this.beCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCommodityCode.EditMask = "[0-9]{8}|[0-9]{10}|DEL";
            this.beCommodityCode.Location = new System.Drawing.Point(138, 3);
            this.beCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Name = "beCommodityCode";
            this.beCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCommodityCode.Properties.Mask.EditMask = "[0-9]{8}|[0-9]{10}|DEL";
            this.beCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.beCommodityCode, "CommodityCode");
            this.beCommodityCode.ShowPlaceHolders = false;
            this.beCommodityCode.Size = new System.Drawing.Size(105, 20);
            this.beCommodityCode.TabIndex = 1;
            this.beCommodityCode.TextBehavior.CueBannerText = null;
            this.beCommodityCode.UseMaskAsDisplayFormat = true;
            this.beCommodityCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnCommodityCodeControlValidating);
            // 
            // txtCpc
            // 
            this.txtCpc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCpc.Location = new System.Drawing.Point(138, 29);
            this.txtCpc.Name = "txtCpc";
            this.txtCpc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCpc.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCpc.Properties.ImmediatePopup = true;
            this.txtCpc.Properties.MaxLength = 7;
            this.txtCpc.Size = new System.Drawing.Size(105, 20);
            this.txtCpc.TabIndex = 15;
            // 
            // bePreference
            // 
            this.bePreference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePreference.Location = new System.Drawing.Point(749, 29);
            this.bePreference.Name = "bePreference";
            this.bePreference.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePreference.Size = new System.Drawing.Size(51, 20);
            this.bePreference.TabIndex = 9;
            this.bePreference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bePreference_KeyDown);
            // 
            // pnlItems
            // 
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(0, 0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(980, 107);
            this.pnlItems.TabIndex = 0;
            // 
            // lblItem
            // 
            this.lblItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItem.Location = new System.Drawing.Point(8, 4);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(22, 13);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "Item";
            // 
            // lblItemCount
            // 
            this.lblItemCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemCount.Location = new System.Drawing.Point(62, 4);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(29, 13);
            this.lblItemCount.TabIndex = 2;
            this.lblItemCount.Text = "of {X}";
            // 
            // txtJumpToItem
            // 
            this.txtJumpToItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJumpToItem.Location = new System.Drawing.Point(35, 1);
            this.txtJumpToItem.Name = "txtJumpToItem";
            this.txtJumpToItem.Properties.Mask.EditMask = "[0-9][0-9]?";
            this.txtJumpToItem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtJumpToItem.Properties.Mask.SaveLiteral = false;
            this.txtJumpToItem.Properties.Mask.ShowPlaceHolders = false;
            this.txtJumpToItem.Size = new System.Drawing.Size(25, 20);
            this.txtJumpToItem.TabIndex = 1;
            this.txtJumpToItem.EditValueChanged += new System.EventHandler(this.OnJumpToItemEditValueChanged);
            // 
            // cbmDeclarationItem
            // 
            this.cbmDeclarationItem.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem);
            regexConverter1.MaxLength = 4;
            regexConverter1.ParseEmptyStringAsNull = true;
            regexConverter1.Regex = "^$|^[A-Z0-9]{4}$";
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = 99999999999.999D;
            numericRangeConverter1.MinValue = 0D;
            numericRangeConverter2.FormatString = "n3";
            numericRangeConverter2.MaxValue = 99999999999.999D;
            numericRangeConverter2.MinValue = 0D;
            numericRangeConverter3.FormatString = "n3";
            numericRangeConverter3.MaxValue = 999.999D;
            numericRangeConverter3.MinValue = -999.999D;
            numericRangeConverter4.FormatString = "n3";
            numericRangeConverter4.MaxValue = 99999999999.999D;
            numericRangeConverter4.MinValue = 0D;
            numericRangeConverter5.FormatString = "n2";
            numericRangeConverter5.MaxValue = 9999999999.99D;
            numericRangeConverter5.MinValue = 0D;
            numericRangeConverter6.FormatString = "n3";
            numericRangeConverter6.MaxValue = 99999999999.999D;
            numericRangeConverter6.MinValue = 0D;
            numericRangeConverter7.FormatString = "n2";
            numericRangeConverter7.MaxValue = 9999999999.99M;
            numericRangeConverter7.MinValue = 0M;
            listConverter1.ListSource = null;
            listConverter2.ListSource = null;
            listConverter3.ListSource = null;
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            regexConverter2.MaxLength = 4;
            regexConverter2.ParseEmptyStringAsNull = true;
            regexConverter2.Regex = "^$|^[A-Z0-9]{4}$";
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFirstAdditionalCommodityCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "FirstAdditionalCode", regexConverter1));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNetMass, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "NetMass", numericRangeConverter1));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSupplementaryUnits, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "SupplementaryUnits", numericRangeConverter2));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtValuationAdjustmentPercent, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "ValuationAdjustmentPercent", numericRangeConverter3));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossMass, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "GrossMass", numericRangeConverter4));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatValue, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "StatisticalValue", numericRangeConverter5));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtThirdQuantity, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "ThirdQuantity", numericRangeConverter6));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "GoodsDescription"));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUnDangerousGoods, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "UNDangerousGoods"));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtQuota, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "QuotaOrderNumber"));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtItemPrice, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "ItemPrice", numericRangeConverter7));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueValuationAdjustment, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "ValuationAdjustment", listConverter1));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueValuationMethod, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "ValuationMethod", listConverter2));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueMop, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "MethodOfPayment", listConverter3));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSupplementaryUnitOfMeasure, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "SupplementaryUnitOfMeasure", defaultConverter1));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtThirdQuantityUnitOfMeasure, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "ThirdQuantityUnitOfMeasure", defaultConverter2));
            this.cbmDeclarationItem.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSecondAdditionalCommodityCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem), "SecondAdditonalCode", regexConverter2));
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.pnlItems);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraScrollableControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(980, 620);
            this.splitContainerControl1.SplitterPosition = 107;
            this.splitContainerControl1.TabIndex = 7;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.txtJumpToItem);
            this.panelControl1.Controls.Add(this.lblItem);
            this.panelControl1.Location = new System.Drawing.Point(850, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(102, 22);
            this.panelControl1.TabIndex = 1;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.tlpItemPageLayout);
            this.xtraScrollableControl1.Controls.Add(this.eucConsignee);
            this.xtraScrollableControl1.Controls.Add(this.eucSupervisingOffice);
            this.xtraScrollableControl1.Controls.Add(this.eucConsignor);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(980, 508);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // eucConsignee
            // 
            this.eucConsignee.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.eucConsignee.DisableBorder = false;
            this.eucConsignee.Location = new System.Drawing.Point(328, 447);
            this.eucConsignee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.eucConsignee.Name = "eucConsignee";
            this.eucConsignee.PanelCollapsedHeight = 60;
            this.eucConsignee.PanelExpandedHeight = 165;
            this.eucConsignee.PanelMaxHeight = 185;
            this.eucConsignee.ShowBorderOnExpand = false;
            this.eucConsignee.Size = new System.Drawing.Size(320, 60);
            this.eucConsignee.TabIndex = 5;
            this.eucConsignee.UserControlOffset = 3;
            // 
            // eucSupervisingOffice
            // 
            this.eucSupervisingOffice.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.eucSupervisingOffice.DisableBorder = false;
            this.eucSupervisingOffice.Location = new System.Drawing.Point(652, 447);
            this.eucSupervisingOffice.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.eucSupervisingOffice.Name = "eucSupervisingOffice";
            this.eucSupervisingOffice.PanelCollapsedHeight = 60;
            this.eucSupervisingOffice.PanelExpandedHeight = 165;
            this.eucSupervisingOffice.PanelMaxHeight = 185;
            this.eucSupervisingOffice.ShowBorderOnExpand = false;
            this.eucSupervisingOffice.Size = new System.Drawing.Size(320, 60);
            this.eucSupervisingOffice.TabIndex = 6;
            this.eucSupervisingOffice.UserControlOffset = 3;
            // 
            // eucConsignor
            // 
            this.eucConsignor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.eucConsignor.DisableBorder = false;
            this.eucConsignor.Location = new System.Drawing.Point(4, 447);
            this.eucConsignor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.eucConsignor.Name = "eucConsignor";
            this.eucConsignor.PanelCollapsedHeight = 60;
            this.eucConsignor.PanelExpandedHeight = 165;
            this.eucConsignor.PanelMaxHeight = 185;
            this.eucConsignor.ShowBorderOnExpand = false;
            this.eucConsignor.Size = new System.Drawing.Size(320, 60);
            this.eucConsignor.TabIndex = 4;
            this.eucConsignor.UserControlOffset = 3;
            // 
            // DeclarationItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "DeclarationItemView";
            this.Size = new System.Drawing.Size(980, 620);
            this.Resize += new System.EventHandler(this.OnDeclarationItemViewResize);
            this.tlpItemPageLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondAdditionalCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueValuationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueValuationAdjustment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuationAdjustmentPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnDangerousGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstAdditionalCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitOfMeasure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdQuantityUnitOfMeasure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJumpToItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.TableLayoutPanel tlpItemPageLayout;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclarationItem;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl eucConsignor;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl eucConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl eucSupervisingOffice;
        private System.Windows.Forms.Panel pnlItems;
        private DevExpress.XtraEditors.TextEdit txtJumpToItem;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.LabelControl lblItem;
        internal DevExpress.XtraEditors.LabelControl lblCommodityCode;
        internal DevExpress.XtraEditors.LabelControl lblCpc;
        internal DevExpress.XtraEditors.LabelControl lblItemPrice;
        internal DevExpress.XtraEditors.LabelControl lblNetMass;
        internal DevExpress.XtraEditors.LabelControl lblSupplementaryUnits;
        internal DevExpress.XtraEditors.LabelControl lblValuationMethod;
        internal DevExpress.XtraEditors.LabelControl lblValuationAdjustment;
        internal DevExpress.XtraEditors.LabelControl lblGrossMass;
        internal DevExpress.XtraEditors.LabelControl lblThirdQuantity;
        internal DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        internal DevExpress.XtraEditors.LabelControl lblStatValue;
        internal DevExpress.XtraEditors.LabelControl lblOrigin;
        internal DevExpress.XtraEditors.LabelControl lblPreference;
        internal DevExpress.XtraEditors.LabelControl lblQuota;
        internal DevExpress.XtraEditors.LabelControl lblDispatchCountry;
        internal DevExpress.XtraEditors.LabelControl lblDestinationCountry;
        internal DevExpress.XtraEditors.LabelControl lblUnDangerousGoods;
        internal DevExpress.XtraEditors.MemoEdit memGoodsDescription;
        internal CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOriginCountry;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPrice;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnits;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnitOfMeasure;
        internal DevExpress.XtraEditors.LookUpEdit lueValuationMethod;
        internal DevExpress.XtraEditors.LookUpEdit lueValuationAdjustment;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtThirdQuantity;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtValuationAdjustmentPercent;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUnDangerousGoods;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuota;
        internal CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDispatchCountry;
        internal CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestinationCountry;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatValue;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFirstAdditionalCommodityCode;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtThirdQuantityUnitOfMeasure;
        internal System.Windows.Forms.Panel pnlTaxLines;
        internal System.Windows.Forms.Panel pnlPreviousDocuments;
        internal System.Windows.Forms.Panel pnlPackages;
        internal System.Windows.Forms.Panel pnlContainers;
        internal System.Windows.Forms.Panel pnlAdditionalInformation;
        internal System.Windows.Forms.Panel pnlProducedDocuments;
        internal DevExpress.XtraEditors.LabelControl lblMop;
        internal DevExpress.XtraEditors.LookUpEdit lueMop;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCommodityCode;
        internal DevExpress.XtraEditors.ComboBoxEdit txtCpc;
        internal DevExpress.XtraEditors.LookUpEdit bePreference;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSecondAdditionalCommodityCode;
    }
}
