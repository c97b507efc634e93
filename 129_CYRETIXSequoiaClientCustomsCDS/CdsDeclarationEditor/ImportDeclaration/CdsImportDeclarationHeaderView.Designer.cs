using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    partial class CdsImportDeclarationHeaderView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsImportDeclarationHeaderView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.txtTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cboDeclarationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.lblBadge = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblAcceptanceDate = new DevExpress.XtraEditors.LabelControl();
            this.dptAcceptanceDateTime = new DevExpress.XtraEditors.DateEdit();
            this.cboBadge = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPartyId1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyName1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyId2 = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyName2 = new DevExpress.XtraEditors.LabelControl();
            this.lblNatureOfTransaction = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalPackages = new DevExpress.XtraEditors.LabelControl();
            this.beDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportOnArrivalType = new DevExpress.XtraEditors.LabelControl();
            this.lblArrivalTransportTypeId = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportCountryAtBorder = new DevExpress.XtraEditors.LabelControl();
            this.beTransportCountryAtBorder = new DevExpress.XtraEditors.ButtonEdit();
            this.lblTransportModeAtBorder = new DevExpress.XtraEditors.LabelControl();
            this.lblInlandTransportMode = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblInvoiceTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblDeliveryTerms = new DevExpress.XtraEditors.LabelControl();
            this.beDeliveryTerms = new DevExpress.XtraEditors.ButtonEdit();
            this.beInvoiceCurrency = new DevExpress.XtraEditors.ButtonEdit();
            this.lblExchangeRate = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeliveryTermUnLocode = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTransportOnArrivalId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtInvoiceTotal = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beDeliveryTermUnLocode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblOr = new DevExpress.XtraEditors.LabelControl();
            this.txtDeliveryTermCtryLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportModeAtBorder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRepresentationStatus = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportOnArrivalType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboRepresentativeStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtExchangeRate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cboInlandTransportMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboNatureOfTransaction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblFirstDeferment = new DevExpress.XtraEditors.LabelControl();
            this.lblSecondDeferment = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.lueSites = new DevExpress.XtraEditors.LookUpEdit();
            this.lblSupervisingOffice = new DevExpress.XtraEditors.LabelControl();
            this.beSupervisingOffice = new DevExpress.XtraEditors.ButtonEdit();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.pnlGuaranteesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlFiscalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlVbu = new System.Windows.Forms.Panel();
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
            this.txtAllowableDiscountPercentageCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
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
            this.pnlOtherAdditionsAndDeductionsPlaceholder = new System.Windows.Forms.Panel();
            this.lblValueBuildUp = new DevExpress.XtraEditors.LabelControl();
            this.pnlAuthorisationHoldersPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlContainersPlaceHolder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.lblPresentationOffice = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstDeferment = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSecondDeferment = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bePresentationOffice = new DevExpress.XtraEditors.ButtonEdit();
            this.beWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlAdditionalInformaionPlaceHolder = new System.Windows.Forms.Panel();
            this.edcDeclarant = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcImporter = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcExporter = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcBuyer = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcRepresentative = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcSeller = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcGoodsLocation = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBadge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountryAtBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTerms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInvoiceCurrency.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportOnArrivalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTermUnLocode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryTermCtryLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportModeAtBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportOnArrivalType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInlandTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupervisingOffice.Properties)).BeginInit();
            this.pnlVbu.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountPercentageCode.Properties)).BeginInit();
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
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstDeferment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondDeferment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePresentationOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 16;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpMain.Controls.Add(this.txtTraderReference, 14, 0);
            this.tlpMain.Controls.Add(this.cboDeclarationType, 7, 0);
            this.tlpMain.Controls.Add(this.lblDeclarationType, 4, 0);
            this.tlpMain.Controls.Add(this.lblBadge, 0, 0);
            this.tlpMain.Controls.Add(this.lblTraderReference, 13, 0);
            this.tlpMain.Controls.Add(this.lblAcceptanceDate, 11, 0);
            this.tlpMain.Controls.Add(this.dptAcceptanceDateTime, 12, 0);
            this.tlpMain.Controls.Add(this.cboBadge, 1, 0);
            this.tlpMain.Location = new System.Drawing.Point(3, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.Size = new System.Drawing.Size(950, 27);
            this.tlpMain.TabIndex = 0;
            // 
            // txtTraderReference
            // 
            this.txtTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTraderReference.EditMask = "[A-Z0-9-]{0,19}";
            this.txtTraderReference.Location = new System.Drawing.Point(776, 3);
            this.txtTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Name = "txtTraderReference";
            this.txtTraderReference.Properties.Mask.EditMask = "[A-Z0-9-]{0,19}";
            this.txtTraderReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTraderReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderReference.SelectAllOnEnter = true;
            this.txtTraderReference.ShowPlaceHolders = false;
            this.txtTraderReference.Size = new System.Drawing.Size(156, 20);
            this.txtTraderReference.TabIndex = 7;
            this.txtTraderReference.TextBehavior.CueBannerText = null;
            this.txtTraderReference.TextBehavior.SelectAllOnEnter = true;
            this.txtTraderReference.UseMaskAsDisplayFormat = false;
            // 
            // cboDeclarationType
            // 
            this.cboDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.cboDeclarationType, 4);
            this.cboDeclarationType.EditValue = "";
            this.cboDeclarationType.Location = new System.Drawing.Point(353, 3);
            this.cboDeclarationType.Name = "cboDeclarationType";
            this.cboDeclarationType.Properties.ActionButtonIndex = 1;
            this.cboDeclarationType.Properties.Appearance.Options.UseTextOptions = true;
            this.cboDeclarationType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDeclarationType.Properties.PopupFormMinSize = new System.Drawing.Size(500, 50);
            this.cboDeclarationType.Properties.PopupFormSize = new System.Drawing.Size(500, 50);
            this.cboDeclarationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboDeclarationType.Size = new System.Drawing.Size(82, 20);
            this.cboDeclarationType.TabIndex = 3;
            this.cboDeclarationType.Tag = "1/1";
            this.cboDeclarationType.SelectedValueChanged += OnDeclarationTypeChanged;
            this.cboDeclarationType.ButtonClick += OnComboBoxButtonClicked;
            this.cboDeclarationType.KeyDown += OnKeyDown;
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpMain.SetColumnSpan(this.lblDeclarationType, 3);
            this.lblDeclarationType.Location = new System.Drawing.Point(230, 7);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(117, 13);
            this.lblDeclarationType.TabIndex = 2;
            this.lblDeclarationType.Tag = "Declaration-Type";
            this.lblDeclarationType.Text = "Decln Type [01]";
            // 
            // lblBadge
            // 
            this.lblBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBadge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBadge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBadge.Location = new System.Drawing.Point(3, 7);
            this.lblBadge.Name = "lblBadge";
            this.lblBadge.Size = new System.Drawing.Size(127, 13);
            this.lblBadge.TabIndex = 0;
            this.lblBadge.Text = "Badge";
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTraderReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderReference.Location = new System.Drawing.Point(657, 7);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(113, 13);
            this.lblTraderReference.TabIndex = 6;
            this.lblTraderReference.Tag = "Trader-Reference";
            this.lblTraderReference.Text = "Trader Reference [07]";
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcceptanceDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAcceptanceDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAcceptanceDate.Location = new System.Drawing.Point(441, 7);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Size = new System.Drawing.Size(90, 13);
            this.lblAcceptanceDate.TabIndex = 4;
            this.lblAcceptanceDate.Text = "Acceptance Date";
            // 
            // dptAcceptanceDateTime
            // 
            this.dptAcceptanceDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dptAcceptanceDateTime.EditValue = null;
            this.dptAcceptanceDateTime.Location = new System.Drawing.Point(537, 3);
            this.dptAcceptanceDateTime.Name = "dptAcceptanceDateTime";
            this.dptAcceptanceDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dptAcceptanceDateTime.Properties.DisplayFormat.FormatString = "g";
            this.dptAcceptanceDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dptAcceptanceDateTime.Properties.EditFormat.FormatString = "g";
            this.dptAcceptanceDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dptAcceptanceDateTime.Properties.Mask.EditMask = "g";
            this.dptAcceptanceDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dptAcceptanceDateTime.Size = new System.Drawing.Size(114, 20);
            this.dptAcceptanceDateTime.TabIndex = 5;
            // 
            // cboBadge
            // 
            this.cboBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.cboBadge, 3);
            this.cboBadge.EditValue = "";
            this.cboBadge.Location = new System.Drawing.Point(136, 3);
            this.cboBadge.Name = "cboBadge";
            this.cboBadge.Properties.Appearance.Options.UseTextOptions = true;
            this.cboBadge.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboBadge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBadge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboBadge.Size = new System.Drawing.Size(88, 20);
            this.cboBadge.TabIndex = 1;
            this.cboBadge.SelectedValueChanged += OnComboBoxSelectedChanged;
            this.cboBadge.KeyDown += OnKeyDown;
            this.cboBadge.KeyUp += OnKeyDown;
            // 
            // lblPartyId1
            // 
            this.lblPartyId1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyId1.Location = new System.Drawing.Point(159, 30);
            this.lblPartyId1.Name = "lblPartyId1";
            this.lblPartyId1.Size = new System.Drawing.Size(41, 10);
            this.lblPartyId1.TabIndex = 1;
            this.lblPartyId1.Text = "ID";
            // 
            // lblPartyName1
            // 
            this.lblPartyName1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyName1.Location = new System.Drawing.Point(336, 30);
            this.lblPartyName1.Name = "lblPartyName1";
            this.lblPartyName1.Size = new System.Drawing.Size(40, 10);
            this.lblPartyName1.TabIndex = 2;
            this.lblPartyName1.Text = "Name";
            // 
            // lblPartyId2
            // 
            this.lblPartyId2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyId2.Location = new System.Drawing.Point(654, 30);
            this.lblPartyId2.Name = "lblPartyId2";
            this.lblPartyId2.Size = new System.Drawing.Size(77, 10);
            this.lblPartyId2.TabIndex = 6;
            this.lblPartyId2.Text = "ID";
            // 
            // lblPartyName2
            // 
            this.lblPartyName2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyName2.Location = new System.Drawing.Point(801, 32);
            this.lblPartyName2.Name = "lblPartyName2";
            this.lblPartyName2.Size = new System.Drawing.Size(73, 10);
            this.lblPartyName2.TabIndex = 7;
            this.lblPartyName2.Text = "Name";
            // 
            // lblNatureOfTransaction
            // 
            this.lblNatureOfTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNatureOfTransaction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNatureOfTransaction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblNatureOfTransaction, 6);
            this.lblNatureOfTransaction.Location = new System.Drawing.Point(254, 88);
            this.lblNatureOfTransaction.Name = "lblNatureOfTransaction";
            this.lblNatureOfTransaction.Size = new System.Drawing.Size(153, 13);
            this.lblNatureOfTransaction.TabIndex = 14;
            this.lblNatureOfTransaction.Tag = "Nature-of-Transaction";
            this.lblNatureOfTransaction.Text = "Nature of Transaction [24]";
            // 
            // lblTotalPackages
            // 
            this.lblTotalPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalPackages.Location = new System.Drawing.Point(3, 7);
            this.lblTotalPackages.Name = "lblTotalPackages";
            this.lblTotalPackages.Size = new System.Drawing.Size(126, 13);
            this.lblTotalPackages.TabIndex = 0;
            this.lblTotalPackages.Tag = "Total-Packages";
            this.lblTotalPackages.Text = "Total Packages [06]";
            // 
            // beDispatchCountry
            // 
            this.beDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beDispatchCountry, 2);
            this.beDispatchCountry.Location = new System.Drawing.Point(135, 30);
            this.beDispatchCountry.Name = "beDispatchCountry";
            this.beDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDispatchCountry.Size = new System.Drawing.Size(60, 20);
            this.beDispatchCountry.TabIndex = 5;
            this.beDispatchCountry.Tag = "5/14";
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDispatchCountry.Location = new System.Drawing.Point(3, 34);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(126, 13);
            this.lblDispatchCountry.TabIndex = 4;
            this.lblDispatchCountry.Tag = "Dispatch-Country";
            this.lblDispatchCountry.Text = "Dispatch Country [15a]";
            // 
            // lblTransportOnArrivalType
            // 
            this.lblTransportOnArrivalType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportOnArrivalType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportOnArrivalType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportOnArrivalType.Location = new System.Drawing.Point(3, 61);
            this.lblTransportOnArrivalType.Name = "lblTransportOnArrivalType";
            this.lblTransportOnArrivalType.Size = new System.Drawing.Size(126, 13);
            this.lblTransportOnArrivalType.TabIndex = 8;
            this.lblTransportOnArrivalType.Tag = "Arrival-Transport-Type";
            this.lblTransportOnArrivalType.Text = "Arrival Trpt Type [18]";
            // 
            // lblArrivalTransportTypeId
            // 
            this.lblArrivalTransportTypeId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArrivalTransportTypeId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblArrivalTransportTypeId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblArrivalTransportTypeId.Location = new System.Drawing.Point(201, 61);
            this.lblArrivalTransportTypeId.Name = "lblArrivalTransportTypeId";
            this.lblArrivalTransportTypeId.Size = new System.Drawing.Size(17, 13);
            this.lblArrivalTransportTypeId.TabIndex = 10;
            this.lblArrivalTransportTypeId.Text = "ID";
            // 
            // lblTransportCountryAtBorder
            // 
            this.lblTransportCountryAtBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportCountryAtBorder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportCountryAtBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportCountryAtBorder.Location = new System.Drawing.Point(3, 88);
            this.lblTransportCountryAtBorder.Name = "lblTransportCountryAtBorder";
            this.lblTransportCountryAtBorder.Size = new System.Drawing.Size(126, 13);
            this.lblTransportCountryAtBorder.TabIndex = 12;
            this.lblTransportCountryAtBorder.Tag = "Border-Transport-Country";
            this.lblTransportCountryAtBorder.Text = "Border Trpt Ctry [21]";
            // 
            // beTransportCountryAtBorder
            // 
            this.beTransportCountryAtBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beTransportCountryAtBorder, 2);
            this.beTransportCountryAtBorder.Location = new System.Drawing.Point(135, 84);
            this.beTransportCountryAtBorder.Name = "beTransportCountryAtBorder";
            this.beTransportCountryAtBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beTransportCountryAtBorder.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beTransportCountryAtBorder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTransportCountryAtBorder.Properties.Mask.ShowPlaceHolders = false;
            this.beTransportCountryAtBorder.Size = new System.Drawing.Size(60, 20);
            this.beTransportCountryAtBorder.TabIndex = 13;
            this.beTransportCountryAtBorder.Tag = "7/15";
            // 
            // lblTransportModeAtBorder
            // 
            this.lblTransportModeAtBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportModeAtBorder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportModeAtBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportModeAtBorder.Location = new System.Drawing.Point(3, 115);
            this.lblTransportModeAtBorder.Name = "lblTransportModeAtBorder";
            this.lblTransportModeAtBorder.Size = new System.Drawing.Size(126, 13);
            this.lblTransportModeAtBorder.TabIndex = 16;
            this.lblTransportModeAtBorder.Tag = "Border-Transport-Mode";
            this.lblTransportModeAtBorder.Text = "Border Trpt Mode [25]";
            // 
            // lblInlandTransportMode
            // 
            this.lblInlandTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInlandTransportMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInlandTransportMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblInlandTransportMode, 5);
            this.lblInlandTransportMode.Location = new System.Drawing.Point(269, 115);
            this.lblInlandTransportMode.Name = "lblInlandTransportMode";
            this.lblInlandTransportMode.Size = new System.Drawing.Size(138, 13);
            this.lblInlandTransportMode.TabIndex = 18;
            this.lblInlandTransportMode.Tag = "Inland-Transport-Mode";
            this.lblInlandTransportMode.Text = "Inland Trpt Mode [26]";
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDestinationCountry, 7);
            this.lblDestinationCountry.Location = new System.Drawing.Point(224, 34);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(183, 13);
            this.lblDestinationCountry.TabIndex = 6;
            this.lblDestinationCountry.Tag = "Destination-Country";
            this.lblDestinationCountry.Text = "Destination Country [17a]";
            // 
            // lblInvoiceTotal
            // 
            this.lblInvoiceTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInvoiceTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInvoiceTotal.Location = new System.Drawing.Point(3, 196);
            this.lblInvoiceTotal.Name = "lblInvoiceTotal";
            this.lblInvoiceTotal.Size = new System.Drawing.Size(126, 13);
            this.lblInvoiceTotal.TabIndex = 27;
            this.lblInvoiceTotal.Tag = "Invoice-Total";
            this.lblInvoiceTotal.Text = "Invoice Total [22]";
            // 
            // lblDeliveryTerms
            // 
            this.lblDeliveryTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeliveryTerms.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeliveryTerms.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeliveryTerms.Location = new System.Drawing.Point(3, 142);
            this.lblDeliveryTerms.Name = "lblDeliveryTerms";
            this.lblDeliveryTerms.Size = new System.Drawing.Size(126, 13);
            this.lblDeliveryTerms.TabIndex = 20;
            this.lblDeliveryTerms.Tag = "Delivery-Terms";
            this.lblDeliveryTerms.Text = "Delivery Terms [20]";
            // 
            // beDeliveryTerms
            // 
            this.beDeliveryTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beDeliveryTerms, 2);
            this.beDeliveryTerms.Location = new System.Drawing.Point(135, 138);
            this.beDeliveryTerms.Name = "beDeliveryTerms";
            this.beDeliveryTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDeliveryTerms.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beDeliveryTerms.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeliveryTerms.Properties.Mask.ShowPlaceHolders = false;
            this.beDeliveryTerms.Size = new System.Drawing.Size(60, 20);
            this.beDeliveryTerms.TabIndex = 21;
            this.beDeliveryTerms.Tag = "4/1";
            // 
            // beInvoiceCurrency
            // 
            this.beInvoiceCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beInvoiceCurrency, 2);
            this.beInvoiceCurrency.Location = new System.Drawing.Point(135, 192);
            this.beInvoiceCurrency.Name = "beInvoiceCurrency";
            this.beInvoiceCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beInvoiceCurrency.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beInvoiceCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInvoiceCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beInvoiceCurrency.Size = new System.Drawing.Size(60, 20);
            this.beInvoiceCurrency.TabIndex = 28;
            this.beInvoiceCurrency.Tag = "4/11";
            // 
            // lblExchangeRate
            // 
            this.lblExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExchangeRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExchangeRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblExchangeRate, 3);
            this.lblExchangeRate.Location = new System.Drawing.Point(314, 196);
            this.lblExchangeRate.Name = "lblExchangeRate";
            this.lblExchangeRate.Size = new System.Drawing.Size(93, 13);
            this.lblExchangeRate.TabIndex = 30;
            this.lblExchangeRate.Tag = "Exchange-Rate";
            this.lblExchangeRate.Text = "Exch Rate [23]";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 13;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.Controls.Add(this.lblDeliveryTermUnLocode, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPackages, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTotalPackages, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDispatchCountry, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.beDispatchCountry, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTransportOnArrivalType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTransportCountryAtBorder, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtTransportOnArrivalId, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblArrivalTransportTypeId, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTransportModeAtBorder, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.beTransportCountryAtBorder, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.beDeliveryTerms, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDeliveryTerms, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDestinationCountry, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblInlandTransportMode, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblNatureOfTransaction, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.beInvoiceCurrency, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtInvoiceTotal, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblExchangeRate, 8, 7);
            this.tableLayoutPanel1.Controls.Add(this.beDeliveryTermUnLocode, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblOr, 9, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtDeliveryTermCtryLocation, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cboTransportModeAtBorder, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblRepresentationStatus, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboTransportOnArrivalType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboRepresentativeStatus, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtExchangeRate, 11, 7);
            this.tableLayoutPanel1.Controls.Add(this.cboInlandTransportMode, 11, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboNatureOfTransaction, 11, 3);
            this.tableLayoutPanel1.Controls.Add(this.beDestinationCountry, 11, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblInvoiceTotal, 0, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 123);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 216);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // lblDeliveryTermUnLocode
            // 
            this.lblDeliveryTermUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeliveryTermUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDeliveryTermUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDeliveryTermUnLocode, 3);
            this.lblDeliveryTermUnLocode.Location = new System.Drawing.Point(201, 142);
            this.lblDeliveryTermUnLocode.Name = "lblDeliveryTermUnLocode";
            this.lblDeliveryTermUnLocode.Size = new System.Drawing.Size(62, 13);
            this.lblDeliveryTermUnLocode.TabIndex = 22;
            this.lblDeliveryTermUnLocode.Text = "UN/LOCODE";
            // 
            // txtTotalPackages
            // 
            this.txtTotalPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtTotalPackages, 2);
            this.txtTotalPackages.EditMask = "[0-9]{0,8}?";
            this.txtTotalPackages.Location = new System.Drawing.Point(135, 3);
            this.txtTotalPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalPackages.Name = "txtTotalPackages";
            this.txtTotalPackages.Properties.Mask.EditMask = "[0-9]{0,8}?";
            this.txtTotalPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtTotalPackages.SelectAllOnEnter = true;
            this.txtTotalPackages.ShowPlaceHolders = false;
            this.txtTotalPackages.Size = new System.Drawing.Size(60, 20);
            this.txtTotalPackages.TabIndex = 1;
            this.txtTotalPackages.Tag = "6/18";
            this.txtTotalPackages.TextBehavior.CueBannerText = null;
            this.txtTotalPackages.TextBehavior.SelectAllOnEnter = true;
            this.txtTotalPackages.UseMaskAsDisplayFormat = false;
            this.txtTotalPackages.Validating += this.OnTextboxValidating;
            // 
            // txtTransportOnArrivalId
            // 
            this.txtTransportOnArrivalId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtTransportOnArrivalId, 9);
            this.txtTransportOnArrivalId.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?\\{\\}\\[\\]!£$@|~^_#&%\\*;<>]{0,35}";
            this.txtTransportOnArrivalId.Location = new System.Drawing.Point(224, 57);
            this.txtTransportOnArrivalId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportOnArrivalId.Name = "txtTransportOnArrivalId";
            this.txtTransportOnArrivalId.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?\\{\\}\\[\\]!£$@|~^_#&%\\*;<>]{0,35}";
            this.txtTransportOnArrivalId.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTransportOnArrivalId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportOnArrivalId.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportOnArrivalId.SelectAllOnEnter = true;
            this.txtTransportOnArrivalId.ShowPlaceHolders = false;
            this.txtTransportOnArrivalId.Size = new System.Drawing.Size(248, 20);
            this.txtTransportOnArrivalId.TabIndex = 11;
            this.txtTransportOnArrivalId.Tag = "7/9";
            this.txtTransportOnArrivalId.TextBehavior.CueBannerText = null;
            this.txtTransportOnArrivalId.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportOnArrivalId.UseMaskAsDisplayFormat = false;
            // 
            // txtInvoiceTotal
            // 
            this.txtInvoiceTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtInvoiceTotal, 5);
            this.txtInvoiceTotal.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{2}";
            this.txtInvoiceTotal.Location = new System.Drawing.Point(201, 192);
            this.txtInvoiceTotal.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoiceTotal.Name = "txtInvoiceTotal";
            this.txtInvoiceTotal.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtInvoiceTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInvoiceTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInvoiceTotal.Properties.DisplayFormat.FormatString = "F2";
            this.txtInvoiceTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInvoiceTotal.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{2}";
            this.txtInvoiceTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoiceTotal.Properties.Mask.ShowPlaceHolders = false;
            this.txtInvoiceTotal.SelectAllOnEnter = true;
            this.txtInvoiceTotal.ShowPlaceHolders = false;
            this.txtInvoiceTotal.Size = new System.Drawing.Size(107, 20);
            this.txtInvoiceTotal.TabIndex = 29;
            this.txtInvoiceTotal.Tag = "4/11";
            this.txtInvoiceTotal.TextBehavior.CueBannerText = null;
            this.txtInvoiceTotal.TextBehavior.SelectAllOnEnter = true;
            this.txtInvoiceTotal.UseMaskAsDisplayFormat = false;
            this.txtInvoiceTotal.Validating += this.OnTextboxValidating;
            // 
            // beDeliveryTermUnLocode
            // 
            this.beDeliveryTermUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beDeliveryTermUnLocode, 3);
            this.beDeliveryTermUnLocode.Location = new System.Drawing.Point(269, 138);
            this.beDeliveryTermUnLocode.Name = "beDeliveryTermUnLocode";
            this.beDeliveryTermUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDeliveryTermUnLocode.Properties.Mask.EditMask = "[A-Z]{5}";
            this.beDeliveryTermUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeliveryTermUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.beDeliveryTermUnLocode.Size = new System.Drawing.Size(70, 20);
            this.beDeliveryTermUnLocode.TabIndex = 23;
            this.beDeliveryTermUnLocode.Tag = "4/1";
            // 
            // lblOr
            // 
            this.lblOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOr.Location = new System.Drawing.Point(345, 142);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(12, 13);
            this.lblOr.TabIndex = 24;
            this.lblOr.Text = "Or";
            // 
            // txtDeliveryTermCtryLocation
            // 
            this.txtDeliveryTermCtryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtDeliveryTermCtryLocation, 7);
            this.txtDeliveryTermCtryLocation.EditMask = "[A-Z]{2}[A-Z0-9 ]{0,35}";
            this.txtDeliveryTermCtryLocation.Location = new System.Drawing.Point(269, 165);
            this.txtDeliveryTermCtryLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeliveryTermCtryLocation.Name = "txtDeliveryTermCtryLocation";
            this.txtDeliveryTermCtryLocation.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtDeliveryTermCtryLocation.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDeliveryTermCtryLocation.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9 ]{0,35}";
            this.txtDeliveryTermCtryLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDeliveryTermCtryLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtDeliveryTermCtryLocation.SelectAllOnEnter = true;
            this.txtDeliveryTermCtryLocation.ShowPlaceHolders = false;
            this.txtDeliveryTermCtryLocation.Size = new System.Drawing.Size(203, 20);
            this.txtDeliveryTermCtryLocation.TabIndex = 26;
            this.txtDeliveryTermCtryLocation.Tag = "4/1";
            this.txtDeliveryTermCtryLocation.TextBehavior.CueBannerText = null;
            this.txtDeliveryTermCtryLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtDeliveryTermCtryLocation.UseMaskAsDisplayFormat = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl2, 4);
            this.labelControl2.Location = new System.Drawing.Point(166, 169);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(97, 13);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "Ctry && Location";
            // 
            // cboTransportModeAtBorder
            // 
            this.cboTransportModeAtBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboTransportModeAtBorder, 2);
            this.cboTransportModeAtBorder.EditValue = "";
            this.cboTransportModeAtBorder.Location = new System.Drawing.Point(135, 111);
            this.cboTransportModeAtBorder.Name = "cboTransportModeAtBorder";
            this.cboTransportModeAtBorder.Properties.ActionButtonIndex = 1;
            this.cboTransportModeAtBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTransportModeAtBorder.Size = new System.Drawing.Size(60, 20);
            this.cboTransportModeAtBorder.TabIndex = 17;
            this.cboTransportModeAtBorder.Tag = "7/4";
            this.cboTransportModeAtBorder.SelectedValueChanged += OnComboBoxSelectedChanged;
            this.cboTransportModeAtBorder.ButtonPressed += OnComboBoxButtonClicked;
            this.cboTransportModeAtBorder.KeyDown += OnKeyDown;
            this.cboTransportModeAtBorder.KeyUp += OnKeyUp;
            this.cboTransportModeAtBorder.Validating += OnComboBoxValidating;
            // 
            // lblRepresentationStatus
            // 
            this.lblRepresentationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRepresentationStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRepresentationStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblRepresentationStatus, 5);
            this.lblRepresentationStatus.Location = new System.Drawing.Point(224, 7);
            this.lblRepresentationStatus.Name = "lblRepresentationStatus";
            this.lblRepresentationStatus.Size = new System.Drawing.Size(115, 13);
            this.lblRepresentationStatus.TabIndex = 2;
            this.lblRepresentationStatus.Tag = "Representative-Status";
            this.lblRepresentationStatus.Text = "Repr. Status [14]";
            // 
            // cboTransportOnArrivalType
            // 
            this.cboTransportOnArrivalType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboTransportOnArrivalType, 2);
            this.cboTransportOnArrivalType.EditValue = "";
            this.cboTransportOnArrivalType.Location = new System.Drawing.Point(135, 57);
            this.cboTransportOnArrivalType.Name = "cboTransportOnArrivalType";
            this.cboTransportOnArrivalType.Properties.ActionButtonIndex = 1;
            this.cboTransportOnArrivalType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTransportOnArrivalType.Size = new System.Drawing.Size(60, 20);
            this.cboTransportOnArrivalType.TabIndex = 9;
            this.cboTransportOnArrivalType.Tag = "7/9";
            this.cboTransportOnArrivalType.SelectedValueChanged += OnComboBoxSelectedChanged;
            this.cboTransportOnArrivalType.ButtonPressed += OnComboBoxButtonClicked;
            this.cboTransportOnArrivalType.KeyDown += OnKeyDown;
            this.cboTransportOnArrivalType.KeyUp += OnKeyUp;
            this.cboTransportOnArrivalType.Validating += OnComboBoxValidating;
            // 
            // cboRepresentativeStatus
            // 
            this.cboRepresentativeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboRepresentativeStatus, 4);
            this.cboRepresentativeStatus.EditValue = "";
            this.cboRepresentativeStatus.Location = new System.Drawing.Point(345, 3);
            this.cboRepresentativeStatus.Name = "cboRepresentativeStatus";
            this.cboRepresentativeStatus.Properties.ActionButtonIndex = 1;
            this.cboRepresentativeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRepresentativeStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboRepresentativeStatus.Size = new System.Drawing.Size(127, 20);
            this.cboRepresentativeStatus.TabIndex = 3;
            this.cboRepresentativeStatus.Tag = "3/21";
            this.cboRepresentativeStatus.ButtonPressed += OnComboBoxButtonClicked;
            this.cboRepresentativeStatus.KeyDown += OnKeyDown;
            this.cboRepresentativeStatus.KeyUp += OnKeyUp;
            // 
            // txtExchangeRate
            // 
            this.txtExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtExchangeRate, 2);
            this.txtExchangeRate.EditMask = "[0-9]{0,12}|[0-9]{0,11}\\.[0-9]|[0-9]{0,10}\\.[0-9]{2}|[0-9]{0,9}\\.[0-9]{3}|[0-9]{0,8}\\.[0-9]{4}|[0-9]{0,7}\\.[0-9]{5}";
            this.txtExchangeRate.Location = new System.Drawing.Point(413, 192);
            this.txtExchangeRate.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExchangeRate.Name = "txtExchangeRate";
            this.txtExchangeRate.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExchangeRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExchangeRate.Properties.Mask.EditMask = "[0-9]{0,12}|[0-9]{0,11}\\.[0-9]|[0-9]{0,10}\\.[0-9]{2}|[0-9]{0,9}\\.[0-9]{3}|[0-9]{0,8}\\.[0-9]{4}|[0-9]{0,7}\\.[0-9]{5}";
            this.txtExchangeRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExchangeRate.Properties.Mask.ShowPlaceHolders = false;
            this.txtExchangeRate.SelectAllOnEnter = true;
            this.txtExchangeRate.ShowPlaceHolders = false;
            this.txtExchangeRate.Size = new System.Drawing.Size(59, 20);
            this.txtExchangeRate.TabIndex = 31;
            this.txtExchangeRate.Tag = "4/15";
            this.txtExchangeRate.TextBehavior.CueBannerText = null;
            this.txtExchangeRate.TextBehavior.SelectAllOnEnter = true;
            this.txtExchangeRate.UseMaskAsDisplayFormat = false;
            this.txtExchangeRate.Validating += this.OnTextboxValidating;
            // 
            // cboInlandTransportMode
            // 
            this.cboInlandTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboInlandTransportMode, 2);
            this.cboInlandTransportMode.EditValue = "";
            this.cboInlandTransportMode.Location = new System.Drawing.Point(413, 111);
            this.cboInlandTransportMode.Name = "cboInlandTransportMode";
            this.cboInlandTransportMode.Properties.ActionButtonIndex = 1;
            this.cboInlandTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboInlandTransportMode.Size = new System.Drawing.Size(59, 20);
            this.cboInlandTransportMode.TabIndex = 19;
            this.cboInlandTransportMode.Tag = "7/5";
            this.cboInlandTransportMode.SelectedValueChanged += OnComboBoxSelectedChanged;
            this.cboInlandTransportMode.ButtonPressed += OnComboBoxButtonClicked;
            this.cboInlandTransportMode.KeyDown += OnKeyDown;
            this.cboInlandTransportMode.KeyUp += OnKeyUp;
            this.cboInlandTransportMode.Validating += OnComboBoxValidating;
            // 
            // cboNatureOfTransaction
            // 
            this.cboNatureOfTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboNatureOfTransaction, 2);
            this.cboNatureOfTransaction.Location = new System.Drawing.Point(413, 84);
            this.cboNatureOfTransaction.Name = "cboNatureOfTransaction";
            this.cboNatureOfTransaction.Properties.ActionButtonIndex = 1;
            this.cboNatureOfTransaction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboNatureOfTransaction.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboNatureOfTransaction.Properties.PopupFormMinSize = new System.Drawing.Size(500, 165);
            this.cboNatureOfTransaction.Properties.PopupFormSize = new System.Drawing.Size(500, 130);
            this.cboNatureOfTransaction.Properties.PopupSizeable = true;
            this.cboNatureOfTransaction.Size = new System.Drawing.Size(59, 20);
            this.cboNatureOfTransaction.TabIndex = 15;
            this.cboNatureOfTransaction.Tag = "8/5";
            this.cboNatureOfTransaction.SelectedValueChanged += OnComboBoxSelectedChanged;
            this.cboNatureOfTransaction.QueryPopUp += this.OnPopup;
            this.cboNatureOfTransaction.ButtonPressed += OnComboBoxButtonClicked;
            this.cboNatureOfTransaction.KeyDown += OnKeyDown;
            this.cboNatureOfTransaction.KeyUp += OnKeyUp;
            // 
            // beDestinationCountry
            // 
            this.beDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beDestinationCountry, 2);
            this.beDestinationCountry.Location = new System.Drawing.Point(413, 30);
            this.beDestinationCountry.Name = "beDestinationCountry";
            this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDestinationCountry.Properties.Mask.IgnoreMaskBlank = false;
            this.beDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDestinationCountry.Size = new System.Drawing.Size(59, 20);
            this.beDestinationCountry.TabIndex = 7;
            this.beDestinationCountry.Tag = "5/8";
            // 
            // lblFirstDeferment
            // 
            this.lblFirstDeferment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFirstDeferment.Location = new System.Drawing.Point(37, 7);
            this.lblFirstDeferment.Name = "lblFirstDeferment";
            this.lblFirstDeferment.Size = new System.Drawing.Size(92, 13);
            this.lblFirstDeferment.TabIndex = 0;
            this.lblFirstDeferment.Tag = "1st-Deferment";
            this.lblFirstDeferment.Text = "1st Deferment [48]";
            // 
            // lblSecondDeferment
            // 
            this.lblSecondDeferment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel3.SetColumnSpan(this.lblSecondDeferment, 4);
            this.lblSecondDeferment.Location = new System.Drawing.Point(279, 7);
            this.lblSecondDeferment.Name = "lblSecondDeferment";
            this.lblSecondDeferment.Size = new System.Drawing.Size(95, 13);
            this.lblSecondDeferment.TabIndex = 2;
            this.lblSecondDeferment.Tag = "2nd-Deferment";
            this.lblSecondDeferment.Text = "2nd Deferment [48]";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouse.Location = new System.Drawing.Point(51, 34);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(78, 13);
            this.lblWarehouse.TabIndex = 4;
            this.lblWarehouse.Tag = "Warehouse";
            this.lblWarehouse.Text = "Warehouse [49]";
            // 
            // lblSite
            // 
            this.lblSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSite.Location = new System.Drawing.Point(356, 34);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(18, 13);
            this.lblSite.TabIndex = 6;
            this.lblSite.Text = "Site";
            // 
            // lueSites
            // 
            this.lueSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.lueSites, 3);
            this.lueSites.EditValue = "";
            this.lueSites.Location = new System.Drawing.Point(380, 30);
            this.lueSites.Name = "lueSites";
            this.lueSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSites.Properties.NullText = "";
            this.lueSites.Properties.ShowFooter = false;
            this.lueSites.Size = new System.Drawing.Size(92, 20);
            this.lueSites.TabIndex = 7;
            this.lueSites.Tag = "2/7";
            // 
            // lblSupervisingOffice
            // 
            this.lblSupervisingOffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupervisingOffice.Location = new System.Drawing.Point(19, 61);
            this.lblSupervisingOffice.Name = "lblSupervisingOffice";
            this.lblSupervisingOffice.Size = new System.Drawing.Size(110, 13);
            this.lblSupervisingOffice.TabIndex = 8;
            this.lblSupervisingOffice.Tag = "Supervising-Office";
            this.lblSupervisingOffice.Text = "Supervising Office [44]";
            // 
            // beSupervisingOffice
            // 
            this.beSupervisingOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.beSupervisingOffice, 3);
            this.beSupervisingOffice.Location = new System.Drawing.Point(135, 57);
            this.beSupervisingOffice.Name = "beSupervisingOffice";
            this.beSupervisingOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSupervisingOffice.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9]{6}";
            this.beSupervisingOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSupervisingOffice.Properties.Mask.ShowPlaceHolders = false;
            this.beSupervisingOffice.Size = new System.Drawing.Size(77, 20);
            this.beSupervisingOffice.TabIndex = 9;
            this.beSupervisingOffice.Tag = "5/27";
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel3.SetColumnSpan(this.lblGrossMass, 3);
            this.lblGrossMass.Location = new System.Drawing.Point(293, 61);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(81, 13);
            this.lblGrossMass.TabIndex = 10;
            this.lblGrossMass.Tag = "Gross-Mass";
            this.lblGrossMass.Text = "Gross Mass [35]";
            // 
            // pnlGuaranteesPlaceHolder
            // 
            this.pnlGuaranteesPlaceHolder.Location = new System.Drawing.Point(522, 507);
            this.pnlGuaranteesPlaceHolder.Name = "pnlGuaranteesPlaceHolder";
            this.pnlGuaranteesPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlGuaranteesPlaceHolder.TabIndex = 19;
            this.pnlGuaranteesPlaceHolder.Tag = "8/2";
            this.pnlGuaranteesPlaceHolder.Visible = false;
            // 
            // pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder
            // 
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Location = new System.Drawing.Point(522, 479);
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Name = "pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder";
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.TabIndex = 18;
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Tag = "2/1";
            this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Visible = false;
            // 
            // pnlFiscalReferencesPlaceHolder
            // 
            this.pnlFiscalReferencesPlaceHolder.Location = new System.Drawing.Point(522, 535);
            this.pnlFiscalReferencesPlaceHolder.Name = "pnlFiscalReferencesPlaceHolder";
            this.pnlFiscalReferencesPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlFiscalReferencesPlaceHolder.TabIndex = 20;
            this.pnlFiscalReferencesPlaceHolder.Tag = "3/40";
            this.pnlFiscalReferencesPlaceHolder.Visible = false;
            // 
            // pnlSupplyChainActorsPlaceHolder
            // 
            this.pnlSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(8, 537);
            this.pnlSupplyChainActorsPlaceHolder.Name = "pnlSupplyChainActorsPlaceHolder";
            this.pnlSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlSupplyChainActorsPlaceHolder.TabIndex = 17;
            this.pnlSupplyChainActorsPlaceHolder.Tag = "3/37";
            this.pnlSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlVbu
            // 
            this.pnlVbu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVbu.Controls.Add(this.tableLayoutPanel2);
            this.pnlVbu.Controls.Add(this.pnlOtherAdditionsAndDeductionsPlaceholder);
            this.pnlVbu.Controls.Add(this.lblValueBuildUp);
            this.pnlVbu.Location = new System.Drawing.Point(508, 123);
            this.pnlVbu.Name = "pnlVbu";
            this.pnlVbu.Size = new System.Drawing.Size(428, 320);
            this.pnlVbu.TabIndex = 14;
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
            this.tableLayoutPanel2.Controls.Add(this.txtAllowableDiscountPercentageCode, 7, 7);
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(-1, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 11;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(425, 270);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // pnlUnderscore
            // 
            this.pnlUnderscore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUnderscore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel2.SetColumnSpan(this.pnlUnderscore, 4);
            this.pnlUnderscore.Location = new System.Drawing.Point(200, 55);
            this.pnlUnderscore.Name = "pnlUnderscore";
            this.pnlUnderscore.Size = new System.Drawing.Size(222, 1);
            this.pnlUnderscore.TabIndex = 8;
            // 
            // lblFreightApportionment
            // 
            this.lblFreightApportionment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFreightApportionment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFreightApportionment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblFreightApportionment, 2);
            this.lblFreightApportionment.Location = new System.Drawing.Point(3, 7);
            this.lblFreightApportionment.Name = "lblFreightApportionment";
            this.lblFreightApportionment.Size = new System.Drawing.Size(102, 13);
            this.lblFreightApportionment.TabIndex = 0;
            this.lblFreightApportionment.Tag = "Apportioned-By";
            this.lblFreightApportionment.Text = "Apportioned By [64]";
            // 
            // lueFreightApportionment
            // 
            this.lueFreightApportionment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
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
            this.beAirportOfLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beAirportOfLoading.Location = new System.Drawing.Point(137, 30);
            this.beAirportOfLoading.Name = "beAirportOfLoading";
            this.beAirportOfLoading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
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
            this.lblAirportOfLoading.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAirportOfLoading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAirportOfLoading, 3);
            this.lblAirportOfLoading.Location = new System.Drawing.Point(20, 33);
            this.lblAirportOfLoading.Name = "lblAirportOfLoading";
            this.lblAirportOfLoading.Size = new System.Drawing.Size(111, 13);
            this.lblAirportOfLoading.TabIndex = 2;
            this.lblAirportOfLoading.Tag = "Airport-of-Loading";
            this.lblAirportOfLoading.Text = "Airport Of Loading [61]";
            // 
            // txtAirTransportCosts
            // 
            this.txtAirTransportCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAirTransportCosts.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtAirTransportCosts.Location = new System.Drawing.Point(263, 58);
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
            this.txtAirTransportCosts.Validating += this.OnTextboxValidating;
            // 
            // txtAirTransportCostsCode
            // 
            this.txtAirTransportCostsCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAirTransportCostsCode.EditMask = "[A-Z]{2}";
            this.txtAirTransportCostsCode.Location = new System.Drawing.Point(385, 58);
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
            this.beTotalFreightChargesCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beTotalFreightChargesCurr.Location = new System.Drawing.Point(200, 85);
            this.beTotalFreightChargesCurr.Name = "beTotalFreightChargesCurr";
            this.beTotalFreightChargesCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beTotalFreightChargesCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beTotalFreightChargesCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTotalFreightChargesCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beTotalFreightChargesCurr.Size = new System.Drawing.Size(57, 20);
            this.beTotalFreightChargesCurr.TabIndex = 12;
            this.beTotalFreightChargesCurr.Tag = "4/9";
            // 
            // txtTotalFreightCharges
            // 
            this.txtTotalFreightCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalFreightCharges.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtTotalFreightCharges.Location = new System.Drawing.Point(263, 85);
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
            this.txtTotalFreightCharges.Validating += this.OnTextboxValidating;
            // 
            // lblTransportCosts
            // 
            this.lblTransportCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportCosts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportCosts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblTransportCosts, 4);
            this.lblTransportCosts.Location = new System.Drawing.Point(3, 116);
            this.lblTransportCosts.Name = "lblTransportCosts";
            this.lblTransportCosts.Size = new System.Drawing.Size(191, 13);
            this.lblTransportCosts.TabIndex = 14;
            this.lblTransportCosts.Text = "Trpt costs, loading and handling chgs";
            // 
            // txtTransportCosts
            // 
            this.txtTransportCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportCosts.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtTransportCosts.Location = new System.Drawing.Point(263, 112);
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
            this.txtTransportCosts.Validating += this.OnTextboxValidating;
            // 
            // txtTransportCostsCode
            // 
            this.txtTransportCostsCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportCostsCode.EditMask = "[A-Z]{2}";
            this.txtTransportCostsCode.Location = new System.Drawing.Point(385, 112);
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
            this.beAllowableDiscountCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beAllowableDiscountCurr.Location = new System.Drawing.Point(200, 139);
            this.beAllowableDiscountCurr.Name = "beAllowableDiscountCurr";
            this.beAllowableDiscountCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAllowableDiscountCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beAllowableDiscountCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAllowableDiscountCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beAllowableDiscountCurr.Size = new System.Drawing.Size(57, 20);
            this.beAllowableDiscountCurr.TabIndex = 19;
            this.beAllowableDiscountCurr.Tag = "4/9";
            // 
            // txtAllowableDiscountAmount
            // 
            this.txtAllowableDiscountAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAllowableDiscountAmount.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtAllowableDiscountAmount.Location = new System.Drawing.Point(263, 139);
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
            this.txtAllowableDiscountAmount.Validating += this.OnTextboxValidating;
            // 
            // txtAllowableDiscountAmountCode
            // 
            this.txtAllowableDiscountAmountCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAllowableDiscountAmountCode.EditMask = "[A-Z]{2}";
            this.txtAllowableDiscountAmountCode.Location = new System.Drawing.Point(385, 139);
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
            this.lblAllowableDiscountAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAllowableDiscountAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAllowableDiscountAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAllowableDiscountAmount, 3);
            this.lblAllowableDiscountAmount.Location = new System.Drawing.Point(22, 143);
            this.lblAllowableDiscountAmount.Name = "lblAllowableDiscountAmount";
            this.lblAllowableDiscountAmount.Size = new System.Drawing.Size(172, 13);
            this.lblAllowableDiscountAmount.TabIndex = 18;
            this.lblAllowableDiscountAmount.Tag = "Allowable-Discount-Amount";
            this.lblAllowableDiscountAmount.Text = "Allowable Discount Amount [65]";
            // 
            // txtAllowableDiscountPercentageCode
            // 
            this.txtAllowableDiscountPercentageCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAllowableDiscountPercentageCode.EditMask = "[A-Z]{2}";
            this.txtAllowableDiscountPercentageCode.Location = new System.Drawing.Point(385, 166);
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
            // lblPercentage
            // 
            this.lblPercentage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPercentage.Location = new System.Drawing.Point(364, 170);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(11, 13);
            this.lblPercentage.TabIndex = 24;
            this.lblPercentage.Text = "%";
            // 
            // txtAllowableDiscountPercentage
            // 
            this.txtAllowableDiscountPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAllowableDiscountPercentage.EditMask = "\\d{0,3}(\\.\\d{1,2})?";
            this.txtAllowableDiscountPercentage.Location = new System.Drawing.Point(263, 166);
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
            this.txtAllowableDiscountPercentage.Validating += this.OnTextboxValidating;
            // 
            // lblAllowableDiscountPercentage
            // 
            this.lblAllowableDiscountPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAllowableDiscountPercentage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAllowableDiscountPercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAllowableDiscountPercentage, 4);
            this.lblAllowableDiscountPercentage.Location = new System.Drawing.Point(3, 170);
            this.lblAllowableDiscountPercentage.Name = "lblAllowableDiscountPercentage";
            this.lblAllowableDiscountPercentage.Size = new System.Drawing.Size(191, 13);
            this.lblAllowableDiscountPercentage.TabIndex = 22;
            this.lblAllowableDiscountPercentage.Tag = "Allowable-Discount-Percentage";
            this.lblAllowableDiscountPercentage.Text = "Allowable Discount Percentage [65]";
            // 
            // txtInsuranceCode
            // 
            this.txtInsuranceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInsuranceCode.EditMask = "[A-Z]{2}";
            this.txtInsuranceCode.Location = new System.Drawing.Point(385, 193);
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
            this.txtInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInsurance.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtInsurance.Location = new System.Drawing.Point(263, 193);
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
            this.txtInsurance.Validating += this.OnTextboxValidating;
            // 
            // beInsuranceCurr
            // 
            this.beInsuranceCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beInsuranceCurr.Location = new System.Drawing.Point(200, 193);
            this.beInsuranceCurr.Name = "beInsuranceCurr";
            this.beInsuranceCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beInsuranceCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beInsuranceCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beInsuranceCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beInsuranceCurr.Size = new System.Drawing.Size(57, 20);
            this.beInsuranceCurr.TabIndex = 27;
            this.beInsuranceCurr.Tag = "4/9";
            // 
            // lblInsurance
            // 
            this.lblInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInsurance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInsurance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblInsurance, 3);
            this.lblInsurance.Location = new System.Drawing.Point(22, 197);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Size = new System.Drawing.Size(172, 13);
            this.lblInsurance.TabIndex = 26;
            this.lblInsurance.Tag = "Insurance";
            this.lblInsurance.Text = "Insurance [66]";
            // 
            // txtOtherChargesCode
            // 
            this.txtOtherChargesCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOtherChargesCode.EditMask = "[A-Z]{2}";
            this.txtOtherChargesCode.Location = new System.Drawing.Point(385, 220);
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
            this.txtOtherCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOtherCharges.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtOtherCharges.Location = new System.Drawing.Point(263, 220);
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
            this.txtOtherCharges.Validating += this.OnTextboxValidating;
            // 
            // beOtherChargesCurr
            // 
            this.beOtherChargesCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beOtherChargesCurr.Location = new System.Drawing.Point(200, 220);
            this.beOtherChargesCurr.Name = "beOtherChargesCurr";
            this.beOtherChargesCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beOtherChargesCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beOtherChargesCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beOtherChargesCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beOtherChargesCurr.Size = new System.Drawing.Size(57, 20);
            this.beOtherChargesCurr.TabIndex = 31;
            this.beOtherChargesCurr.Tag = "4/9";
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherCharges.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOtherCharges.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblOtherCharges, 4);
            this.lblOtherCharges.Location = new System.Drawing.Point(3, 224);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Size = new System.Drawing.Size(191, 13);
            this.lblOtherCharges.TabIndex = 30;
            this.lblOtherCharges.Tag = "Other-Deductions";
            this.lblOtherCharges.Text = "Other Charges / Deductions [67]";
            // 
            // txtVatAdjustmentCode
            // 
            this.txtVatAdjustmentCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVatAdjustmentCode.EditMask = "[A-Z]{2}";
            this.txtVatAdjustmentCode.Location = new System.Drawing.Point(385, 247);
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
            this.txtVatAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVatAdjustment.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtVatAdjustment.Location = new System.Drawing.Point(263, 247);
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
            this.txtVatAdjustment.Validating += this.OnTextboxValidating;
            // 
            // beVatAdjustmentCurr
            // 
            this.beVatAdjustmentCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beVatAdjustmentCurr.Location = new System.Drawing.Point(200, 247);
            this.beVatAdjustmentCurr.Name = "beVatAdjustmentCurr";
            this.beVatAdjustmentCurr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beVatAdjustmentCurr.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beVatAdjustmentCurr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beVatAdjustmentCurr.Properties.Mask.ShowPlaceHolders = false;
            this.beVatAdjustmentCurr.Size = new System.Drawing.Size(57, 20);
            this.beVatAdjustmentCurr.TabIndex = 35;
            this.beVatAdjustmentCurr.Tag = "4/9";
            // 
            // lblAirTransportCosts
            // 
            this.lblAirTransportCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAirTransportCosts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAirTransportCosts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAirTransportCosts, 4);
            this.lblAirTransportCosts.Location = new System.Drawing.Point(3, 62);
            this.lblAirTransportCosts.Name = "lblAirTransportCosts";
            this.lblAirTransportCosts.Size = new System.Drawing.Size(191, 13);
            this.lblAirTransportCosts.TabIndex = 7;
            this.lblAirTransportCosts.Tag = "Air-Transport-Costs";
            this.lblAirTransportCosts.Text = "Air Transport Costs [62]";
            // 
            // lblTotalFreightCharges
            // 
            this.lblTotalFreightCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalFreightCharges.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalFreightCharges.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblTotalFreightCharges, 3);
            this.lblTotalFreightCharges.Location = new System.Drawing.Point(22, 89);
            this.lblTotalFreightCharges.Name = "lblTotalFreightCharges";
            this.lblTotalFreightCharges.Size = new System.Drawing.Size(172, 13);
            this.lblTotalFreightCharges.TabIndex = 11;
            this.lblTotalFreightCharges.Tag = "Total-Freight-Charges";
            this.lblTotalFreightCharges.Text = "Total Freight Charges [63]";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCurrency.Location = new System.Drawing.Point(200, 33);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(57, 13);
            this.lblCurrency.TabIndex = 4;
            this.lblCurrency.Text = "Curr";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmount.Location = new System.Drawing.Point(321, 33);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(37, 13);
            this.lblAmount.TabIndex = 5;
            this.lblAmount.Text = "Amount";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCode.Location = new System.Drawing.Point(385, 33);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(37, 13);
            this.lblCode.TabIndex = 6;
            this.lblCode.Text = "Code";
            // 
            // lblVatAdjustment
            // 
            this.lblVatAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVatAdjustment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVatAdjustment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblVatAdjustment, 3);
            this.lblVatAdjustment.Location = new System.Drawing.Point(22, 251);
            this.lblVatAdjustment.Name = "lblVatAdjustment";
            this.lblVatAdjustment.Size = new System.Drawing.Size(172, 13);
            this.lblVatAdjustment.TabIndex = 34;
            this.lblVatAdjustment.Tag = "Adjustment-for-VAT-Value";
            this.lblVatAdjustment.Text = "Adjustment for VAT Value [68]";
            // 
            // txtTransportCostCurrency
            // 
            this.txtTransportCostCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportCostCurrency.EditMask = "[A-Z0-9]{1,35}";
            this.txtTransportCostCurrency.Location = new System.Drawing.Point(200, 112);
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
            // pnlOtherAdditionsAndDeductionsPlaceholder
            // 
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Location = new System.Drawing.Point(13, 290);
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Name = "pnlOtherAdditionsAndDeductionsPlaceholder";
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Size = new System.Drawing.Size(408, 27);
            this.pnlOtherAdditionsAndDeductionsPlaceholder.TabIndex = 2;
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Tag = "4/9";
            this.pnlOtherAdditionsAndDeductionsPlaceholder.Visible = false;
            // 
            // lblValueBuildUp
            // 
            this.lblValueBuildUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueBuildUp.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblValueBuildUp.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblValueBuildUp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblValueBuildUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblValueBuildUp.Location = new System.Drawing.Point(3, 0);
            this.lblValueBuildUp.Name = "lblValueBuildUp";
            this.lblValueBuildUp.Size = new System.Drawing.Size(428, 13);
            this.lblValueBuildUp.TabIndex = 0;
            this.lblValueBuildUp.Tag = "Value-Build-Up-/-Additions-and-Deductions";
            this.lblValueBuildUp.Text = "Value Build-Up / Additions and Deductions";
            // 
            // pnlAuthorisationHoldersPlaceHolder
            // 
            this.pnlAuthorisationHoldersPlaceHolder.Location = new System.Drawing.Point(8, 481);
            this.pnlAuthorisationHoldersPlaceHolder.Name = "pnlAuthorisationHoldersPlaceHolder";
            this.pnlAuthorisationHoldersPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlAuthorisationHoldersPlaceHolder.TabIndex = 15;
            this.pnlAuthorisationHoldersPlaceHolder.Tag = "3/39";
            this.pnlAuthorisationHoldersPlaceHolder.Visible = false;
            // 
            // pnlContainersPlaceHolder
            // 
            this.pnlContainersPlaceHolder.Location = new System.Drawing.Point(8, 509);
            this.pnlContainersPlaceHolder.Name = "pnlContainersPlaceHolder";
            this.pnlContainersPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlContainersPlaceHolder.TabIndex = 16;
            this.pnlContainersPlaceHolder.Tag = "7/2";
            this.pnlContainersPlaceHolder.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 13;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel3.Controls.Add(this.lblNetMass, 7, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblPresentationOffice, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblFirstDeferment, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblWarehouse, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblSupervisingOffice, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.txtFirstDeferment, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSecondDeferment, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtSecondDeferment, 10, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSite, 9, 1);
            this.tableLayoutPanel3.Controls.Add(this.lueSites, 10, 1);
            this.tableLayoutPanel3.Controls.Add(this.beSupervisingOffice, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblGrossMass, 7, 2);
            this.tableLayoutPanel3.Controls.Add(this.txtGrossMass, 10, 2);
            this.tableLayoutPanel3.Controls.Add(this.bePresentationOffice, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.beWarehouse, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtNetMass, 10, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 367);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(475, 108);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel3.SetColumnSpan(this.lblNetMass, 3);
            this.lblNetMass.Location = new System.Drawing.Point(293, 88);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(81, 13);
            this.lblNetMass.TabIndex = 15;
            this.lblNetMass.Tag = "Net-Mass";
            this.lblNetMass.Text = "Total Net Mass";
            // 
            // lblPresentationOffice
            // 
            this.lblPresentationOffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPresentationOffice.Location = new System.Drawing.Point(13, 88);
            this.lblPresentationOffice.Name = "lblPresentationOffice";
            this.lblPresentationOffice.Size = new System.Drawing.Size(116, 13);
            this.lblPresentationOffice.TabIndex = 50;
            this.lblPresentationOffice.Tag = "Presentation-Office";
            this.lblPresentationOffice.Text = "Presentation Office [44]";
            // 
            // txtFirstDeferment
            // 
            this.txtFirstDeferment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtFirstDeferment, 3);
            this.txtFirstDeferment.EditMask = "[0-9]{7}";
            this.txtFirstDeferment.Location = new System.Drawing.Point(135, 3);
            this.txtFirstDeferment.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstDeferment.Name = "txtFirstDeferment";
            this.txtFirstDeferment.Properties.Mask.EditMask = "[0-9]{7}";
            this.txtFirstDeferment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFirstDeferment.Properties.Mask.ShowPlaceHolders = false;
            this.txtFirstDeferment.SelectAllOnEnter = true;
            this.txtFirstDeferment.ShowPlaceHolders = false;
            this.txtFirstDeferment.Size = new System.Drawing.Size(77, 20);
            this.txtFirstDeferment.TabIndex = 1;
            this.txtFirstDeferment.Tag = "2/6";
            this.txtFirstDeferment.TextBehavior.CueBannerText = null;
            this.txtFirstDeferment.TextBehavior.SelectAllOnEnter = true;
            this.txtFirstDeferment.UseMaskAsDisplayFormat = false;
            // 
            // txtSecondDeferment
            // 
            this.txtSecondDeferment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtSecondDeferment, 3);
            this.txtSecondDeferment.EditMask = "[0-9]{7}";
            this.txtSecondDeferment.Location = new System.Drawing.Point(380, 3);
            this.txtSecondDeferment.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondDeferment.Name = "txtSecondDeferment";
            this.txtSecondDeferment.Properties.Mask.EditMask = "[0-9]{7}";
            this.txtSecondDeferment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondDeferment.Properties.Mask.ShowPlaceHolders = false;
            this.txtSecondDeferment.SelectAllOnEnter = true;
            this.txtSecondDeferment.ShowPlaceHolders = false;
            this.txtSecondDeferment.Size = new System.Drawing.Size(92, 20);
            this.txtSecondDeferment.TabIndex = 3;
            this.txtSecondDeferment.Tag = "2/6";
            this.txtSecondDeferment.TextBehavior.CueBannerText = null;
            this.txtSecondDeferment.TextBehavior.SelectAllOnEnter = true;
            this.txtSecondDeferment.UseMaskAsDisplayFormat = false;
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtGrossMass, 3);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
    ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(380, 57);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
    ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(92, 20);
            this.txtGrossMass.TabIndex = 11;
            this.txtGrossMass.Tag = "6/5";
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            this.txtGrossMass.Validating += this.OnTextboxValidating;
            // 
            // bePresentationOffice
            // 
            this.bePresentationOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.bePresentationOffice, 3);
            this.bePresentationOffice.Location = new System.Drawing.Point(135, 84);
            this.bePresentationOffice.Name = "bePresentationOffice";
            this.bePresentationOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePresentationOffice.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9]{6}";
            this.bePresentationOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePresentationOffice.Properties.Mask.ShowPlaceHolders = false;
            this.bePresentationOffice.Size = new System.Drawing.Size(77, 20);
            this.bePresentationOffice.TabIndex = 12;
            this.bePresentationOffice.Tag = "5/26";
            // 
            // beWarehouse
            // 
            this.beWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.beWarehouse, 8);
            this.beWarehouse.Location = new System.Drawing.Point(135, 30);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beWarehouse.Properties.Mask.EditMask = "[A-Z][A-Z0-9]{1,34}";
            this.beWarehouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beWarehouse.Properties.Mask.ShowPlaceHolders = false;
            this.beWarehouse.Size = new System.Drawing.Size(199, 20);
            this.beWarehouse.TabIndex = 5;
            this.beWarehouse.Tag = "5/27";
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtNetMass, 3);
            this.txtNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
    ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Location = new System.Drawing.Point(380, 84);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
    ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.SelectAllOnEnter = true;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(92, 20);
            this.txtNetMass.TabIndex = 13;
            this.txtNetMass.Tag = "6/5";
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtNetMass.UseMaskAsDisplayFormat = false;
            this.txtNetMass.Validating += this.OnTextboxValidating;
            // 
            // pnlAdditionalInformaionPlaceHolder
            // 
            this.pnlAdditionalInformaionPlaceHolder.Location = new System.Drawing.Point(8, 565);
            this.pnlAdditionalInformaionPlaceHolder.Name = "pnlAdditionalInformaionPlaceHolder";
            this.pnlAdditionalInformaionPlaceHolder.Size = new System.Drawing.Size(408, 27);
            this.pnlAdditionalInformaionPlaceHolder.TabIndex = 21;
            this.pnlAdditionalInformaionPlaceHolder.Tag = "3/37";
            this.pnlAdditionalInformaionPlaceHolder.Visible = false;
            // 
            // edcDeclarant
            // 
            this.edcDeclarant.BackColor = System.Drawing.Color.Transparent;
            this.edcDeclarant.CollapsedHeight = 27;
            this.edcDeclarant.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcDeclarant.ExpandedHeight = 113;
            this.edcDeclarant.Location = new System.Drawing.Point(10, 95);
            this.edcDeclarant.Name = "edcDeclarant";
            this.edcDeclarant.Size = new System.Drawing.Size(511, 27);
            this.edcDeclarant.TabIndex = 5;
            this.edcDeclarant.Tag = "3/17";
            // 
            // edcImporter
            // 
            this.edcImporter.BackColor = System.Drawing.Color.Transparent;
            this.edcImporter.CollapsedHeight = 27;
            this.edcImporter.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcImporter.ExpandedHeight = 113;
            this.edcImporter.Location = new System.Drawing.Point(10, 69);
            this.edcImporter.Name = "edcImporter";
            this.edcImporter.Size = new System.Drawing.Size(511, 27);
            this.edcImporter.TabIndex = 4;
            this.edcImporter.Tag = "3/15";
            // 
            // edcExporter
            // 
            this.edcExporter.BackColor = System.Drawing.Color.Transparent;
            this.edcExporter.CollapsedHeight = 27;
            this.edcExporter.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcExporter.ExpandedHeight = 113;
            this.edcExporter.Location = new System.Drawing.Point(10, 43);
            this.edcExporter.Name = "edcExporter";
            this.edcExporter.Size = new System.Drawing.Size(511, 27);
            this.edcExporter.TabIndex = 3;
            this.edcExporter.Tag = "3/1";
            // 
            // edcBuyer
            // 
            this.edcBuyer.BackColor = System.Drawing.Color.Transparent;
            this.edcBuyer.CollapsedHeight = 27;
            this.edcBuyer.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcBuyer.ExpandedHeight = 113;
            this.edcBuyer.Location = new System.Drawing.Point(517, 69);
            this.edcBuyer.Name = "edcBuyer";
            this.edcBuyer.Size = new System.Drawing.Size(465, 27);
            this.edcBuyer.TabIndex = 9;
            this.edcBuyer.Tag = "3/26";
            // 
            // edcRepresentative
            // 
            this.edcRepresentative.BackColor = System.Drawing.Color.Transparent;
            this.edcRepresentative.CollapsedHeight = 27;
            this.edcRepresentative.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcRepresentative.ExpandedHeight = 113;
            this.edcRepresentative.Location = new System.Drawing.Point(517, 95);
            this.edcRepresentative.Name = "edcRepresentative";
            this.edcRepresentative.Size = new System.Drawing.Size(465, 27);
            this.edcRepresentative.TabIndex = 10;
            this.edcRepresentative.Tag = "3/19";
            // 
            // edcSeller
            // 
            this.edcSeller.BackColor = System.Drawing.Color.Transparent;
            this.edcSeller.CollapsedHeight = 27;
            this.edcSeller.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcSeller.ExpandedHeight = 113;
            this.edcSeller.Location = new System.Drawing.Point(517, 43);
            this.edcSeller.Name = "edcSeller";
            this.edcSeller.Size = new System.Drawing.Size(465, 27);
            this.edcSeller.TabIndex = 8;
            this.edcSeller.Tag = "3/24";
            // 
            // edcGoodsLocation
            // 
            this.edcGoodsLocation.BackColor = System.Drawing.Color.Transparent;
            this.edcGoodsLocation.CollapsedHeight = 27;
            this.edcGoodsLocation.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.VerticalDown;
            this.edcGoodsLocation.ExpandedHeight = 135;
            this.edcGoodsLocation.Location = new System.Drawing.Point(13, 340);
            this.edcGoodsLocation.Name = "edcGoodsLocation";
            this.edcGoodsLocation.Size = new System.Drawing.Size(489, 27);
            this.edcGoodsLocation.TabIndex = 12;
            this.edcGoodsLocation.Tag = "Goods-Location";
            // 
            // CdsImportDeclarationHeaderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAdditionalInformaionPlaceHolder);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.pnlContainersPlaceHolder);
            this.Controls.Add(this.pnlAuthorisationHoldersPlaceHolder);
            this.Controls.Add(this.edcDeclarant);
            this.Controls.Add(this.edcImporter);
            this.Controls.Add(this.edcExporter);
            this.Controls.Add(this.edcBuyer);
            this.Controls.Add(this.edcRepresentative);
            this.Controls.Add(this.edcSeller);
            this.Controls.Add(this.pnlVbu);
            this.Controls.Add(this.pnlSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.lblPartyName1);
            this.Controls.Add(this.lblPartyId1);
            this.Controls.Add(this.pnlFiscalReferencesPlaceHolder);
            this.Controls.Add(this.pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder);
            this.Controls.Add(this.lblPartyId2);
            this.Controls.Add(this.lblPartyName2);
            this.Controls.Add(this.pnlGuaranteesPlaceHolder);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.edcGoodsLocation);
            this.DoubleBuffered = true;
            this.Name = "CdsImportDeclarationHeaderView";
            this.Size = new System.Drawing.Size(985, 641);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBadge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountryAtBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTerms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInvoiceCurrency.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportOnArrivalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTermUnLocode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryTermCtryLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportModeAtBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportOnArrivalType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInlandTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupervisingOffice.Properties)).EndInit();
            this.pnlVbu.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowableDiscountPercentageCode.Properties)).EndInit();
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
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstDeferment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondDeferment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePresentationOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
