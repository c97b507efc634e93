namespace CYRETIX.Sequoia.Client.Crm.Editors
{
	partial class ProductEditorView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
            components = new System.ComponentModel.Container();
            FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof (decimal?), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.NumericConverter numericConverter2 = new FensaFen.UI.NumericConverter(typeof (decimal?), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof (string), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof (string), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.ListConverter listConverter3 = new FensaFen.UI.ListConverter(typeof (string), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpAccountProduct = new System.Windows.Forms.TableLayoutPanel();
            this.txtSupplier = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beSupplier = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.beCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtAdditionalCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.beCurrencyCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblVatRate = new DevExpress.XtraEditors.LabelControl();
            this.lblValuationMethod = new DevExpress.XtraEditors.LabelControl();
            this.lblValuationAdjustment = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkActive = new DevExpress.XtraEditors.CheckEdit();
            this.lueValuationAdjustment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lueValuationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtPercent = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.memDescription = new DevExpress.XtraEditors.MemoEdit();
            this.txtCustomer = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueVatRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblItemValue = new DevExpress.XtraEditors.LabelControl();
            this.lblNetWeight = new DevExpress.XtraEditors.LabelControl();
            this.txtNetWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlAccountProduct = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.cbmProducts = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regexProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpAccountProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.txtSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.beSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.beCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtAdditionalCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.beCurrencyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.lueValuationAdjustment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.lueValuationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.memDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.lueVatRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtNetWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtItemValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.cbmProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpAccountProduct
            // 
            this.tlpAccountProduct.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.ColumnCount = 9;
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpAccountProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpAccountProduct.Controls.Add(this.txtSupplier, 5, 1);
            this.tlpAccountProduct.Controls.Add(this.beSupplier, 1, 1);
            this.tlpAccountProduct.Controls.Add(this.lblCustomer, 0, 0);
            this.tlpAccountProduct.Controls.Add(this.lblSupplier, 0, 1);
            this.tlpAccountProduct.Controls.Add(this.lblProductCode, 0, 2);
            this.tlpAccountProduct.Controls.Add(this.lblCommodityCode, 0, 4);
            this.tlpAccountProduct.Controls.Add(this.beCommodityCode, 1, 4);
            this.tlpAccountProduct.Controls.Add(this.txtAdditionalCommodityCode, 4, 4);
            this.tlpAccountProduct.Controls.Add(this.lblCurrency, 0, 5);
            this.tlpAccountProduct.Controls.Add(this.beCurrencyCode, 1, 5);
            this.tlpAccountProduct.Controls.Add(this.lblVatRate, 0, 7);
            this.tlpAccountProduct.Controls.Add(this.lblValuationMethod, 0, 8);
            this.tlpAccountProduct.Controls.Add(this.lblValuationAdjustment, 0, 9);
            this.tlpAccountProduct.Controls.Add(this.txtProductCode, 1, 2);
            this.tlpAccountProduct.Controls.Add(this.chkActive, 1, 10);
            this.tlpAccountProduct.Controls.Add(this.lueValuationAdjustment, 1, 9);
            this.tlpAccountProduct.Controls.Add(this.lueValuationMethod, 1, 8);
            this.tlpAccountProduct.Controls.Add(this.txtPercent, 8, 9);
            this.tlpAccountProduct.Controls.Add(this.lblPercent, 7, 9);
            this.tlpAccountProduct.Controls.Add(this.lblDescription, 5, 2);
            this.tlpAccountProduct.Controls.Add(this.memDescription, 6, 2);
            this.tlpAccountProduct.Controls.Add(this.txtCustomer, 1, 0);
            this.tlpAccountProduct.Controls.Add(this.lueVatRate, 1, 7);
            this.tlpAccountProduct.Controls.Add(this.lblItemValue, 2, 5);
            this.tlpAccountProduct.Controls.Add(this.lblNetWeight, 5, 5);
            this.tlpAccountProduct.Controls.Add(this.txtNetWeight, 6, 5);
            this.tlpAccountProduct.Controls.Add(this.txtItemValue, 3, 5);
            this.tlpAccountProduct.Controls.Add(this.lblGrossMass, 5, 6);
            this.tlpAccountProduct.Controls.Add(this.txtGrossWeight, 6, 6);
            this.tlpAccountProduct.Location = new System.Drawing.Point(8, 59);
            this.tlpAccountProduct.Name = "tlpAccountProduct";
            this.tlpAccountProduct.RowCount = 11;
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountProduct.Size = new System.Drawing.Size(709, 263);
            this.tlpAccountProduct.TabIndex = 1;
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.txtSupplier, 4);
            this.txtSupplier.EditMask = "";
            this.txtSupplier.Location = new System.Drawing.Point(358, 30);
            this.txtSupplier.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtSupplier.SelectAllOnEnter = false;
            this.txtSupplier.ShowPlaceHolders = true;
            this.txtSupplier.Size = new System.Drawing.Size(348, 20);
            this.txtSupplier.TabIndex = 4;
            this.txtSupplier.TabStop = false;
            this.txtSupplier.TextBehavior.CueBannerText = null;
            this.txtSupplier.UseMaskAsDisplayFormat = false;
            // 
            // beSupplier
            // 
            this.beSupplier.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.beSupplier, 4);
            this.beSupplier.EditMask = "";
            this.beSupplier.Location = new System.Drawing.Point(136, 30);
            this.beSupplier.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.beSupplier.Name = "beSupplier";
            this.beSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSupplier.ShowPlaceHolders = true;
            this.beSupplier.Size = new System.Drawing.Size(216, 20);
            this.beSupplier.TabIndex = 3;
            this.beSupplier.TextBehavior.CueBannerText = null;
            this.beSupplier.UseMaskAsDisplayFormat = false;
            this.beSupplier.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingSupplier);
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomer.Location = new System.Drawing.Point(80, 7);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(50, 13);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "Customer:";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplier.Location = new System.Drawing.Point(88, 34);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(42, 13);
            this.lblSupplier.TabIndex = 2;
            this.lblSupplier.Text = "Supplier:";
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductCode.Location = new System.Drawing.Point(61, 61);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(69, 13);
            this.lblProductCode.TabIndex = 5;
            this.lblProductCode.Text = "Product Code:";
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCommodityCode.Location = new System.Drawing.Point(22, 81);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(108, 13);
            this.lblCommodityCode.TabIndex = 7;
            this.lblCommodityCode.Text = "Commodity Code [33]:";
            // 
            // beCommodityCode
            // 
            this.beCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.beCommodityCode, 3);
            this.beCommodityCode.EditMask = "[0-9]{8}|[0-9]{10}|DEL";
            this.beCommodityCode.EditValue = "";
            this.beCommodityCode.Location = new System.Drawing.Point(136, 77);
            this.beCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Name = "beCommodityCode";
            this.beCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCommodityCode.Properties.Mask.EditMask = "[0-9]{8}|[0-9]{10}|DEL";
            this.beCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.beCommodityCode, "CommodityCode");
            this.beCommodityCode.ShowPlaceHolders = false;
            this.beCommodityCode.Size = new System.Drawing.Size(166, 20);
            this.beCommodityCode.TabIndex = 8;
            this.beCommodityCode.TextBehavior.CueBannerText = null;
            this.beCommodityCode.UseMaskAsDisplayFormat = true;
            this.beCommodityCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingCommodityCode);
            // 
            // txtAdditionalCommodityCode
            // 
            this.txtAdditionalCommodityCode.EditMask = "[A-Z0-9][0-9]{3}";
            this.txtAdditionalCommodityCode.Location = new System.Drawing.Point(308, 77);
            this.txtAdditionalCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAdditionalCommodityCode.Name = "txtAdditionalCommodityCode";
            this.txtAdditionalCommodityCode.Properties.Mask.EditMask = "[A-Z0-9][0-9]{3}";
            this.txtAdditionalCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAdditionalCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtAdditionalCommodityCode, "CommodityCodeSupplemental");
            this.txtAdditionalCommodityCode.SelectAllOnEnter = false;
            this.txtAdditionalCommodityCode.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode.Size = new System.Drawing.Size(44, 20);
            this.txtAdditionalCommodityCode.TabIndex = 9;
            this.txtAdditionalCommodityCode.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCode.UseMaskAsDisplayFormat = true;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCurrency.Location = new System.Drawing.Point(82, 108);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(48, 13);
            this.lblCurrency.TabIndex = 12;
            this.lblCurrency.Text = "Currency:";
            // 
            // beCurrencyCode
            // 
            this.beCurrencyCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCurrencyCode.EditMask = "[A-Za-z]{3}";
            this.beCurrencyCode.Location = new System.Drawing.Point(136, 104);
            this.beCurrencyCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrencyCode.Name = "beCurrencyCode";
            this.beCurrencyCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCurrencyCode.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beCurrencyCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrencyCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCurrencyCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.beCurrencyCode, "CurrencyCode");
            this.beCurrencyCode.ShowPlaceHolders = false;
            this.beCurrencyCode.Size = new System.Drawing.Size(54, 20);
            this.beCurrencyCode.TabIndex = 13;
            this.beCurrencyCode.TextBehavior.CueBannerText = null;
            this.beCurrencyCode.UseMaskAsDisplayFormat = true;
            this.beCurrencyCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingCurrency);
            // 
            // lblVatRate
            // 
            this.lblVatRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVatRate.Location = new System.Drawing.Point(81, 162);
            this.lblVatRate.Name = "lblVatRate";
            this.lblVatRate.Size = new System.Drawing.Size(49, 13);
            this.lblVatRate.TabIndex = 20;
            this.lblVatRate.Text = "VAT Rate:";
            // 
            // lblValuationMethod
            // 
            this.lblValuationMethod.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValuationMethod.Location = new System.Drawing.Point(20, 189);
            this.lblValuationMethod.Name = "lblValuationMethod";
            this.lblValuationMethod.Size = new System.Drawing.Size(110, 13);
            this.lblValuationMethod.TabIndex = 22;
            this.lblValuationMethod.Text = "Valuation Method [43]:";
            // 
            // lblValuationAdjustment
            // 
            this.lblValuationAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValuationAdjustment.Location = new System.Drawing.Point(3, 216);
            this.lblValuationAdjustment.Name = "lblValuationAdjustment";
            this.lblValuationAdjustment.Size = new System.Drawing.Size(129, 13);
            this.lblValuationAdjustment.TabIndex = 24;
            this.lblValuationAdjustment.Text = "Valuation Adjustment [45]:";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.txtProductCode, 4);
            this.txtProductCode.EditMask = ".{0,40}";
            this.txtProductCode.Location = new System.Drawing.Point(136, 57);
            this.txtProductCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Properties.Mask.EditMask = ".{0,40}";
            this.txtProductCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtProductCode.Properties.MaxLength = 40;
            this.txtProductCode.SelectAllOnEnter = false;
            this.txtProductCode.ShowPlaceHolders = true;
            this.txtProductCode.Size = new System.Drawing.Size(216, 20);
            this.txtProductCode.TabIndex = 6;
            this.txtProductCode.TextBehavior.CueBannerText = null;
            this.txtProductCode.UseMaskAsDisplayFormat = false;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.chkActive, 2);
            this.chkActive.Location = new System.Drawing.Point(136, 240);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.Caption = "Active Record";
            this.chkActive.Size = new System.Drawing.Size(129, 19);
            this.chkActive.TabIndex = 28;
            // 
            // lueValuationAdjustment
            // 
            this.lueValuationAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.lueValuationAdjustment, 6);
            this.lueValuationAdjustment.EditValue = "";
            this.lueValuationAdjustment.Location = new System.Drawing.Point(136, 212);
            this.lueValuationAdjustment.Name = "lueValuationAdjustment";
            this.lueValuationAdjustment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueValuationAdjustment.Properties.PopupSizeable = true;
            this.lueValuationAdjustment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lueValuationAdjustment.Size = new System.Drawing.Size(427, 20);
            this.lueValuationAdjustment.TabIndex = 25;
            this.lueValuationAdjustment.SelectedIndexChanged += new System.EventHandler(this.OnValuationAdjustmentChanged);
            // 
            // lueValuationMethod
            // 
            this.lueValuationMethod.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.lueValuationMethod, 6);
            this.lueValuationMethod.EditValue = "";
            this.lueValuationMethod.Location = new System.Drawing.Point(136, 185);
            this.lueValuationMethod.Name = "lueValuationMethod";
            this.lueValuationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueValuationMethod.Properties.PopupSizeable = true;
            this.lueValuationMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lueValuationMethod.Size = new System.Drawing.Size(427, 20);
            this.lueValuationMethod.TabIndex = 23;
            this.lueValuationMethod.SelectedIndexChanged += new System.EventHandler(this.OnValuationMethodChanged);
            // 
            // txtPercent
            // 
            this.txtPercent.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPercent.EditMask = "100(\\.0{1,2})?|[0-9]{1,2}(\\.[0-9]{1,2})?";
            this.txtPercent.Location = new System.Drawing.Point(631, 212);
            this.txtPercent.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Properties.Mask.EditMask = "100(\\.0{1,2})?|[0-9]{1,2}(\\.[0-9]{1,2})?";
            this.txtPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPercent.Properties.Mask.ShowPlaceHolders = false;
            this.txtPercent.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtPercent, "PercentageDecimalPoint2");
            this.txtPercent.SelectAllOnEnter = false;
            this.txtPercent.ShowPlaceHolders = false;
            this.txtPercent.Size = new System.Drawing.Size(75, 20);
            this.txtPercent.TabIndex = 27;
            this.txtPercent.TextBehavior.CueBannerText = null;
            this.txtPercent.UseMaskAsDisplayFormat = true;
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPercent.Location = new System.Drawing.Point(584, 216);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(41, 13);
            this.lblPercent.TabIndex = 26;
            this.lblPercent.Text = "Percent:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Location = new System.Drawing.Point(395, 61);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description:";
            // 
            // memDescription
            // 
            this.tlpAccountProduct.SetColumnSpan(this.memDescription, 3);
            this.memDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memDescription.Location = new System.Drawing.Point(458, 57);
            this.memDescription.Name = "memDescription";
            this.memDescription.Properties.MaxLength = 50;
            this.tlpAccountProduct.SetRowSpan(this.memDescription, 3);
            this.memDescription.Size = new System.Drawing.Size(248, 41);
            this.memDescription.TabIndex = 11;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.txtCustomer, 8);
            this.txtCustomer.EditMask = "";
            this.txtCustomer.Location = new System.Drawing.Point(136, 3);
            this.txtCustomer.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Properties.ReadOnly = true;
            this.txtCustomer.SelectAllOnEnter = false;
            this.txtCustomer.ShowPlaceHolders = true;
            this.txtCustomer.Size = new System.Drawing.Size(570, 20);
            this.txtCustomer.TabIndex = 1;
            this.txtCustomer.TabStop = false;
            this.txtCustomer.TextBehavior.CueBannerText = null;
            this.txtCustomer.UseMaskAsDisplayFormat = false;
            // 
            // lueVatRate
            // 
            this.lueVatRate.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.lueVatRate, 6);
            this.lueVatRate.Location = new System.Drawing.Point(136, 158);
            this.lueVatRate.Name = "lueVatRate";
            this.lueVatRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueVatRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lueVatRate.Size = new System.Drawing.Size(427, 20);
            this.lueVatRate.TabIndex = 21;
            this.lueVatRate.SelectedIndexChanged += new System.EventHandler(this.OnVatRateChanged);
            // 
            // lblItemValue
            // 
            this.lblItemValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblItemValue.Location = new System.Drawing.Point(210, 108);
            this.lblItemValue.Name = "lblItemValue";
            this.lblItemValue.Size = new System.Drawing.Size(55, 13);
            this.lblItemValue.TabIndex = 14;
            this.lblItemValue.Text = "Item Value:";
            // 
            // lblNetWeight
            // 
            this.lblNetWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetWeight.Location = new System.Drawing.Point(381, 108);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Size = new System.Drawing.Size(71, 13);
            this.lblNetWeight.TabIndex = 16;
            this.lblNetWeight.Text = "Net Mass [38]:";
            // 
            // txtNetWeight
            // 
            this.txtNetWeight.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetWeight.Location = new System.Drawing.Point(458, 104);
            this.txtNetWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtNetWeight, "NetMass");
            this.txtNetWeight.SelectAllOnEnter = false;
            this.txtNetWeight.ShowPlaceHolders = false;
            this.txtNetWeight.Size = new System.Drawing.Size(105, 20);
            this.txtNetWeight.TabIndex = 17;
            this.txtNetWeight.TextBehavior.CueBannerText = null;
            this.txtNetWeight.UseMaskAsDisplayFormat = true;
            // 
            // txtItemValue
            // 
            this.txtItemValue.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountProduct.SetColumnSpan(this.txtItemValue, 2);
            this.txtItemValue.EditMask = "";
            this.txtItemValue.Location = new System.Drawing.Point(271, 104);
            this.txtItemValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtItemValue.Name = "txtItemValue";
            this.txtItemValue.SelectAllOnEnter = false;
            this.txtItemValue.ShowPlaceHolders = true;
            this.txtItemValue.Size = new System.Drawing.Size(81, 20);
            this.txtItemValue.TabIndex = 15;
            this.txtItemValue.TextBehavior.CueBannerText = null;
            this.txtItemValue.UseMaskAsDisplayFormat = false;
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossMass.Location = new System.Drawing.Point(371, 135);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(81, 13);
            this.lblGrossMass.TabIndex = 18;
            this.lblGrossMass.Text = "Gross Mass [35]:";
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossWeight.Location = new System.Drawing.Point(458, 131);
            this.txtGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtGrossWeight, "NetMass");
            this.txtGrossWeight.SelectAllOnEnter = false;
            this.txtGrossWeight.ShowPlaceHolders = false;
            this.txtGrossWeight.Size = new System.Drawing.Size(105, 20);
            this.txtGrossWeight.TabIndex = 19;
            this.txtGrossWeight.TextBehavior.CueBannerText = null;
            this.txtGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(523, 331);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(616, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // pnlAccountProduct
            // 
            this.pnlAccountProduct.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAccountProduct.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (102)))), ((int) (((byte) (147)))), ((int) (((byte) (207)))));
            this.pnlAccountProduct.Description = "Enter or amend the details of the product.";
            this.pnlAccountProduct.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pnlAccountProduct.Location = new System.Drawing.Point(0, 0);
            this.pnlAccountProduct.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAccountProduct.Name = "pnlAccountProduct";
            this.pnlAccountProduct.Size = new System.Drawing.Size(725, 50);
            this.pnlAccountProduct.TabIndex = 0;
            this.pnlAccountProduct.Title = "Product Details";
            // 
            // cbmProducts
            // 
            this.cbmProducts.BoundType = typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product);
            numericConverter1.FormatString = "F3";
            numericConverter2.FormatString = "F3";
            listConverter1.ListSource = null;
            listConverter2.ListSource = null;
            listConverter3.ListSource = null;
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkActive, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "IsActive"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memDescription, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "Description"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNetWeight, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "NetWeight", numericConverter1));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "GrossWeight", numericConverter2));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPercent, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "ValuationAdjustmentPercentage"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtItemValue, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "UnitPrice"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtProductCode, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "ProductCode"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCommodityCode, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "CommodityCode"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCurrencyCode, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "Currency"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAdditionalCommodityCode, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "CommodityAdditionalCode"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueValuationMethod, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "ValuationMethod", listConverter1));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueValuationAdjustment, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "ValuationAdjustmentCode", listConverter2));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueVatRate, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "VatRate", listConverter3));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beSupplier, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "SupplierShortCode"));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSupplier, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "SupplierName", defaultConverter1));
            this.cbmProducts.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomer, typeof (CYRETIX.Sequoia.Client.Crm.DataModel.Product), "Customer", defaultConverter2));
            // 
            // ProductEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tlpAccountProduct);
            this.Controls.Add(this.pnlAccountProduct);
            this.Name = "ProductEditorView";
            this.Size = new System.Drawing.Size(725, 362);
            this.tlpAccountProduct.ResumeLayout(false);
            this.tlpAccountProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.txtSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.beSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.beCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtAdditionalCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.beCurrencyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.lueValuationAdjustment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.lueValuationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.memDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.lueVatRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtNetWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtItemValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.cbmProducts)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

	    private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar pnlAccountProduct;
        private System.Windows.Forms.TableLayoutPanel tlpAccountProduct;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblSupplier;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblCommodityCode;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCommodityCode;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAdditionalCommodityCode;
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraEditors.LabelControl lblItemValue;
        private DevExpress.XtraEditors.LabelControl lblNetWeight;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblVatRate;
        private DevExpress.XtraEditors.LabelControl lblValuationMethod;
        private DevExpress.XtraEditors.LabelControl lblValuationAdjustment;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regexProvider;
        private DevExpress.XtraEditors.LabelControl lblPercent;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCurrencyCode;
        internal DevExpress.XtraEditors.MemoEdit memDescription;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetWeight;
        internal DevExpress.XtraEditors.CheckEdit chkActive;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtProductCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemValue;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPercent;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit lueValuationAdjustment;
        private DevExpress.XtraEditors.ComboBoxEdit lueValuationMethod;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplier;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beSupplier;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomer;
        private FensaFen.UI.WinForms.ControlBindingManager cbmProducts;
        private DevExpress.XtraEditors.ComboBoxEdit lueVatRate;
        private DevExpress.XtraEditors.LabelControl lblGrossMass;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossWeight;
	}
}
