namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public partial class StockDeclarationCombinedDeclarationTypeView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockDeclarationCombinedDeclarationTypeView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.beDeliveryTerms = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDeliveryTerms = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMrn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.txtInvoiceTotal = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beExporter = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beInvoiceCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblInvoiceTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblRepresentation = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblDucr = new DevExpress.XtraEditors.LabelControl();
            this.tlpStockDeclarationView = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.beTransportCountryAtBorder = new DevExpress.XtraEditors.ButtonEdit();
            this.lblTransportCountryAtBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblNatureOfTransaction = new DevExpress.XtraEditors.LabelControl();
            this.cboNatureOfTransaction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beDispatchCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.cboRepresentativeStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beDeliveryTermUnLocode = new DevExpress.XtraEditors.ButtonEdit();
            this.cboTransportModeAtBorder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDeliveryTermCtryLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlUnderscore = new System.Windows.Forms.Panel();
            this.lblFreightApportionment = new DevExpress.XtraEditors.LabelControl();
            this.lueFreightApportionment = new DevExpress.XtraEditors.LookUpEdit();
            this.beAirportOfLoading = new DevExpress.XtraEditors.ButtonEdit();
            this.lblAirportOfLoading = new DevExpress.XtraEditors.LabelControl();
            this.txtAirTransportCosts = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAirTransportCostsCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beTotalFreightChargesCurr = new DevExpress.XtraEditors.ButtonEdit();
            this.txtTotalFreightCharges = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTransportCosts = new DevExpress.XtraEditors.LabelControl();
            this.txtTransportCosts = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTransportCostsCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beAllowableDiscountCurr = new DevExpress.XtraEditors.ButtonEdit();
            this.txtAllowableDiscountAmount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAllowableDiscountAmountCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblAllowableDiscountAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblPercentage = new DevExpress.XtraEditors.LabelControl();
            this.txtAllowableDiscountPercentage = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblAllowableDiscountPercentage = new DevExpress.XtraEditors.LabelControl();
            this.txtInsuranceCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtInsurance = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beInsuranceCurr = new DevExpress.XtraEditors.ButtonEdit();
            this.lblInsurance = new DevExpress.XtraEditors.LabelControl();
            this.txtOtherChargesCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOtherCharges = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beOtherChargesCurr = new DevExpress.XtraEditors.ButtonEdit();
            this.lblOtherCharges = new DevExpress.XtraEditors.LabelControl();
            this.txtVatAdjustmentCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtVatAdjustment = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beVatAdjustmentCurr = new DevExpress.XtraEditors.ButtonEdit();
            this.lblAirTransportCosts = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalFreightCharges = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.lblVatAdjustment = new DevExpress.XtraEditors.LabelControl();
            this.txtTransportCostCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAllowableDiscountPercentageCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlVbu = new System.Windows.Forms.Panel();
            this.pnlOtherAdditionsAndDeductionsPlaceholder = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTerms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beExporter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInvoiceCurrency.Properties)).BeginInit();
            this.tlpStockDeclarationView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountryAtBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTermUnLocode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportModeAtBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryTermCtryLocation.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueFreightApportionment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAirportOfLoading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirTransportCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirTransportCostsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTotalFreightChargesCurr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFreightCharges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCostsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAllowableDiscountCurr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountAmountCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsuranceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsurance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInsuranceCurr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherChargesCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherCharges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOtherChargesCurr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatAdjustmentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatAdjustment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beVatAdjustmentCurr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCostCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountPercentageCode.Properties)).BeginInit();
            this.pnlVbu.SuspendLayout();
            this.SuspendLayout();
            // 
            // beDeliveryTerms
            // 
            this.beDeliveryTerms.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.beDeliveryTerms, 2);
            this.beDeliveryTerms.Location = new System.Drawing.Point(149, 192);
            this.beDeliveryTerms.Name = "beDeliveryTerms";
            this.beDeliveryTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beDeliveryTerms.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beDeliveryTerms.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeliveryTerms.Properties.Mask.ShowPlaceHolders = false;
            this.beDeliveryTerms.Size = new System.Drawing.Size(72, 20);
            this.beDeliveryTerms.TabIndex = 16;
            this.beDeliveryTerms.Tag = "4/1";
            // 
            // lblDeliveryTerms
            // 
            this.lblDeliveryTerms.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDeliveryTerms.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeliveryTerms.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeliveryTerms.Location = new System.Drawing.Point(3, 196);
            this.lblDeliveryTerms.Name = "lblDeliveryTerms";
            this.lblDeliveryTerms.Size = new System.Drawing.Size(140, 13);
            this.lblDeliveryTerms.TabIndex = 15;
            this.lblDeliveryTerms.Text = "Delivery Terms [20]";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Location = new System.Drawing.Point(241, 250);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(107, 13);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "Border Trpt Mode [25]";
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.txtMrn, 6);
            this.txtMrn.EditMask = "";
            this.txtMrn.Location = new System.Drawing.Point(149, 3);
            this.txtMrn.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.SelectAllOnEnter = false;
            this.txtMrn.ShowPlaceHolders = true;
            this.txtMrn.Size = new System.Drawing.Size(440, 20);
            this.txtMrn.TabIndex = 1;
            this.txtMrn.TextBehavior.CueBannerText = null;
            this.txtMrn.UseMaskAsDisplayFormat = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Location = new System.Drawing.Point(117, 7);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 0;
            this.lblMrn.Text = "MRN:";
            // 
            // txtInvoiceTotal
            // 
            this.txtInvoiceTotal.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.txtInvoiceTotal, 2);
            this.txtInvoiceTotal.EditMask = "";
            this.txtInvoiceTotal.Location = new System.Drawing.Point(227, 165);
            this.txtInvoiceTotal.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtInvoiceTotal.Name = "txtInvoiceTotal";
            this.txtInvoiceTotal.SelectAllOnEnter = false;
            this.txtInvoiceTotal.ShowPlaceHolders = true;
            this.txtInvoiceTotal.Size = new System.Drawing.Size(211, 20);
            this.txtInvoiceTotal.TabIndex = 14;
            this.txtInvoiceTotal.TextBehavior.CueBannerText = null;
            this.txtInvoiceTotal.UseMaskAsDisplayFormat = false;
            this.txtInvoiceTotal.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtTraderReference
            // 
            this.txtTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.txtTraderReference, 6);
            this.txtTraderReference.EditMask = "[A-Z0-9-]{0,19}";
            this.txtTraderReference.Location = new System.Drawing.Point(149, 111);
            this.txtTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Name = "txtTraderReference";
            this.txtTraderReference.Properties.Mask.EditMask = "[A-Z0-9-]{0,19}";
            this.txtTraderReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderReference.SelectAllOnEnter = false;
            this.txtTraderReference.ShowPlaceHolders = false;
            this.txtTraderReference.Size = new System.Drawing.Size(440, 20);
            this.txtTraderReference.TabIndex = 9;
            this.txtTraderReference.TextBehavior.CueBannerText = null;
            this.txtTraderReference.UseMaskAsDisplayFormat = false;
            // 
            // beExporter
            // 
            this.beExporter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.beExporter, 6);
            this.beExporter.Location = new System.Drawing.Point(149, 57);
            this.beExporter.Name = "beExporter";
            this.beExporter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beExporter.Size = new System.Drawing.Size(440, 20);
            this.beExporter.TabIndex = 5;
            this.beExporter.Validated += new System.EventHandler(this.OnExporterValidated);
            // 
            // txtDucr
            // 
            this.txtDucr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.txtDucr, 6);
            this.txtDucr.EditMask = "";
            this.txtDucr.Location = new System.Drawing.Point(149, 30);
            this.txtDucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDucr.Name = "txtDucr";
            this.txtDucr.SelectAllOnEnter = false;
            this.txtDucr.ShowPlaceHolders = true;
            this.txtDucr.Size = new System.Drawing.Size(440, 20);
            this.txtDucr.TabIndex = 3;
            this.txtDucr.TextBehavior.CueBannerText = null;
            this.txtDucr.UseMaskAsDisplayFormat = false;
            // 
            // beInvoiceCurrency
            // 
            this.beInvoiceCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.beInvoiceCurrency, 2);
            this.beInvoiceCurrency.EditMask = "[A-Z]{3}";
            this.beInvoiceCurrency.Location = new System.Drawing.Point(149, 165);
            this.beInvoiceCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInvoiceCurrency.Name = "beInvoiceCurrency";
            this.beInvoiceCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beInvoiceCurrency.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beInvoiceCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInvoiceCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beInvoiceCurrency.ShowPlaceHolders = false;
            this.beInvoiceCurrency.Size = new System.Drawing.Size(72, 20);
            this.beInvoiceCurrency.TabIndex = 13;
            this.beInvoiceCurrency.TextBehavior.CueBannerText = null;
            this.beInvoiceCurrency.UseMaskAsDisplayFormat = false;
            // 
            // lblInvoiceTotal
            // 
            this.lblInvoiceTotal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoiceTotal.Location = new System.Drawing.Point(58, 169);
            this.lblInvoiceTotal.Name = "lblInvoiceTotal";
            this.lblInvoiceTotal.Size = new System.Drawing.Size(85, 13);
            this.lblInvoiceTotal.TabIndex = 12;
            this.lblInvoiceTotal.Text = "Invoice Total [22]";
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatchCountry.Location = new System.Drawing.Point(31, 142);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(112, 13);
            this.lblDispatchCountry.TabIndex = 10;
            this.lblDispatchCountry.Text = "Dispatch Country [15a]";
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderReference.Location = new System.Drawing.Point(35, 115);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(108, 13);
            this.lblTraderReference.TabIndex = 8;
            this.lblTraderReference.Text = "Trader Reference [07]";
            // 
            // lblRepresentation
            // 
            this.lblRepresentation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRepresentation.Location = new System.Drawing.Point(63, 88);
            this.lblRepresentation.Name = "lblRepresentation";
            this.lblRepresentation.Size = new System.Drawing.Size(80, 13);
            this.lblRepresentation.TabIndex = 6;
            this.lblRepresentation.Text = "Repr Status [14]";
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Location = new System.Drawing.Point(78, 61);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(65, 13);
            this.lblConsignor.TabIndex = 4;
            this.lblConsignor.Text = "Exporter [02]";
            // 
            // lblDucr
            // 
            this.lblDucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDucr.Location = new System.Drawing.Point(92, 34);
            this.lblDucr.Name = "lblDucr";
            this.lblDucr.Size = new System.Drawing.Size(51, 13);
            this.lblDucr.TabIndex = 2;
            this.lblDucr.Text = "DUCR [44]";
            // 
            // tlpStockDeclarationView
            // 
            this.tlpStockDeclarationView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.ColumnCount = 7;
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpStockDeclarationView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tlpStockDeclarationView.Controls.Add(this.lblDucr, 0, 1);
            this.tlpStockDeclarationView.Controls.Add(this.lblConsignor, 0, 2);
            this.tlpStockDeclarationView.Controls.Add(this.lblRepresentation, 0, 3);
            this.tlpStockDeclarationView.Controls.Add(this.lblTraderReference, 0, 4);
            this.tlpStockDeclarationView.Controls.Add(this.lblDispatchCountry, 0, 5);
            this.tlpStockDeclarationView.Controls.Add(this.txtDucr, 1, 1);
            this.tlpStockDeclarationView.Controls.Add(this.beExporter, 1, 2);
            this.tlpStockDeclarationView.Controls.Add(this.lblMrn, 0, 0);
            this.tlpStockDeclarationView.Controls.Add(this.txtMrn, 1, 0);
            this.tlpStockDeclarationView.Controls.Add(this.lblInvoiceTotal, 0, 6);
            this.tlpStockDeclarationView.Controls.Add(this.beInvoiceCurrency, 1, 6);
            this.tlpStockDeclarationView.Controls.Add(this.txtInvoiceTotal, 3, 6);
            this.tlpStockDeclarationView.Controls.Add(this.labelControl1, 3, 7);
            this.tlpStockDeclarationView.Controls.Add(this.labelControl4, 3, 8);
            this.tlpStockDeclarationView.Controls.Add(this.beDeliveryTerms, 1, 7);
            this.tlpStockDeclarationView.Controls.Add(this.lblDeliveryTerms, 0, 7);
            this.tlpStockDeclarationView.Controls.Add(this.beTransportCountryAtBorder, 1, 9);
            this.tlpStockDeclarationView.Controls.Add(this.lblTransportCountryAtBorder, 0, 9);
            this.tlpStockDeclarationView.Controls.Add(this.lblNatureOfTransaction, 0, 10);
            this.tlpStockDeclarationView.Controls.Add(this.cboNatureOfTransaction, 1, 10);
            this.tlpStockDeclarationView.Controls.Add(this.beDispatchCountry, 1, 5);
            this.tlpStockDeclarationView.Controls.Add(this.txtTraderReference, 1, 4);
            this.tlpStockDeclarationView.Controls.Add(this.cboRepresentativeStatus, 1, 3);
            this.tlpStockDeclarationView.Controls.Add(this.labelControl2, 3, 9);
            this.tlpStockDeclarationView.Controls.Add(this.beDeliveryTermUnLocode, 4, 7);
            this.tlpStockDeclarationView.Controls.Add(this.cboTransportModeAtBorder, 4, 9);
            this.tlpStockDeclarationView.Controls.Add(this.labelControl3, 5, 7);
            this.tlpStockDeclarationView.Controls.Add(this.txtDeliveryTermCtryLocation, 4, 8);
            this.tlpStockDeclarationView.Location = new System.Drawing.Point(6, 8);
            this.tlpStockDeclarationView.Name = "tlpStockDeclarationView";
            this.tlpStockDeclarationView.RowCount = 13;
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockDeclarationView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpStockDeclarationView.Size = new System.Drawing.Size(592, 312);
            this.tlpStockDeclarationView.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(227, 196);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(121, 13);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "UN/LOCODE";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(227, 223);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(121, 13);
            this.labelControl4.TabIndex = 20;
            this.labelControl4.Text = "Ctry && Location";
            // 
            // beTransportCountryAtBorder
            // 
            this.beTransportCountryAtBorder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.beTransportCountryAtBorder, 2);
            this.beTransportCountryAtBorder.Location = new System.Drawing.Point(149, 246);
            this.beTransportCountryAtBorder.Name = "beTransportCountryAtBorder";
            this.beTransportCountryAtBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beTransportCountryAtBorder.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beTransportCountryAtBorder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTransportCountryAtBorder.Properties.Mask.ShowPlaceHolders = false;
            this.beTransportCountryAtBorder.Size = new System.Drawing.Size(72, 20);
            this.beTransportCountryAtBorder.TabIndex = 23;
            this.beTransportCountryAtBorder.Tag = "7/14";
            // 
            // lblTransportCountryAtBorder
            // 
            this.lblTransportCountryAtBorder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportCountryAtBorder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportCountryAtBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportCountryAtBorder.Location = new System.Drawing.Point(3, 250);
            this.lblTransportCountryAtBorder.Name = "lblTransportCountryAtBorder";
            this.lblTransportCountryAtBorder.Size = new System.Drawing.Size(140, 13);
            this.lblTransportCountryAtBorder.TabIndex = 22;
            this.lblTransportCountryAtBorder.Text = "Border Trpt Ctry [21]";
            // 
            // lblNatureOfTransaction
            // 
            this.lblNatureOfTransaction.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblNatureOfTransaction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNatureOfTransaction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNatureOfTransaction.Location = new System.Drawing.Point(3, 277);
            this.lblNatureOfTransaction.Name = "lblNatureOfTransaction";
            this.lblNatureOfTransaction.Size = new System.Drawing.Size(140, 13);
            this.lblNatureOfTransaction.TabIndex = 26;
            this.lblNatureOfTransaction.Text = "Nature of Transaction [24]";
            // 
            // cboNatureOfTransaction
            // 
            this.cboNatureOfTransaction.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.cboNatureOfTransaction, 2);
            this.cboNatureOfTransaction.Location = new System.Drawing.Point(149, 273);
            this.cboNatureOfTransaction.Name = "cboNatureOfTransaction";
            this.cboNatureOfTransaction.Properties.ActionButtonIndex = 1;
            this.cboNatureOfTransaction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboNatureOfTransaction.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboNatureOfTransaction.Properties.PopupFormMinSize = new System.Drawing.Size(500, 165);
            this.cboNatureOfTransaction.Properties.PopupFormSize = new System.Drawing.Size(500, 130);
            this.cboNatureOfTransaction.Properties.PopupSizeable = true;
            this.cboNatureOfTransaction.Size = new System.Drawing.Size(72, 20);
            this.cboNatureOfTransaction.TabIndex = 27;
            this.cboNatureOfTransaction.Tag = "8/5";
            this.cboNatureOfTransaction.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboNatureOfTransaction.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnPopup);
            this.cboNatureOfTransaction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboNatureOfTransaction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboNatureOfTransaction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboNatureOfTransaction.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // beDispatchCountry
            // 
            this.beDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.beDispatchCountry, 2);
            this.beDispatchCountry.EditMask = "[A-Z]{2}?";
            this.beDispatchCountry.Location = new System.Drawing.Point(149, 138);
            this.beDispatchCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDispatchCountry.Name = "beDispatchCountry";
            this.beDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDispatchCountry.ShowPlaceHolders = false;
            this.beDispatchCountry.Size = new System.Drawing.Size(72, 20);
            this.beDispatchCountry.TabIndex = 11;
            this.beDispatchCountry.TextBehavior.CueBannerText = null;
            this.beDispatchCountry.UseMaskAsDisplayFormat = false;
            // 
            // cboRepresentativeStatus
            // 
            this.tlpStockDeclarationView.SetColumnSpan(this.cboRepresentativeStatus, 3);
            this.cboRepresentativeStatus.EditValue = "";
            this.cboRepresentativeStatus.Location = new System.Drawing.Point(149, 84);
            this.cboRepresentativeStatus.Name = "cboRepresentativeStatus";
            this.cboRepresentativeStatus.Properties.ActionButtonIndex = 1;
            this.cboRepresentativeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRepresentativeStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboRepresentativeStatus.Size = new System.Drawing.Size(102, 20);
            this.cboRepresentativeStatus.TabIndex = 7;
            this.cboRepresentativeStatus.Tag = "3/21";
            this.cboRepresentativeStatus.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            // 
            // beDeliveryTermUnLocode
            // 
            this.beDeliveryTermUnLocode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beDeliveryTermUnLocode.Location = new System.Drawing.Point(354, 192);
            this.beDeliveryTermUnLocode.Name = "beDeliveryTermUnLocode";
            this.beDeliveryTermUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beDeliveryTermUnLocode.Properties.Mask.EditMask = "[A-Z]{5}";
            this.beDeliveryTermUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeliveryTermUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.beDeliveryTermUnLocode.Size = new System.Drawing.Size(84, 20);
            this.beDeliveryTermUnLocode.TabIndex = 18;
            this.beDeliveryTermUnLocode.Tag = "4/1";
            // 
            // cboTransportModeAtBorder
            // 
            this.cboTransportModeAtBorder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboTransportModeAtBorder.Location = new System.Drawing.Point(354, 246);
            this.cboTransportModeAtBorder.Name = "cboTransportModeAtBorder";
            this.cboTransportModeAtBorder.Properties.ActionButtonIndex = 1;
            this.cboTransportModeAtBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTransportModeAtBorder.Properties.PopupSizeable = true;
            this.cboTransportModeAtBorder.Size = new System.Drawing.Size(84, 20);
            this.cboTransportModeAtBorder.TabIndex = 25;
            this.cboTransportModeAtBorder.Tag = "8/5";
            this.cboTransportModeAtBorder.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboTransportModeAtBorder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportModeAtBorder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportModeAtBorder.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportModeAtBorder.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Location = new System.Drawing.Point(444, 196);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 13);
            this.labelControl3.TabIndex = 19;
            this.labelControl3.Text = "Or";
            // 
            // txtDeliveryTermCtryLocation
            // 
            this.txtDeliveryTermCtryLocation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpStockDeclarationView.SetColumnSpan(this.txtDeliveryTermCtryLocation, 3);
            this.txtDeliveryTermCtryLocation.EditMask = "[A-Z]{2}[A-Z0-9 ]{0,35}";
            this.txtDeliveryTermCtryLocation.Location = new System.Drawing.Point(354, 219);
            this.txtDeliveryTermCtryLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeliveryTermCtryLocation.Name = "txtDeliveryTermCtryLocation";
            this.txtDeliveryTermCtryLocation.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtDeliveryTermCtryLocation.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDeliveryTermCtryLocation.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9 ]{0,35}";
            this.txtDeliveryTermCtryLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeliveryTermCtryLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtDeliveryTermCtryLocation.SelectAllOnEnter = true;
            this.txtDeliveryTermCtryLocation.ShowPlaceHolders = false;
            this.txtDeliveryTermCtryLocation.Size = new System.Drawing.Size(235, 20);
            this.txtDeliveryTermCtryLocation.TabIndex = 21;
            this.txtDeliveryTermCtryLocation.Tag = "4/1";
            this.txtDeliveryTermCtryLocation.TextBehavior.CueBannerText = null;
            this.txtDeliveryTermCtryLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtDeliveryTermCtryLocation.UseMaskAsDisplayFormat = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel2.Controls.Add(this.pnlUnderscore, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblFreightApportionment, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lueFreightApportionment, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.beAirportOfLoading, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAirportOfLoading, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAirTransportCosts, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtAirTransportCostsCode, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.beTotalFreightChargesCurr, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtTotalFreightCharges, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblTransportCosts, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtTransportCosts, 5, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtTransportCostsCode, 7, 5);
            this.tableLayoutPanel2.Controls.Add(this.beAllowableDiscountCurr, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtAllowableDiscountAmount, 5, 6);
            this.tableLayoutPanel2.Controls.Add(this.txtAllowableDiscountAmountCode, 7, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblAllowableDiscountAmount, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lblPercentage, 6, 7);
            this.tableLayoutPanel2.Controls.Add(this.txtAllowableDiscountPercentage, 5, 7);
            this.tableLayoutPanel2.Controls.Add(this.lblAllowableDiscountPercentage, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.txtInsuranceCode, 7, 8);
            this.tableLayoutPanel2.Controls.Add(this.txtInsurance, 5, 8);
            this.tableLayoutPanel2.Controls.Add(this.beInsuranceCurr, 4, 8);
            this.tableLayoutPanel2.Controls.Add(this.lblInsurance, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.txtOtherChargesCode, 7, 9);
            this.tableLayoutPanel2.Controls.Add(this.txtOtherCharges, 5, 9);
            this.tableLayoutPanel2.Controls.Add(this.beOtherChargesCurr, 4, 9);
            this.tableLayoutPanel2.Controls.Add(this.lblOtherCharges, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.txtVatAdjustmentCode, 7, 10);
            this.tableLayoutPanel2.Controls.Add(this.txtVatAdjustment, 5, 10);
            this.tableLayoutPanel2.Controls.Add(this.beVatAdjustmentCurr, 4, 10);
            this.tableLayoutPanel2.Controls.Add(this.lblAirTransportCosts, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblTotalFreightCharges, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrency, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAmount, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCode, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblVatAdjustment, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.txtTransportCostCurrency, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtAllowableDiscountPercentageCode, 7, 7);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 11;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(425, 270);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pnlUnderscore
            // 
            this.pnlUnderscore.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlUnderscore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel2.SetColumnSpan(this.pnlUnderscore, 4);
            this.pnlUnderscore.Location = new System.Drawing.Point(200, 54);
            this.pnlUnderscore.Name = "pnlUnderscore";
            this.pnlUnderscore.Size = new System.Drawing.Size(222, 1);
            this.pnlUnderscore.TabIndex = 8;
            // 
            // lblFreightApportionment
            // 
            this.lblFreightApportionment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFreightApportionment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFreightApportionment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblFreightApportionment, 2);
            this.lblFreightApportionment.Location = new System.Drawing.Point(3, 7);
            this.lblFreightApportionment.Name = "lblFreightApportionment";
            this.lblFreightApportionment.Size = new System.Drawing.Size(102, 13);
            this.lblFreightApportionment.TabIndex = 0;
            this.lblFreightApportionment.Text = "Apportioned By [64]";
            // 
            // lueFreightApportionment
            // 
            this.lueFreightApportionment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.SetColumnSpan(this.lueFreightApportionment, 2);
            this.lueFreightApportionment.EditValue = "";
            this.lueFreightApportionment.Location = new System.Drawing.Point(111, 3);
            this.lueFreightApportionment.Name = "lueFreightApportionment";
            this.lueFreightApportionment.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.lueFreightApportionment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueFreightApportionment.Properties.DropDownRows = 3;
            this.lueFreightApportionment.Properties.NullText = "";
            this.lueFreightApportionment.Properties.PopupFormMinSize = new System.Drawing.Size(110, 40);
            this.lueFreightApportionment.Properties.PopupWidth = 110;
            this.lueFreightApportionment.Properties.ShowFooter = false;
            this.lueFreightApportionment.Size = new System.Drawing.Size(83, 20);
            this.lueFreightApportionment.TabIndex = 1;
            this.lueFreightApportionment.Tag = "4/9";
            // 
            // beAirportOfLoading
            // 
            this.beAirportOfLoading.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beAirportOfLoading.Location = new System.Drawing.Point(137, 30);
            this.beAirportOfLoading.Name = "beAirportOfLoading";
            this.beAirportOfLoading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beAirportOfLoading.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beAirportOfLoading.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAirportOfLoading.Properties.Mask.ShowPlaceHolders = false;
            this.beAirportOfLoading.Size = new System.Drawing.Size(57, 20);
            this.beAirportOfLoading.TabIndex = 3;
            this.beAirportOfLoading.Tag = "4/9";
            // 
            // lblAirportOfLoading
            // 
            this.lblAirportOfLoading.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAirportOfLoading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAirportOfLoading, 3);
            this.lblAirportOfLoading.Location = new System.Drawing.Point(20, 32);
            this.lblAirportOfLoading.Name = "lblAirportOfLoading";
            this.lblAirportOfLoading.Size = new System.Drawing.Size(111, 13);
            this.lblAirportOfLoading.TabIndex = 2;
            this.lblAirportOfLoading.Text = "Airport Of Loading [61]";
            // 
            // txtAirTransportCosts
            // 
            this.txtAirTransportCosts.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAirTransportCosts.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtAirTransportCosts.Location = new System.Drawing.Point(263, 57);
            this.txtAirTransportCosts.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCosts.Name = "txtAirTransportCosts";
            this.txtAirTransportCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAirTransportCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAirTransportCosts.Properties.DisplayFormat.FormatString = "F2";
            this.txtAirTransportCosts.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAirTransportCosts.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtAirTransportCosts.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCosts.Properties.Mask.ShowPlaceHolders = false;
            this.txtAirTransportCosts.SelectAllOnEnter = true;
            this.txtAirTransportCosts.ShowPlaceHolders = false;
            this.txtAirTransportCosts.Size = new System.Drawing.Size(95, 20);
            this.txtAirTransportCosts.TabIndex = 9;
            this.txtAirTransportCosts.Tag = "4/9";
            this.txtAirTransportCosts.TextBehavior.CueBannerText = null;
            this.txtAirTransportCosts.TextBehavior.SelectAllOnEnter = true;
            this.txtAirTransportCosts.UseMaskAsDisplayFormat = false;
            this.txtAirTransportCosts.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAirTransportCostsCode
            // 
            this.txtAirTransportCostsCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAirTransportCostsCode.EditMask = "[A-Z]{2}";
            this.txtAirTransportCostsCode.Location = new System.Drawing.Point(385, 57);
            this.txtAirTransportCostsCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCostsCode.Name = "txtAirTransportCostsCode";
            this.txtAirTransportCostsCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtAirTransportCostsCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCostsCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAirTransportCostsCode.Properties.ReadOnly = true;
            this.txtAirTransportCostsCode.SelectAllOnEnter = true;
            this.txtAirTransportCostsCode.ShowPlaceHolders = false;
            this.txtAirTransportCostsCode.Size = new System.Drawing.Size(37, 20);
            this.txtAirTransportCostsCode.TabIndex = 10;
            this.txtAirTransportCostsCode.TabStop = false;
            this.txtAirTransportCostsCode.Tag = "";
            this.txtAirTransportCostsCode.TextBehavior.CueBannerText = null;
            this.txtAirTransportCostsCode.TextBehavior.SelectAllOnEnter = true;
            this.txtAirTransportCostsCode.UseMaskAsDisplayFormat = false;
            // 
            // beTotalFreightChargesCurr
            // 
            this.beTotalFreightChargesCurr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beTotalFreightChargesCurr.Location = new System.Drawing.Point(200, 84);
            this.beTotalFreightChargesCurr.Name = "beTotalFreightChargesCurr";
            this.beTotalFreightChargesCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beTotalFreightChargesCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beTotalFreightChargesCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTotalFreightChargesCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beTotalFreightChargesCurr.Size = new System.Drawing.Size(57, 20);
            this.beTotalFreightChargesCurr.TabIndex = 12;
            this.beTotalFreightChargesCurr.Tag = "4/9";
            // 
            // txtTotalFreightCharges
            // 
            this.txtTotalFreightCharges.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTotalFreightCharges.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtTotalFreightCharges.Location = new System.Drawing.Point(263, 84);
            this.txtTotalFreightCharges.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalFreightCharges.Name = "txtTotalFreightCharges";
            this.txtTotalFreightCharges.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalFreightCharges.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalFreightCharges.Properties.DisplayFormat.FormatString = "F2";
            this.txtTotalFreightCharges.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalFreightCharges.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtTotalFreightCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalFreightCharges.Properties.Mask.ShowPlaceHolders = false;
            this.txtTotalFreightCharges.SelectAllOnEnter = true;
            this.txtTotalFreightCharges.ShowPlaceHolders = false;
            this.txtTotalFreightCharges.Size = new System.Drawing.Size(95, 20);
            this.txtTotalFreightCharges.TabIndex = 13;
            this.txtTotalFreightCharges.Tag = "4/9";
            this.txtTotalFreightCharges.TextBehavior.CueBannerText = null;
            this.txtTotalFreightCharges.TextBehavior.SelectAllOnEnter = true;
            this.txtTotalFreightCharges.UseMaskAsDisplayFormat = false;
            this.txtTotalFreightCharges.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblTransportCosts
            // 
            this.lblTransportCosts.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportCosts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportCosts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblTransportCosts, 4);
            this.lblTransportCosts.Location = new System.Drawing.Point(3, 115);
            this.lblTransportCosts.Name = "lblTransportCosts";
            this.lblTransportCosts.Size = new System.Drawing.Size(191, 13);
            this.lblTransportCosts.TabIndex = 14;
            this.lblTransportCosts.Text = "Trpt costs, loading and handling chgs";
            // 
            // txtTransportCosts
            // 
            this.txtTransportCosts.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTransportCosts.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtTransportCosts.Location = new System.Drawing.Point(263, 111);
            this.txtTransportCosts.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCosts.Name = "txtTransportCosts";
            this.txtTransportCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTransportCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTransportCosts.Properties.DisplayFormat.FormatString = "F2";
            this.txtTransportCosts.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTransportCosts.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtTransportCosts.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCosts.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportCosts.Properties.ReadOnly = true;
            this.txtTransportCosts.SelectAllOnEnter = true;
            this.txtTransportCosts.ShowPlaceHolders = false;
            this.txtTransportCosts.Size = new System.Drawing.Size(95, 20);
            this.txtTransportCosts.TabIndex = 16;
            this.txtTransportCosts.TabStop = false;
            this.txtTransportCosts.Tag = "";
            this.txtTransportCosts.TextBehavior.CueBannerText = null;
            this.txtTransportCosts.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportCosts.UseMaskAsDisplayFormat = false;
            // 
            // txtTransportCostsCode
            // 
            this.txtTransportCostsCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTransportCostsCode.EditMask = "[A-Z]{2}";
            this.txtTransportCostsCode.Location = new System.Drawing.Point(385, 111);
            this.txtTransportCostsCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCostsCode.Name = "txtTransportCostsCode";
            this.txtTransportCostsCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtTransportCostsCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCostsCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportCostsCode.Properties.ReadOnly = true;
            this.txtTransportCostsCode.SelectAllOnEnter = true;
            this.txtTransportCostsCode.ShowPlaceHolders = false;
            this.txtTransportCostsCode.Size = new System.Drawing.Size(37, 20);
            this.txtTransportCostsCode.TabIndex = 17;
            this.txtTransportCostsCode.TabStop = false;
            this.txtTransportCostsCode.Tag = "";
            this.txtTransportCostsCode.TextBehavior.CueBannerText = null;
            this.txtTransportCostsCode.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportCostsCode.UseMaskAsDisplayFormat = false;
            // 
            // beAllowableDiscountCurr
            // 
            this.beAllowableDiscountCurr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beAllowableDiscountCurr.Location = new System.Drawing.Point(200, 138);
            this.beAllowableDiscountCurr.Name = "beAllowableDiscountCurr";
            this.beAllowableDiscountCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beAllowableDiscountCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beAllowableDiscountCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAllowableDiscountCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beAllowableDiscountCurr.Size = new System.Drawing.Size(57, 20);
            this.beAllowableDiscountCurr.TabIndex = 19;
            this.beAllowableDiscountCurr.Tag = "4/9";
            // 
            // txtAllowableDiscountAmount
            // 
            this.txtAllowableDiscountAmount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAllowableDiscountAmount.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtAllowableDiscountAmount.Location = new System.Drawing.Point(263, 138);
            this.txtAllowableDiscountAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountAmount.Name = "txtAllowableDiscountAmount";
            this.txtAllowableDiscountAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAllowableDiscountAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAllowableDiscountAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtAllowableDiscountAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAllowableDiscountAmount.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtAllowableDiscountAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtAllowableDiscountAmount.SelectAllOnEnter = true;
            this.txtAllowableDiscountAmount.ShowPlaceHolders = false;
            this.txtAllowableDiscountAmount.Size = new System.Drawing.Size(95, 20);
            this.txtAllowableDiscountAmount.TabIndex = 20;
            this.txtAllowableDiscountAmount.Tag = "4/9";
            this.txtAllowableDiscountAmount.TextBehavior.CueBannerText = null;
            this.txtAllowableDiscountAmount.TextBehavior.SelectAllOnEnter = true;
            this.txtAllowableDiscountAmount.UseMaskAsDisplayFormat = false;
            this.txtAllowableDiscountAmount.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtAllowableDiscountAmountCode
            // 
            this.txtAllowableDiscountAmountCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAllowableDiscountAmountCode.EditMask = "[A-Z]{2}";
            this.txtAllowableDiscountAmountCode.Location = new System.Drawing.Point(385, 138);
            this.txtAllowableDiscountAmountCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountAmountCode.Name = "txtAllowableDiscountAmountCode";
            this.txtAllowableDiscountAmountCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtAllowableDiscountAmountCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountAmountCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAllowableDiscountAmountCode.Properties.ReadOnly = true;
            this.txtAllowableDiscountAmountCode.SelectAllOnEnter = true;
            this.txtAllowableDiscountAmountCode.ShowPlaceHolders = false;
            this.txtAllowableDiscountAmountCode.Size = new System.Drawing.Size(37, 20);
            this.txtAllowableDiscountAmountCode.TabIndex = 21;
            this.txtAllowableDiscountAmountCode.TabStop = false;
            this.txtAllowableDiscountAmountCode.Tag = "";
            this.txtAllowableDiscountAmountCode.TextBehavior.CueBannerText = null;
            this.txtAllowableDiscountAmountCode.TextBehavior.SelectAllOnEnter = true;
            this.txtAllowableDiscountAmountCode.UseMaskAsDisplayFormat = false;
            // 
            // lblAllowableDiscountAmount
            // 
            this.lblAllowableDiscountAmount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblAllowableDiscountAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAllowableDiscountAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAllowableDiscountAmount, 3);
            this.lblAllowableDiscountAmount.Location = new System.Drawing.Point(22, 142);
            this.lblAllowableDiscountAmount.Name = "lblAllowableDiscountAmount";
            this.lblAllowableDiscountAmount.Size = new System.Drawing.Size(172, 13);
            this.lblAllowableDiscountAmount.TabIndex = 18;
            this.lblAllowableDiscountAmount.Text = "Allowable Discount Amount [65]";
            // 
            // lblPercentage
            // 
            this.lblPercentage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPercentage.Location = new System.Drawing.Point(364, 169);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(11, 13);
            this.lblPercentage.TabIndex = 24;
            this.lblPercentage.Text = "%";
            // 
            // txtAllowableDiscountPercentage
            // 
            this.txtAllowableDiscountPercentage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAllowableDiscountPercentage.EditMask = "\\d{0,3}(\\.\\d{1,2})?";
            this.txtAllowableDiscountPercentage.Location = new System.Drawing.Point(263, 165);
            this.txtAllowableDiscountPercentage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountPercentage.Name = "txtAllowableDiscountPercentage";
            this.txtAllowableDiscountPercentage.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAllowableDiscountPercentage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAllowableDiscountPercentage.Properties.Mask.EditMask = "\\d{0,3}(\\.\\d{1,2})?";
            this.txtAllowableDiscountPercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountPercentage.Properties.Mask.ShowPlaceHolders = false;
            this.txtAllowableDiscountPercentage.SelectAllOnEnter = true;
            this.txtAllowableDiscountPercentage.ShowPlaceHolders = false;
            this.txtAllowableDiscountPercentage.Size = new System.Drawing.Size(95, 20);
            this.txtAllowableDiscountPercentage.TabIndex = 23;
            this.txtAllowableDiscountPercentage.Tag = "4/9";
            this.txtAllowableDiscountPercentage.TextBehavior.CueBannerText = null;
            this.txtAllowableDiscountPercentage.TextBehavior.SelectAllOnEnter = true;
            this.txtAllowableDiscountPercentage.UseMaskAsDisplayFormat = false;
            this.txtAllowableDiscountPercentage.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblAllowableDiscountPercentage
            // 
            this.lblAllowableDiscountPercentage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblAllowableDiscountPercentage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAllowableDiscountPercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAllowableDiscountPercentage, 4);
            this.lblAllowableDiscountPercentage.Location = new System.Drawing.Point(3, 169);
            this.lblAllowableDiscountPercentage.Name = "lblAllowableDiscountPercentage";
            this.lblAllowableDiscountPercentage.Size = new System.Drawing.Size(191, 13);
            this.lblAllowableDiscountPercentage.TabIndex = 22;
            this.lblAllowableDiscountPercentage.Text = "Allowable Discount Percentage [65]";
            // 
            // txtInsuranceCode
            // 
            this.txtInsuranceCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtInsuranceCode.EditMask = "[A-Z]{2}";
            this.txtInsuranceCode.Location = new System.Drawing.Point(385, 192);
            this.txtInsuranceCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInsuranceCode.Name = "txtInsuranceCode";
            this.txtInsuranceCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtInsuranceCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInsuranceCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtInsuranceCode.Properties.ReadOnly = true;
            this.txtInsuranceCode.SelectAllOnEnter = true;
            this.txtInsuranceCode.ShowPlaceHolders = false;
            this.txtInsuranceCode.Size = new System.Drawing.Size(37, 20);
            this.txtInsuranceCode.TabIndex = 29;
            this.txtInsuranceCode.TabStop = false;
            this.txtInsuranceCode.Tag = "";
            this.txtInsuranceCode.TextBehavior.CueBannerText = null;
            this.txtInsuranceCode.TextBehavior.SelectAllOnEnter = true;
            this.txtInsuranceCode.UseMaskAsDisplayFormat = false;
            // 
            // txtInsurance
            // 
            this.txtInsurance.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtInsurance.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtInsurance.Location = new System.Drawing.Point(263, 192);
            this.txtInsurance.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInsurance.Name = "txtInsurance";
            this.txtInsurance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInsurance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInsurance.Properties.DisplayFormat.FormatString = "F2";
            this.txtInsurance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInsurance.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtInsurance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInsurance.Properties.Mask.ShowPlaceHolders = false;
            this.txtInsurance.SelectAllOnEnter = true;
            this.txtInsurance.ShowPlaceHolders = false;
            this.txtInsurance.Size = new System.Drawing.Size(95, 20);
            this.txtInsurance.TabIndex = 28;
            this.txtInsurance.Tag = "4/9";
            this.txtInsurance.TextBehavior.CueBannerText = null;
            this.txtInsurance.TextBehavior.SelectAllOnEnter = true;
            this.txtInsurance.UseMaskAsDisplayFormat = false;
            this.txtInsurance.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // beInsuranceCurr
            // 
            this.beInsuranceCurr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beInsuranceCurr.Location = new System.Drawing.Point(200, 192);
            this.beInsuranceCurr.Name = "beInsuranceCurr";
            this.beInsuranceCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beInsuranceCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beInsuranceCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInsuranceCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beInsuranceCurr.Size = new System.Drawing.Size(57, 20);
            this.beInsuranceCurr.TabIndex = 27;
            this.beInsuranceCurr.Tag = "4/9";
            // 
            // lblInsurance
            // 
            this.lblInsurance.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInsurance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInsurance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblInsurance, 3);
            this.lblInsurance.Location = new System.Drawing.Point(22, 196);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Size = new System.Drawing.Size(172, 13);
            this.lblInsurance.TabIndex = 26;
            this.lblInsurance.Text = "Insurance [66]";
            // 
            // txtOtherChargesCode
            // 
            this.txtOtherChargesCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtOtherChargesCode.EditMask = "[A-Z]{2}";
            this.txtOtherChargesCode.Location = new System.Drawing.Point(385, 219);
            this.txtOtherChargesCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOtherChargesCode.Name = "txtOtherChargesCode";
            this.txtOtherChargesCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtOtherChargesCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOtherChargesCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtOtherChargesCode.Properties.ReadOnly = true;
            this.txtOtherChargesCode.SelectAllOnEnter = true;
            this.txtOtherChargesCode.ShowPlaceHolders = false;
            this.txtOtherChargesCode.Size = new System.Drawing.Size(37, 20);
            this.txtOtherChargesCode.TabIndex = 33;
            this.txtOtherChargesCode.TabStop = false;
            this.txtOtherChargesCode.Tag = "";
            this.txtOtherChargesCode.TextBehavior.CueBannerText = null;
            this.txtOtherChargesCode.TextBehavior.SelectAllOnEnter = true;
            this.txtOtherChargesCode.UseMaskAsDisplayFormat = false;
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtOtherCharges.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtOtherCharges.Location = new System.Drawing.Point(263, 219);
            this.txtOtherCharges.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOtherCharges.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOtherCharges.Properties.DisplayFormat.FormatString = "F2";
            this.txtOtherCharges.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOtherCharges.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtOtherCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOtherCharges.Properties.Mask.ShowPlaceHolders = false;
            this.txtOtherCharges.SelectAllOnEnter = true;
            this.txtOtherCharges.ShowPlaceHolders = false;
            this.txtOtherCharges.Size = new System.Drawing.Size(95, 20);
            this.txtOtherCharges.TabIndex = 32;
            this.txtOtherCharges.Tag = "4/9";
            this.txtOtherCharges.TextBehavior.CueBannerText = null;
            this.txtOtherCharges.TextBehavior.SelectAllOnEnter = true;
            this.txtOtherCharges.UseMaskAsDisplayFormat = false;
            this.txtOtherCharges.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // beOtherChargesCurr
            // 
            this.beOtherChargesCurr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beOtherChargesCurr.Location = new System.Drawing.Point(200, 219);
            this.beOtherChargesCurr.Name = "beOtherChargesCurr";
            this.beOtherChargesCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beOtherChargesCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beOtherChargesCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beOtherChargesCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beOtherChargesCurr.Size = new System.Drawing.Size(57, 20);
            this.beOtherChargesCurr.TabIndex = 31;
            this.beOtherChargesCurr.Tag = "4/9";
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblOtherCharges.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOtherCharges.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblOtherCharges, 4);
            this.lblOtherCharges.Location = new System.Drawing.Point(3, 223);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Size = new System.Drawing.Size(191, 13);
            this.lblOtherCharges.TabIndex = 30;
            this.lblOtherCharges.Text = "Other Charges / Deductions [67]";
            // 
            // txtVatAdjustmentCode
            // 
            this.txtVatAdjustmentCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtVatAdjustmentCode.EditMask = "[A-Z]{2}";
            this.txtVatAdjustmentCode.Location = new System.Drawing.Point(385, 246);
            this.txtVatAdjustmentCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAdjustmentCode.Name = "txtVatAdjustmentCode";
            this.txtVatAdjustmentCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtVatAdjustmentCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAdjustmentCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtVatAdjustmentCode.Properties.ReadOnly = true;
            this.txtVatAdjustmentCode.SelectAllOnEnter = true;
            this.txtVatAdjustmentCode.ShowPlaceHolders = false;
            this.txtVatAdjustmentCode.Size = new System.Drawing.Size(37, 20);
            this.txtVatAdjustmentCode.TabIndex = 37;
            this.txtVatAdjustmentCode.TabStop = false;
            this.txtVatAdjustmentCode.Tag = "";
            this.txtVatAdjustmentCode.TextBehavior.CueBannerText = null;
            this.txtVatAdjustmentCode.TextBehavior.SelectAllOnEnter = true;
            this.txtVatAdjustmentCode.UseMaskAsDisplayFormat = false;
            // 
            // txtVatAdjustment
            // 
            this.txtVatAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtVatAdjustment.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtVatAdjustment.Location = new System.Drawing.Point(263, 246);
            this.txtVatAdjustment.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAdjustment.Name = "txtVatAdjustment";
            this.txtVatAdjustment.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVatAdjustment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVatAdjustment.Properties.DisplayFormat.FormatString = "F2";
            this.txtVatAdjustment.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVatAdjustment.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtVatAdjustment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAdjustment.Properties.Mask.ShowPlaceHolders = false;
            this.txtVatAdjustment.SelectAllOnEnter = true;
            this.txtVatAdjustment.ShowPlaceHolders = false;
            this.txtVatAdjustment.Size = new System.Drawing.Size(95, 20);
            this.txtVatAdjustment.TabIndex = 36;
            this.txtVatAdjustment.Tag = "4/9";
            this.txtVatAdjustment.TextBehavior.CueBannerText = null;
            this.txtVatAdjustment.TextBehavior.SelectAllOnEnter = true;
            this.txtVatAdjustment.UseMaskAsDisplayFormat = false;
            this.txtVatAdjustment.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // beVatAdjustmentCurr
            // 
            this.beVatAdjustmentCurr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beVatAdjustmentCurr.Location = new System.Drawing.Point(200, 246);
            this.beVatAdjustmentCurr.Name = "beVatAdjustmentCurr";
            this.beVatAdjustmentCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.beVatAdjustmentCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beVatAdjustmentCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beVatAdjustmentCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beVatAdjustmentCurr.Size = new System.Drawing.Size(57, 20);
            this.beVatAdjustmentCurr.TabIndex = 35;
            this.beVatAdjustmentCurr.Tag = "4/9";
            // 
            // lblAirTransportCosts
            // 
            this.lblAirTransportCosts.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblAirTransportCosts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAirTransportCosts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAirTransportCosts, 4);
            this.lblAirTransportCosts.Location = new System.Drawing.Point(3, 61);
            this.lblAirTransportCosts.Name = "lblAirTransportCosts";
            this.lblAirTransportCosts.Size = new System.Drawing.Size(191, 13);
            this.lblAirTransportCosts.TabIndex = 7;
            this.lblAirTransportCosts.Text = "Air Transport Costs [62]";
            // 
            // lblTotalFreightCharges
            // 
            this.lblTotalFreightCharges.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalFreightCharges.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalFreightCharges.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblTotalFreightCharges, 3);
            this.lblTotalFreightCharges.Location = new System.Drawing.Point(22, 88);
            this.lblTotalFreightCharges.Name = "lblTotalFreightCharges";
            this.lblTotalFreightCharges.Size = new System.Drawing.Size(172, 13);
            this.lblTotalFreightCharges.TabIndex = 11;
            this.lblTotalFreightCharges.Text = "Total Freight Charges [63]";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCurrency.Location = new System.Drawing.Point(200, 32);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(57, 13);
            this.lblCurrency.TabIndex = 4;
            this.lblCurrency.Text = "Curr";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmount.Location = new System.Drawing.Point(321, 32);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(37, 13);
            this.lblAmount.TabIndex = 5;
            this.lblAmount.Text = "Amount";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCode.Location = new System.Drawing.Point(385, 32);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(37, 13);
            this.lblCode.TabIndex = 6;
            this.lblCode.Text = "Code";
            // 
            // lblVatAdjustment
            // 
            this.lblVatAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblVatAdjustment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVatAdjustment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblVatAdjustment, 3);
            this.lblVatAdjustment.Location = new System.Drawing.Point(22, 250);
            this.lblVatAdjustment.Name = "lblVatAdjustment";
            this.lblVatAdjustment.Size = new System.Drawing.Size(172, 13);
            this.lblVatAdjustment.TabIndex = 34;
            this.lblVatAdjustment.Text = "Adjustment for VAT Value [68]";
            // 
            // txtTransportCostCurrency
            // 
            this.txtTransportCostCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTransportCostCurrency.EditMask = "[A-Z0-9]{1,35}";
            this.txtTransportCostCurrency.Location = new System.Drawing.Point(200, 111);
            this.txtTransportCostCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCostCurrency.Name = "txtTransportCostCurrency";
            this.txtTransportCostCurrency.Properties.Mask.EditMask = "[A-Z0-9]{1,35}";
            this.txtTransportCostCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportCostCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportCostCurrency.Properties.ReadOnly = true;
            this.txtTransportCostCurrency.SelectAllOnEnter = true;
            this.txtTransportCostCurrency.ShowPlaceHolders = false;
            this.txtTransportCostCurrency.Size = new System.Drawing.Size(57, 20);
            this.txtTransportCostCurrency.TabIndex = 15;
            this.txtTransportCostCurrency.TabStop = false;
            this.txtTransportCostCurrency.TextBehavior.CueBannerText = null;
            this.txtTransportCostCurrency.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportCostCurrency.UseMaskAsDisplayFormat = false;
            // 
            // txtAllowableDiscountPercentageCode
            // 
            this.txtAllowableDiscountPercentageCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAllowableDiscountPercentageCode.EditMask = "[A-Z]{2}";
            this.txtAllowableDiscountPercentageCode.Location = new System.Drawing.Point(385, 165);
            this.txtAllowableDiscountPercentageCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountPercentageCode.Name = "txtAllowableDiscountPercentageCode";
            this.txtAllowableDiscountPercentageCode.Properties.Mask.EditMask = "[A-Z]{2}";
            this.txtAllowableDiscountPercentageCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAllowableDiscountPercentageCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAllowableDiscountPercentageCode.Properties.ReadOnly = true;
            this.txtAllowableDiscountPercentageCode.SelectAllOnEnter = true;
            this.txtAllowableDiscountPercentageCode.ShowPlaceHolders = false;
            this.txtAllowableDiscountPercentageCode.Size = new System.Drawing.Size(37, 20);
            this.txtAllowableDiscountPercentageCode.TabIndex = 25;
            this.txtAllowableDiscountPercentageCode.TabStop = false;
            this.txtAllowableDiscountPercentageCode.Tag = "";
            this.txtAllowableDiscountPercentageCode.TextBehavior.CueBannerText = null;
            this.txtAllowableDiscountPercentageCode.TextBehavior.SelectAllOnEnter = true;
            this.txtAllowableDiscountPercentageCode.UseMaskAsDisplayFormat = false;
            // 
            // pnlVbu
            // 
            this.pnlVbu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pnlVbu.Controls.Add(this.pnlOtherAdditionsAndDeductionsPlaceholder);
            this.pnlVbu.Controls.Add(this.tableLayoutPanel2);
            this.pnlVbu.Location = new System.Drawing.Point(600, 4);
            this.pnlVbu.Name = "pnlVbu";
            this.pnlVbu.Size = new System.Drawing.Size(435, 360);
            this.pnlVbu.TabIndex = 1;
            // 
            // pnlOtherAdditionsAndDeductionsPlaceholder
            // 
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Location = new System.Drawing.Point(14, 282);
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Name = "pnlOtherAdditionsAndDeductionsPlaceholder";
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Size = new System.Drawing.Size(412, 27);
            this.pnlOtherAdditionsAndDeductionsPlaceholder.TabIndex = 1;
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Tag = "4/9";
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Visible = false;
            // 
            // StockDeclarationCombinedDeclarationTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlVbu);
            this.Controls.Add(this.tlpStockDeclarationView);
            this.Name = "StockDeclarationCombinedDeclarationTypeView";
            this.Size = new System.Drawing.Size(1044, 372);
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTerms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beExporter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInvoiceCurrency.Properties)).EndInit();
            this.tlpStockDeclarationView.ResumeLayout(false);
            this.tlpStockDeclarationView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountryAtBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTermUnLocode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportModeAtBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryTermCtryLocation.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueFreightApportionment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAirportOfLoading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirTransportCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirTransportCostsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTotalFreightChargesCurr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFreightCharges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCostsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAllowableDiscountCurr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountAmountCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsuranceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsurance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInsuranceCurr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherChargesCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtherCharges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOtherChargesCurr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatAdjustmentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatAdjustment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beVatAdjustmentCurr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportCostCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountPercentageCode.Properties)).EndInit();
            this.pnlVbu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit beDeliveryTerms;
        private DevExpress.XtraEditors.LabelControl lblDeliveryTerms;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tlpStockDeclarationView;
        private DevExpress.XtraEditors.LabelControl lblDucr;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblRepresentation;
        private DevExpress.XtraEditors.LabelControl lblTraderReference;
        private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblInvoiceTotal;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beInvoiceCurrency;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDucr;
        private DevExpress.XtraEditors.ButtonEdit beExporter;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoiceTotal;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMrn;
        private DevExpress.XtraEditors.ButtonEdit beDeliveryTermUnLocode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblTransportCountryAtBorder;
        private DevExpress.XtraEditors.ButtonEdit beTransportCountryAtBorder;
        private DevExpress.XtraEditors.LabelControl lblNatureOfTransaction;
        private DevExpress.XtraEditors.ComboBoxEdit cboNatureOfTransaction;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel pnlUnderscore;
        private DevExpress.XtraEditors.LabelControl lblFreightApportionment;
        private DevExpress.XtraEditors.LookUpEdit lueFreightApportionment;
        private DevExpress.XtraEditors.ButtonEdit beAirportOfLoading;
        private DevExpress.XtraEditors.LabelControl lblAirportOfLoading;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirTransportCosts;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirTransportCostsCode;
        private DevExpress.XtraEditors.ButtonEdit beTotalFreightChargesCurr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTotalFreightCharges;
        private DevExpress.XtraEditors.LabelControl lblTransportCosts;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportCosts;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportCostsCode;
        private DevExpress.XtraEditors.ButtonEdit beAllowableDiscountCurr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountAmount;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountAmountCode;
        private DevExpress.XtraEditors.LabelControl lblAllowableDiscountAmount;
        private DevExpress.XtraEditors.LabelControl lblPercentage;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountPercentage;
        private DevExpress.XtraEditors.LabelControl lblAllowableDiscountPercentage;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInsuranceCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInsurance;
        private DevExpress.XtraEditors.ButtonEdit beInsuranceCurr;
        private DevExpress.XtraEditors.LabelControl lblInsurance;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOtherChargesCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOtherCharges;
        private DevExpress.XtraEditors.ButtonEdit beOtherChargesCurr;
        private DevExpress.XtraEditors.LabelControl lblOtherCharges;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVatAdjustmentCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVatAdjustment;
        private DevExpress.XtraEditors.ButtonEdit beVatAdjustmentCurr;
        private DevExpress.XtraEditors.LabelControl lblAirTransportCosts;
        private DevExpress.XtraEditors.LabelControl lblTotalFreightCharges;
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.LabelControl lblVatAdjustment;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportCostCurrency;
        private System.Windows.Forms.Panel pnlVbu;
        private System.Windows.Forms.Panel pnlOtherAdditionsAndDeductionsPlaceholder;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beDispatchCountry;
        private DevExpress.XtraEditors.ComboBoxEdit cboTransportModeAtBorder;
        private DevExpress.XtraEditors.ComboBoxEdit cboRepresentativeStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountPercentageCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeliveryTermCtryLocation;
    }
}
