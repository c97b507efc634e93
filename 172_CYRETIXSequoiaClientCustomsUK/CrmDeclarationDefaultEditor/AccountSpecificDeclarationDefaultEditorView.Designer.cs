namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
  partial class AccountSpecificDeclarationDefaultEditorView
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
      FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.DanPrefix), FensaFen.UI.Editability.Editable);
      FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.Editable);
      FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.SubDivision), FensaFen.UI.Editability.Editable);
      FensaFen.UI.ListConverter listConverter3 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.Badge), FensaFen.UI.Editability.Editable);
      this.chkAlwaysUseDan = new DevExpress.XtraEditors.CheckEdit();
      this.lueDanPrefix = new DevExpress.XtraEditors.LookUpEdit();
      this.chkIsPrimaryDeclarant = new DevExpress.XtraEditors.CheckEdit();
      this.chkAlwaysUseEoriOnImportDeclaration = new DevExpress.XtraEditors.CheckEdit();
      this.chkAlwaysUseEoriOnExportDeclaration = new DevExpress.XtraEditors.CheckEdit();
      this.chkCfspTrader = new DevExpress.XtraEditors.CheckEdit();
      this.chkSupplementaryDeclarations = new DevExpress.XtraEditors.CheckEdit();
      this.txtSfdCpcCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.txtIsdCpcCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.beDefaultWarehouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
      this.chkAutoAddInsurancePercentage = new DevExpress.XtraEditors.CheckEdit();
      this.txtInsurancePercentage = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.beDefaultWarehouseRemovalCustomer = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
      this.lblDefaultCountry = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.lblSfdCpc = new DevExpress.XtraEditors.LabelControl();
      this.lblIsdCpcCode = new DevExpress.XtraEditors.LabelControl();
      this.lblIswCpcCode = new DevExpress.XtraEditors.LabelControl();
      this.elcDefaultCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
      this.lblDefaultWarehouse = new DevExpress.XtraEditors.LabelControl();
      this.lblDefaultSite = new DevExpress.XtraEditors.LabelControl();
      this.lueSites = new DevExpress.XtraEditors.LookUpEdit();
      this.grpInsurance = new System.Windows.Forms.GroupBox();
      this.tlpInsurance = new System.Windows.Forms.TableLayoutPanel();
      this.lblInsurancePercentage = new DevExpress.XtraEditors.LabelControl();
      this.lblDefaultRemovalCustomer = new DevExpress.XtraEditors.LabelControl();
      this.lblDefaultIsdBadge = new DevExpress.XtraEditors.LabelControl();
      this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
      this.txtIswCpcCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.txtDanNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.cbmDeclarationDefaults = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
      this.chkUsePostponedVat = new DevExpress.XtraEditors.CheckEdit();
      this.chkDefaultNonInventoryLinkedSubDivision = new DevExpress.XtraEditors.CheckEdit();
      this.lueOceanSubDivision = new DevExpress.XtraEditors.LookUpEdit();
      this.lueBadge = new DevExpress.XtraEditors.LookUpEdit();
      this.chkFinalSupplementaryDeclarations = new DevExpress.XtraEditors.CheckEdit();
      this.chkDefaultCfspDeclarant = new DevExpress.XtraEditors.CheckEdit();
      this.tbcAccountSpecificDeclarationDefaults = new DevExpress.XtraTab.XtraTabControl();
      this.tbpDeclarationDefaults = new DevExpress.XtraTab.XtraTabPage();
      this.grdSubDivisions = new System.Windows.Forms.GroupBox();
      this.tlpDefaultSubdivisions = new System.Windows.Forms.TableLayoutPanel();
      this.lblDefaultInventoryLinkedOceanSubDivision = new DevExpress.XtraEditors.LabelControl();
      this.tlpDeclarationDefaults = new System.Windows.Forms.TableLayoutPanel();
      this.lueRepresentation = new DevExpress.XtraEditors.LookUpEdit();
      this.tbpCfspWarehousingDefaults = new DevExpress.XtraTab.XtraTabPage();
      this.grdCfsp = new System.Windows.Forms.GroupBox();
      this.tlpCfspWarehousingDefaults = new System.Windows.Forms.TableLayoutPanel();
      this.pnlCfspBranchReference = new System.Windows.Forms.Panel();
      this.grdWarehousingDefaults = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysUseDan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueDanPrefix.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkIsPrimaryDeclarant.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysUseEoriOnImportDeclaration.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysUseEoriOnExportDeclaration.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCfspTrader.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSupplementaryDeclarations.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSfdCpcCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtIsdCpcCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDefaultWarehouse.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAutoAddInsurancePercentage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtInsurancePercentage.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDefaultWarehouseRemovalCustomer.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).BeginInit();
      this.grpInsurance.SuspendLayout();
      this.tlpInsurance.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtIswCpcCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDanNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationDefaults)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUsePostponedVat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDefaultNonInventoryLinkedSubDivision.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOceanSubDivision.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueBadge.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkFinalSupplementaryDeclarations.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDefaultCfspDeclarant.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbcAccountSpecificDeclarationDefaults)).BeginInit();
      this.tbcAccountSpecificDeclarationDefaults.SuspendLayout();
      this.tbpDeclarationDefaults.SuspendLayout();
      this.grdSubDivisions.SuspendLayout();
      this.tlpDefaultSubdivisions.SuspendLayout();
      this.tlpDeclarationDefaults.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lueRepresentation.Properties)).BeginInit();
      this.tbpCfspWarehousingDefaults.SuspendLayout();
      this.grdCfsp.SuspendLayout();
      this.tlpCfspWarehousingDefaults.SuspendLayout();
      this.grdWarehousingDefaults.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkAlwaysUseDan
      // 
      this.chkAlwaysUseDan.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpDeclarationDefaults.SetColumnSpan(this.chkAlwaysUseDan, 4);
      this.chkAlwaysUseDan.Location = new System.Drawing.Point(93, 85);
      this.chkAlwaysUseDan.Name = "chkAlwaysUseDan";
      this.chkAlwaysUseDan.Properties.Caption = "Always use DAN on Import declaration";
      this.chkAlwaysUseDan.Size = new System.Drawing.Size(214, 19);
      this.chkAlwaysUseDan.TabIndex = 9;
      // 
      // lueDanPrefix
      // 
      this.lueDanPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpDeclarationDefaults.SetColumnSpan(this.lueDanPrefix, 3);
      this.lueDanPrefix.Location = new System.Drawing.Point(93, 57);
      this.lueDanPrefix.Name = "lueDanPrefix";
      this.lueDanPrefix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueDanPrefix.Properties.DropDownRows = 3;
      this.lueDanPrefix.Properties.ShowFooter = false;
      this.lueDanPrefix.Properties.ShowHeader = false;
      this.lueDanPrefix.Size = new System.Drawing.Size(210, 20);
      this.lueDanPrefix.TabIndex = 6;
      // 
      // chkIsPrimaryDeclarant
      // 
      this.chkIsPrimaryDeclarant.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpDeclarationDefaults.SetColumnSpan(this.chkIsPrimaryDeclarant, 4);
      this.chkIsPrimaryDeclarant.Location = new System.Drawing.Point(93, 4);
      this.chkIsPrimaryDeclarant.Name = "chkIsPrimaryDeclarant";
      this.chkIsPrimaryDeclarant.Properties.Caption = "Default to Declarant on Declaration";
      this.chkIsPrimaryDeclarant.Size = new System.Drawing.Size(204, 19);
      this.chkIsPrimaryDeclarant.TabIndex = 0;
      // 
      // chkAlwaysUseEoriOnImportDeclaration
      // 
      this.chkAlwaysUseEoriOnImportDeclaration.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.chkAlwaysUseEoriOnImportDeclaration.AutoSizeInLayoutControl = true;
      this.tlpDeclarationDefaults.SetColumnSpan(this.chkAlwaysUseEoriOnImportDeclaration, 2);
      this.chkAlwaysUseEoriOnImportDeclaration.Location = new System.Drawing.Point(315, 112);
      this.chkAlwaysUseEoriOnImportDeclaration.Name = "chkAlwaysUseEoriOnImportDeclaration";
      this.chkAlwaysUseEoriOnImportDeclaration.Properties.Caption = "Always use EORI on Import declaration";
      this.chkAlwaysUseEoriOnImportDeclaration.Size = new System.Drawing.Size(259, 19);
      this.chkAlwaysUseEoriOnImportDeclaration.TabIndex = 12;
      // 
      // chkAlwaysUseEoriOnExportDeclaration
      // 
      this.chkAlwaysUseEoriOnExportDeclaration.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.chkAlwaysUseEoriOnExportDeclaration.AutoSizeInLayoutControl = true;
      this.tlpDeclarationDefaults.SetColumnSpan(this.chkAlwaysUseEoriOnExportDeclaration, 4);
      this.chkAlwaysUseEoriOnExportDeclaration.Location = new System.Drawing.Point(93, 112);
      this.chkAlwaysUseEoriOnExportDeclaration.Name = "chkAlwaysUseEoriOnExportDeclaration";
      this.chkAlwaysUseEoriOnExportDeclaration.Properties.Caption = "Always use EORI on Export declaration";
      this.chkAlwaysUseEoriOnExportDeclaration.Size = new System.Drawing.Size(216, 19);
      this.chkAlwaysUseEoriOnExportDeclaration.TabIndex = 11;
      // 
      // chkCfspTrader
      // 
      this.chkCfspTrader.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.chkCfspTrader.Location = new System.Drawing.Point(128, 4);
      this.chkCfspTrader.Name = "chkCfspTrader";
      this.chkCfspTrader.Properties.Caption = "Authorised CFSP Trader";
      this.chkCfspTrader.Size = new System.Drawing.Size(145, 19);
      this.chkCfspTrader.TabIndex = 0;
      // 
      // chkSupplementaryDeclarations
      // 
      this.chkSupplementaryDeclarations.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpCfspWarehousingDefaults.SetColumnSpan(this.chkSupplementaryDeclarations, 2);
      this.chkSupplementaryDeclarations.Location = new System.Drawing.Point(3, 31);
      this.chkSupplementaryDeclarations.Name = "chkSupplementaryDeclarations";
      this.chkSupplementaryDeclarations.Properties.Caption = "Requires Supplementary Declarations";
      this.chkSupplementaryDeclarations.Size = new System.Drawing.Size(209, 19);
      this.chkSupplementaryDeclarations.TabIndex = 2;
      // 
      // txtSfdCpcCode
      // 
      this.txtSfdCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSfdCpcCode.EditMask = "[A-Za-z0-9]{7}";
      this.txtSfdCpcCode.Location = new System.Drawing.Point(128, 57);
      this.txtSfdCpcCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtSfdCpcCode.Name = "txtSfdCpcCode";
      this.txtSfdCpcCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtSfdCpcCode.Properties.Mask.EditMask = "[A-Za-z0-9]{7}";
      this.txtSfdCpcCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtSfdCpcCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtSfdCpcCode.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.regExMask.SetRegExMask(this.txtSfdCpcCode, "Cpc");
      this.txtSfdCpcCode.SelectAllOnEnter = true;
      this.txtSfdCpcCode.ShowPlaceHolders = false;
      this.txtSfdCpcCode.Size = new System.Drawing.Size(212, 20);
      this.txtSfdCpcCode.TabIndex = 5;
      this.txtSfdCpcCode.TextBehavior.CueBannerText = null;
      this.txtSfdCpcCode.TextBehavior.SelectAllOnEnter = true;
      this.txtSfdCpcCode.UseMaskAsDisplayFormat = true;
      // 
      // txtIsdCpcCode
      // 
      this.txtIsdCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtIsdCpcCode.EditMask = "[A-Za-z0-9]{7}";
      this.txtIsdCpcCode.Location = new System.Drawing.Point(128, 84);
      this.txtIsdCpcCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtIsdCpcCode.Name = "txtIsdCpcCode";
      this.txtIsdCpcCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtIsdCpcCode.Properties.Mask.EditMask = "[A-Za-z0-9]{7}";
      this.txtIsdCpcCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtIsdCpcCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtIsdCpcCode.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.regExMask.SetRegExMask(this.txtIsdCpcCode, "Cpc");
      this.txtIsdCpcCode.SelectAllOnEnter = true;
      this.txtIsdCpcCode.ShowPlaceHolders = false;
      this.txtIsdCpcCode.Size = new System.Drawing.Size(212, 20);
      this.txtIsdCpcCode.TabIndex = 7;
      this.txtIsdCpcCode.TextBehavior.CueBannerText = null;
      this.txtIsdCpcCode.TextBehavior.SelectAllOnEnter = true;
      this.txtIsdCpcCode.UseMaskAsDisplayFormat = true;
      // 
      // beDefaultWarehouse
      // 
      this.beDefaultWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.beDefaultWarehouse.EditMask = "";
      this.beDefaultWarehouse.Location = new System.Drawing.Point(128, 3);
      this.beDefaultWarehouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
      this.beDefaultWarehouse.Name = "beDefaultWarehouse";
      this.beDefaultWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.beDefaultWarehouse.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.beDefaultWarehouse.Properties.MaxLength = 10;
      this.beDefaultWarehouse.ShowPlaceHolders = true;
      this.beDefaultWarehouse.Size = new System.Drawing.Size(212, 20);
      this.beDefaultWarehouse.TabIndex = 1;
      this.beDefaultWarehouse.TextBehavior.CueBannerText = null;
      this.beDefaultWarehouse.UseMaskAsDisplayFormat = false;
      this.beDefaultWarehouse.Validating += new System.ComponentModel.CancelEventHandler(this.OnDefaultWarehouseValidating);
      // 
      // chkAutoAddInsurancePercentage
      // 
      this.chkAutoAddInsurancePercentage.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.chkAutoAddInsurancePercentage.AutoSizeInLayoutControl = true;
      this.chkAutoAddInsurancePercentage.Location = new System.Drawing.Point(223, 4);
      this.chkAutoAddInsurancePercentage.Name = "chkAutoAddInsurancePercentage";
      this.chkAutoAddInsurancePercentage.Properties.Caption = "Always add insurance to Import declarations";
      this.chkAutoAddInsurancePercentage.Size = new System.Drawing.Size(305, 19);
      this.chkAutoAddInsurancePercentage.TabIndex = 2;
      // 
      // txtInsurancePercentage
      // 
      this.txtInsurancePercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtInsurancePercentage.EditMask = "[0-9]{1,3}(\\.[0-9]{1,5})?";
      this.txtInsurancePercentage.Location = new System.Drawing.Point(123, 4);
      this.txtInsurancePercentage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtInsurancePercentage.Name = "txtInsurancePercentage";
      this.txtInsurancePercentage.Properties.Mask.EditMask = "[0-9]{1,3}(\\.[0-9]{1,5})?";
      this.txtInsurancePercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtInsurancePercentage.Properties.Mask.ShowPlaceHolders = false;
      this.txtInsurancePercentage.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.txtInsurancePercentage.SelectAllOnEnter = true;
      this.txtInsurancePercentage.ShowPlaceHolders = false;
      this.txtInsurancePercentage.Size = new System.Drawing.Size(94, 20);
      this.txtInsurancePercentage.TabIndex = 1;
      this.txtInsurancePercentage.TextBehavior.CueBannerText = null;
      this.txtInsurancePercentage.TextBehavior.SelectAllOnEnter = true;
      this.txtInsurancePercentage.UseMaskAsDisplayFormat = true;
      // 
      // beDefaultWarehouseRemovalCustomer
      // 
      this.beDefaultWarehouseRemovalCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.beDefaultWarehouseRemovalCustomer, 2);
      this.beDefaultWarehouseRemovalCustomer.EditMask = "";
      this.beDefaultWarehouseRemovalCustomer.Location = new System.Drawing.Point(352, 30);
      this.beDefaultWarehouseRemovalCustomer.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
      this.beDefaultWarehouseRemovalCustomer.Name = "beDefaultWarehouseRemovalCustomer";
      this.beDefaultWarehouseRemovalCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.beDefaultWarehouseRemovalCustomer.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.beDefaultWarehouseRemovalCustomer.Properties.MaxLength = 10;
      this.beDefaultWarehouseRemovalCustomer.ShowPlaceHolders = true;
      this.beDefaultWarehouseRemovalCustomer.Size = new System.Drawing.Size(338, 20);
      this.beDefaultWarehouseRemovalCustomer.TabIndex = 5;
      this.beDefaultWarehouseRemovalCustomer.TextBehavior.CueBannerText = null;
      this.beDefaultWarehouseRemovalCustomer.UseMaskAsDisplayFormat = false;
      // 
      // lblDefaultCountry
      // 
      this.lblDefaultCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblDefaultCountry.Location = new System.Drawing.Point(6, 34);
      this.lblDefaultCountry.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblDefaultCountry.Name = "lblDefaultCountry";
      this.lblDefaultCountry.Size = new System.Drawing.Size(81, 13);
      this.lblDefaultCountry.TabIndex = 1;
      this.lblDefaultCountry.Text = "Default Country:";
      // 
      // labelControl1
      // 
      this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.labelControl1.Location = new System.Drawing.Point(317, 34);
      this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(78, 13);
      this.labelControl1.TabIndex = 3;
      this.labelControl1.Text = "Representation:";
      // 
      // labelControl2
      // 
      this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.labelControl2.Location = new System.Drawing.Point(31, 61);
      this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(56, 13);
      this.labelControl2.TabIndex = 5;
      this.labelControl2.Text = "DAN Prefix:";
      // 
      // labelControl3
      // 
      this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.labelControl3.Location = new System.Drawing.Point(330, 61);
      this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(65, 13);
      this.labelControl3.TabIndex = 7;
      this.labelControl3.Text = "DAN Number:";
      // 
      // lblSfdCpc
      // 
      this.lblSfdCpc.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblSfdCpc.Location = new System.Drawing.Point(10, 61);
      this.lblSfdCpc.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblSfdCpc.Name = "lblSfdCpc";
      this.lblSfdCpc.Size = new System.Drawing.Size(112, 13);
      this.lblSfdCpc.TabIndex = 4;
      this.lblSfdCpc.Text = "Default SFD CPC Code:";
      // 
      // lblIsdCpcCode
      // 
      this.lblIsdCpcCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblIsdCpcCode.Location = new System.Drawing.Point(12, 88);
      this.lblIsdCpcCode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblIsdCpcCode.Name = "lblIsdCpcCode";
      this.lblIsdCpcCode.Size = new System.Drawing.Size(110, 13);
      this.lblIsdCpcCode.TabIndex = 6;
      this.lblIsdCpcCode.Text = "Default ISD CPC Code:";
      // 
      // lblIswCpcCode
      // 
      this.lblIswCpcCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblIswCpcCode.Location = new System.Drawing.Point(9, 115);
      this.lblIswCpcCode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblIswCpcCode.Name = "lblIswCpcCode";
      this.lblIswCpcCode.Size = new System.Drawing.Size(113, 13);
      this.lblIswCpcCode.TabIndex = 8;
      this.lblIswCpcCode.Text = "Default ISW CPC Code:";
      // 
      // elcDefaultCountry
      // 
      this.elcDefaultCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.elcDefaultCountry.BackColor = System.Drawing.Color.Transparent;
      this.tlpDeclarationDefaults.SetColumnSpan(this.elcDefaultCountry, 3);
      this.elcDefaultCountry.CustomErrorText = null;
      this.elcDefaultCountry.DataSource = null;
      this.elcDefaultCountry.Location = new System.Drawing.Point(93, 30);
      this.elcDefaultCountry.LookupDescriptor = "ISO Country Code";
      this.elcDefaultCountry.LookupQuery = null;
      this.elcDefaultCountry.MaxLength = 2;
      this.elcDefaultCountry.Name = "elcDefaultCountry";
      this.elcDefaultCountry.ReadOnly = false;
      this.elcDefaultCountry.Size = new System.Drawing.Size(210, 20);
      this.elcDefaultCountry.TabIndex = 2;
      // 
      // lblDefaultWarehouse
      // 
      this.lblDefaultWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblDefaultWarehouse.Location = new System.Drawing.Point(13, 7);
      this.lblDefaultWarehouse.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblDefaultWarehouse.Name = "lblDefaultWarehouse";
      this.lblDefaultWarehouse.Size = new System.Drawing.Size(109, 13);
      this.lblDefaultWarehouse.TabIndex = 0;
      this.lblDefaultWarehouse.Text = "Default warehouse ID:";
      // 
      // lblDefaultSite
      // 
      this.lblDefaultSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblDefaultSite.Location = new System.Drawing.Point(355, 7);
      this.lblDefaultSite.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblDefaultSite.Name = "lblDefaultSite";
      this.lblDefaultSite.Size = new System.Drawing.Size(116, 13);
      this.lblDefaultSite.TabIndex = 2;
      this.lblDefaultSite.Text = "Default warehouse Site:";
      // 
      // lueSites
      // 
      this.lueSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueSites.Location = new System.Drawing.Point(477, 3);
      this.lueSites.Name = "lueSites";
      this.lueSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueSites.Size = new System.Drawing.Size(213, 20);
      this.lueSites.TabIndex = 3;
      // 
      // grpInsurance
      // 
      this.grpInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpInsurance.Controls.Add(this.tlpInsurance);
      this.grpInsurance.Location = new System.Drawing.Point(3, 146);
      this.grpInsurance.Name = "grpInsurance";
      this.grpInsurance.Size = new System.Drawing.Size(698, 47);
      this.grpInsurance.TabIndex = 1;
      this.grpInsurance.TabStop = false;
      this.grpInsurance.Text = "Declaration Insurance";
      // 
      // tlpInsurance
      // 
      this.tlpInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpInsurance.ColumnCount = 3;
      this.tlpInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tlpInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.tlpInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpInsurance.Controls.Add(this.lblInsurancePercentage, 0, 0);
      this.tlpInsurance.Controls.Add(this.txtInsurancePercentage, 1, 0);
      this.tlpInsurance.Controls.Add(this.chkAutoAddInsurancePercentage, 2, 0);
      this.tlpInsurance.Location = new System.Drawing.Point(3, 16);
      this.tlpInsurance.Name = "tlpInsurance";
      this.tlpInsurance.RowCount = 1;
      this.tlpInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
      this.tlpInsurance.Size = new System.Drawing.Size(692, 28);
      this.tlpInsurance.TabIndex = 0;
      // 
      // lblInsurancePercentage
      // 
      this.lblInsurancePercentage.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.lblInsurancePercentage.Location = new System.Drawing.Point(7, 7);
      this.lblInsurancePercentage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblInsurancePercentage.Name = "lblInsurancePercentage";
      this.lblInsurancePercentage.Size = new System.Drawing.Size(110, 13);
      this.lblInsurancePercentage.TabIndex = 0;
      this.lblInsurancePercentage.Text = "Insurance Percentage:";
      // 
      // lblDefaultRemovalCustomer
      // 
      this.lblDefaultRemovalCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.tableLayoutPanel1.SetColumnSpan(this.lblDefaultRemovalCustomer, 2);
      this.lblDefaultRemovalCustomer.Location = new System.Drawing.Point(175, 34);
      this.lblDefaultRemovalCustomer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblDefaultRemovalCustomer.Name = "lblDefaultRemovalCustomer";
      this.lblDefaultRemovalCustomer.Size = new System.Drawing.Size(165, 13);
      this.lblDefaultRemovalCustomer.TabIndex = 4;
      this.lblDefaultRemovalCustomer.Text = "Default removal Owner/Customer:";
      // 
      // lblDefaultIsdBadge
      // 
      this.lblDefaultIsdBadge.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.tlpCfspWarehousingDefaults.SetColumnSpan(this.lblDefaultIsdBadge, 2);
      this.lblDefaultIsdBadge.Location = new System.Drawing.Point(171, 142);
      this.lblDefaultIsdBadge.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblDefaultIsdBadge.Name = "lblDefaultIsdBadge";
      this.lblDefaultIsdBadge.Size = new System.Drawing.Size(169, 13);
      this.lblDefaultIsdBadge.TabIndex = 10;
      this.lblDefaultIsdBadge.Text = "Default Declarant ISD Badge Code:";
      // 
      // txtIswCpcCode
      // 
      this.txtIswCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtIswCpcCode.EditMask = "[A-Za-z0-9]{7}";
      this.txtIswCpcCode.Location = new System.Drawing.Point(128, 111);
      this.txtIswCpcCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtIswCpcCode.Name = "txtIswCpcCode";
      this.txtIswCpcCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtIswCpcCode.Properties.Mask.EditMask = "[A-Za-z0-9]{7}";
      this.txtIswCpcCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtIswCpcCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtIswCpcCode.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.regExMask.SetRegExMask(this.txtIswCpcCode, "Cpc");
      this.txtIswCpcCode.SelectAllOnEnter = true;
      this.txtIswCpcCode.ShowPlaceHolders = false;
      this.txtIswCpcCode.Size = new System.Drawing.Size(212, 20);
      this.txtIswCpcCode.TabIndex = 9;
      this.txtIswCpcCode.TextBehavior.CueBannerText = null;
      this.txtIswCpcCode.TextBehavior.SelectAllOnEnter = true;
      this.txtIswCpcCode.UseMaskAsDisplayFormat = true;
      // 
      // txtDanNumber
      // 
      this.txtDanNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDanNumber.EditMask = "[0-9]{7}";
      this.txtDanNumber.Location = new System.Drawing.Point(401, 57);
      this.txtDanNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtDanNumber.Name = "txtDanNumber";
      this.txtDanNumber.Properties.Mask.EditMask = "[0-9]{7}";
      this.txtDanNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtDanNumber.Properties.Mask.ShowPlaceHolders = false;
      this.txtDanNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.regExMask.SetRegExMask(this.txtDanNumber, "DanNumber");
      this.txtDanNumber.SelectAllOnEnter = true;
      this.txtDanNumber.ShowPlaceHolders = false;
      this.txtDanNumber.Size = new System.Drawing.Size(294, 20);
      this.txtDanNumber.TabIndex = 8;
      this.txtDanNumber.TextBehavior.CueBannerText = null;
      this.txtDanNumber.TextBehavior.SelectAllOnEnter = true;
      this.txtDanNumber.UseMaskAsDisplayFormat = true;
      // 
      // cbmDeclarationDefaults
      // 
      this.cbmDeclarationDefaults.BoundType = typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject);
      listConverter1.ListSource = null;
      numericConverter1.FormatString = "F5";
      listConverter2.ListSource = null;
      listConverter3.ListSource = null;
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAlwaysUseDan, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "AlwaysUseDeferment"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueDanPrefix, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultDanPrefix", listConverter1));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkIsPrimaryDeclarant, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "IsPrimaryDeclarant"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAlwaysUseEoriOnImportDeclaration, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "UseEoriOnImportDeclarations"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAlwaysUseEoriOnExportDeclaration, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "UseEoriOnExportDeclarations"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSfdCpcCode, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultSfdCpcCode"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIsdCpcCode, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultIsdCpcCode"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beDefaultWarehouse, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "WarehouseAuthorisation"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAutoAddInsurancePercentage, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "AutoAddInsurancePercentage"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInsurancePercentage, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "InsurancePercentage", numericConverter1));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkCfspTrader, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "CfspAuthorised"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkUsePostponedVat, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "UsePostponedVat"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beDefaultWarehouseRemovalCustomer, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultRemovalCustomerDisplay"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDefaultNonInventoryLinkedSubDivision, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultNonInventoryLinkedSubDivision"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueOceanSubDivision, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultInventoryLinkedOceanSubDivision", listConverter2));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSupplementaryDeclarations, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "RequiresSupplementaryDeclarations"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIswCpcCode, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultIswCpcCode"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueBadge, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultIsdBadgeCode", listConverter3));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkFinalSupplementaryDeclarations, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "RequiresFinalSupplementaryDeclaration"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDanNumber, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "DefaultDanNumber"));
      this.cbmDeclarationDefaults.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDefaultCfspDeclarant, typeof(CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor.CrmDeclarationDefaultEditorViewObject), "IsPrimaryCfspDeclarant"));
      // 
      // chkUsePostponedVat
      // 
      this.chkUsePostponedVat.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpDeclarationDefaults.SetColumnSpan(this.chkUsePostponedVat, 2);
      this.chkUsePostponedVat.Location = new System.Drawing.Point(315, 85);
      this.chkUsePostponedVat.Name = "chkUsePostponedVat";
      this.chkUsePostponedVat.Properties.Caption = "Use Postponed VAT Accounting (PVA)";
      this.chkUsePostponedVat.Size = new System.Drawing.Size(214, 19);
      this.chkUsePostponedVat.TabIndex = 10;
      // 
      // chkDefaultNonInventoryLinkedSubDivision
      // 
      this.chkDefaultNonInventoryLinkedSubDivision.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpDefaultSubdivisions.SetColumnSpan(this.chkDefaultNonInventoryLinkedSubDivision, 3);
      this.chkDefaultNonInventoryLinkedSubDivision.Location = new System.Drawing.Point(3, 4);
      this.chkDefaultNonInventoryLinkedSubDivision.Name = "chkDefaultNonInventoryLinkedSubDivision";
      this.chkDefaultNonInventoryLinkedSubDivision.Properties.Caption = "Default the Declaration Type (box 01) to IMD (not arrived) for non-Inventory Linked IFD Declarations ";
      this.chkDefaultNonInventoryLinkedSubDivision.Size = new System.Drawing.Size(525, 19);
      this.chkDefaultNonInventoryLinkedSubDivision.TabIndex = 0;
      // 
      // lueOceanSubDivision
      // 
      this.lueOceanSubDivision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueOceanSubDivision.Location = new System.Drawing.Point(556, 30);
      this.lueOceanSubDivision.Name = "lueOceanSubDivision";
      this.lueOceanSubDivision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueOceanSubDivision.Properties.ShowFooter = false;
      this.lueOceanSubDivision.Properties.ShowHeader = false;
      this.lueOceanSubDivision.Size = new System.Drawing.Size(133, 20);
      this.lueOceanSubDivision.TabIndex = 2;
      // 
      // lueBadge
      // 
      this.lueBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lueBadge.Location = new System.Drawing.Point(346, 138);
      this.lueBadge.Name = "lueBadge";
      this.lueBadge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueBadge.Properties.ShowFooter = false;
      this.lueBadge.Size = new System.Drawing.Size(212, 20);
      this.lueBadge.TabIndex = 11;
      // 
      // chkFinalSupplementaryDeclarations
      // 
      this.chkFinalSupplementaryDeclarations.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpCfspWarehousingDefaults.SetColumnSpan(this.chkFinalSupplementaryDeclarations, 2);
      this.chkFinalSupplementaryDeclarations.Location = new System.Drawing.Point(346, 31);
      this.chkFinalSupplementaryDeclarations.Name = "chkFinalSupplementaryDeclarations";
      this.chkFinalSupplementaryDeclarations.Properties.Caption = "Requires Final Supplementary Declarations";
      this.chkFinalSupplementaryDeclarations.Size = new System.Drawing.Size(230, 19);
      this.chkFinalSupplementaryDeclarations.TabIndex = 3;
      // 
      // chkDefaultCfspDeclarant
      // 
      this.chkDefaultCfspDeclarant.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.tlpCfspWarehousingDefaults.SetColumnSpan(this.chkDefaultCfspDeclarant, 2);
      this.chkDefaultCfspDeclarant.Location = new System.Drawing.Point(346, 4);
      this.chkDefaultCfspDeclarant.Name = "chkDefaultCfspDeclarant";
      this.chkDefaultCfspDeclarant.Properties.Caption = "Default to Declarant on CFSP Declarations";
      this.chkDefaultCfspDeclarant.Size = new System.Drawing.Size(252, 19);
      this.chkDefaultCfspDeclarant.TabIndex = 1;
      // 
      // tbcAccountSpecificDeclarationDefaults
      // 
      this.tbcAccountSpecificDeclarationDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbcAccountSpecificDeclarationDefaults.Location = new System.Drawing.Point(0, 0);
      this.tbcAccountSpecificDeclarationDefaults.Name = "tbcAccountSpecificDeclarationDefaults";
      this.tbcAccountSpecificDeclarationDefaults.SelectedTabPage = this.tbpDeclarationDefaults;
      this.tbcAccountSpecificDeclarationDefaults.Size = new System.Drawing.Size(710, 434);
      this.tbcAccountSpecificDeclarationDefaults.TabIndex = 0;
      this.tbcAccountSpecificDeclarationDefaults.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpDeclarationDefaults,
            this.tbpCfspWarehousingDefaults});
      // 
      // tbpDeclarationDefaults
      // 
      this.tbpDeclarationDefaults.Controls.Add(this.grdSubDivisions);
      this.tbpDeclarationDefaults.Controls.Add(this.tlpDeclarationDefaults);
      this.tbpDeclarationDefaults.Controls.Add(this.grpInsurance);
      this.tbpDeclarationDefaults.Name = "tbpDeclarationDefaults";
      this.tbpDeclarationDefaults.Size = new System.Drawing.Size(704, 408);
      this.tbpDeclarationDefaults.Text = "Declaration Defaults";
      // 
      // grdSubDivisions
      // 
      this.grdSubDivisions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdSubDivisions.Controls.Add(this.tlpDefaultSubdivisions);
      this.grdSubDivisions.Location = new System.Drawing.Point(3, 201);
      this.grdSubDivisions.Name = "grdSubDivisions";
      this.grdSubDivisions.Size = new System.Drawing.Size(698, 82);
      this.grdSubDivisions.TabIndex = 2;
      this.grdSubDivisions.TabStop = false;
      this.grdSubDivisions.Text = "Default SubDivisions";
      // 
      // tlpDefaultSubdivisions
      // 
      this.tlpDefaultSubdivisions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpDefaultSubdivisions.ColumnCount = 3;
      this.tlpDefaultSubdivisions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpDefaultSubdivisions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tlpDefaultSubdivisions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.tlpDefaultSubdivisions.Controls.Add(this.chkDefaultNonInventoryLinkedSubDivision, 0, 0);
      this.tlpDefaultSubdivisions.Controls.Add(this.lueOceanSubDivision, 2, 1);
      this.tlpDefaultSubdivisions.Controls.Add(this.lblDefaultInventoryLinkedOceanSubDivision, 0, 1);
      this.tlpDefaultSubdivisions.Location = new System.Drawing.Point(3, 20);
      this.tlpDefaultSubdivisions.Name = "tlpDefaultSubdivisions";
      this.tlpDefaultSubdivisions.RowCount = 2;
      this.tlpDefaultSubdivisions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDefaultSubdivisions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDefaultSubdivisions.Size = new System.Drawing.Size(692, 54);
      this.tlpDefaultSubdivisions.TabIndex = 0;
      // 
      // lblDefaultInventoryLinkedOceanSubDivision
      // 
      this.lblDefaultInventoryLinkedOceanSubDivision.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.tlpDefaultSubdivisions.SetColumnSpan(this.lblDefaultInventoryLinkedOceanSubDivision, 2);
      this.lblDefaultInventoryLinkedOceanSubDivision.Location = new System.Drawing.Point(135, 34);
      this.lblDefaultInventoryLinkedOceanSubDivision.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.lblDefaultInventoryLinkedOceanSubDivision.Name = "lblDefaultInventoryLinkedOceanSubDivision";
      this.lblDefaultInventoryLinkedOceanSubDivision.Size = new System.Drawing.Size(415, 13);
      this.lblDefaultInventoryLinkedOceanSubDivision.TabIndex = 1;
      this.lblDefaultInventoryLinkedOceanSubDivision.Text = "Default Declaration Type (box 01) for Inventory Linked Ocean/Road  IFD declarations:";
      // 
      // tlpDeclarationDefaults
      // 
      this.tlpDeclarationDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpDeclarationDefaults.ColumnCount = 7;
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
      this.tlpDeclarationDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpDeclarationDefaults.Controls.Add(this.chkAlwaysUseEoriOnImportDeclaration, 5, 4);
      this.tlpDeclarationDefaults.Controls.Add(this.labelControl3, 5, 2);
      this.tlpDeclarationDefaults.Controls.Add(this.labelControl2, 0, 2);
      this.tlpDeclarationDefaults.Controls.Add(this.lueRepresentation, 6, 1);
      this.tlpDeclarationDefaults.Controls.Add(this.labelControl1, 5, 1);
      this.tlpDeclarationDefaults.Controls.Add(this.lblDefaultCountry, 0, 1);
      this.tlpDeclarationDefaults.Controls.Add(this.chkIsPrimaryDeclarant, 1, 0);
      this.tlpDeclarationDefaults.Controls.Add(this.elcDefaultCountry, 1, 1);
      this.tlpDeclarationDefaults.Controls.Add(this.lueDanPrefix, 1, 2);
      this.tlpDeclarationDefaults.Controls.Add(this.chkAlwaysUseEoriOnExportDeclaration, 1, 4);
      this.tlpDeclarationDefaults.Controls.Add(this.chkAlwaysUseDan, 1, 3);
      this.tlpDeclarationDefaults.Controls.Add(this.txtDanNumber, 6, 2);
      this.tlpDeclarationDefaults.Controls.Add(this.chkUsePostponedVat, 5, 3);
      this.tlpDeclarationDefaults.Location = new System.Drawing.Point(3, 3);
      this.tlpDeclarationDefaults.Name = "tlpDeclarationDefaults";
      this.tlpDeclarationDefaults.RowCount = 6;
      this.tlpDeclarationDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDeclarationDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDeclarationDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDeclarationDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDeclarationDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpDeclarationDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpDeclarationDefaults.Size = new System.Drawing.Size(698, 135);
      this.tlpDeclarationDefaults.TabIndex = 0;
      // 
      // lueRepresentation
      // 
      this.lueRepresentation.Location = new System.Drawing.Point(401, 30);
      this.lueRepresentation.Name = "lueRepresentation";
      this.lueRepresentation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lueRepresentation.Properties.DropDownRows = 3;
      this.lueRepresentation.Properties.ShowFooter = false;
      this.lueRepresentation.Properties.ShowHeader = false;
      this.lueRepresentation.Size = new System.Drawing.Size(294, 20);
      this.lueRepresentation.TabIndex = 4;
      // 
      // tbpCfspWarehousingDefaults
      // 
      this.tbpCfspWarehousingDefaults.Controls.Add(this.grdCfsp);
      this.tbpCfspWarehousingDefaults.Controls.Add(this.grdWarehousingDefaults);
      this.tbpCfspWarehousingDefaults.Name = "tbpCfspWarehousingDefaults";
      this.tbpCfspWarehousingDefaults.Size = new System.Drawing.Size(704, 408);
      this.tbpCfspWarehousingDefaults.Text = "CFSP / Warehousing Defaults";
      // 
      // grdCfsp
      // 
      this.grdCfsp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdCfsp.Controls.Add(this.tlpCfspWarehousingDefaults);
      this.grdCfsp.Location = new System.Drawing.Point(2, 4);
      this.grdCfsp.Name = "grdCfsp";
      this.grdCfsp.Size = new System.Drawing.Size(699, 315);
      this.grdCfsp.TabIndex = 0;
      this.grdCfsp.TabStop = false;
      this.grdCfsp.Text = "CFSP";
      // 
      // tlpCfspWarehousingDefaults
      // 
      this.tlpCfspWarehousingDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpCfspWarehousingDefaults.ColumnCount = 4;
      this.tlpCfspWarehousingDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tlpCfspWarehousingDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpCfspWarehousingDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpCfspWarehousingDefaults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
      this.tlpCfspWarehousingDefaults.Controls.Add(this.lblIsdCpcCode, 0, 3);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.lblIswCpcCode, 0, 4);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.txtIswCpcCode, 1, 4);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.txtIsdCpcCode, 1, 3);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.lblSfdCpc, 0, 2);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.txtSfdCpcCode, 1, 2);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.chkSupplementaryDeclarations, 0, 1);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.chkCfspTrader, 1, 0);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.lblDefaultIsdBadge, 0, 5);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.lueBadge, 2, 5);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.chkFinalSupplementaryDeclarations, 2, 1);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.chkDefaultCfspDeclarant, 2, 0);
      this.tlpCfspWarehousingDefaults.Controls.Add(this.pnlCfspBranchReference, 0, 6);
      this.tlpCfspWarehousingDefaults.Location = new System.Drawing.Point(6, 20);
      this.tlpCfspWarehousingDefaults.Name = "tlpCfspWarehousingDefaults";
      this.tlpCfspWarehousingDefaults.RowCount = 7;
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCfspWarehousingDefaults.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpCfspWarehousingDefaults.Size = new System.Drawing.Size(687, 289);
      this.tlpCfspWarehousingDefaults.TabIndex = 0;
      // 
      // pnlCfspBranchReference
      // 
      this.tlpCfspWarehousingDefaults.SetColumnSpan(this.pnlCfspBranchReference, 2);
      this.pnlCfspBranchReference.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlCfspBranchReference.Location = new System.Drawing.Point(3, 165);
      this.pnlCfspBranchReference.Name = "pnlCfspBranchReference";
      this.pnlCfspBranchReference.Size = new System.Drawing.Size(337, 121);
      this.pnlCfspBranchReference.TabIndex = 12;
      // 
      // grdWarehousingDefaults
      // 
      this.grdWarehousingDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdWarehousingDefaults.Controls.Add(this.tableLayoutPanel1);
      this.grdWarehousingDefaults.Location = new System.Drawing.Point(2, 325);
      this.grdWarehousingDefaults.Name = "grdWarehousingDefaults";
      this.grdWarehousingDefaults.Size = new System.Drawing.Size(699, 80);
      this.grdWarehousingDefaults.TabIndex = 1;
      this.grdWarehousingDefaults.TabStop = false;
      this.grdWarehousingDefaults.Text = "Customs Warehousing";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.ColumnCount = 5;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Controls.Add(this.lblDefaultWarehouse, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.beDefaultWarehouse, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblDefaultSite, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.lueSites, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.beDefaultWarehouseRemovalCustomer, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblDefaultRemovalCustomer, 0, 1);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(693, 60);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // AccountSpecificDeclarationDefaultEditorView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tbcAccountSpecificDeclarationDefaults);
      this.Name = "AccountSpecificDeclarationDefaultEditorView";
      this.Size = new System.Drawing.Size(710, 434);
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysUseDan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueDanPrefix.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkIsPrimaryDeclarant.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysUseEoriOnImportDeclaration.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAlwaysUseEoriOnExportDeclaration.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkCfspTrader.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSupplementaryDeclarations.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSfdCpcCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtIsdCpcCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDefaultWarehouse.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAutoAddInsurancePercentage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtInsurancePercentage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDefaultWarehouseRemovalCustomer.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).EndInit();
      this.grpInsurance.ResumeLayout(false);
      this.tlpInsurance.ResumeLayout(false);
      this.tlpInsurance.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtIswCpcCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDanNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationDefaults)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUsePostponedVat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDefaultNonInventoryLinkedSubDivision.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueOceanSubDivision.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lueBadge.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkFinalSupplementaryDeclarations.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDefaultCfspDeclarant.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbcAccountSpecificDeclarationDefaults)).EndInit();
      this.tbcAccountSpecificDeclarationDefaults.ResumeLayout(false);
      this.tbpDeclarationDefaults.ResumeLayout(false);
      this.grdSubDivisions.ResumeLayout(false);
      this.tlpDefaultSubdivisions.ResumeLayout(false);
      this.tlpDefaultSubdivisions.PerformLayout();
      this.tlpDeclarationDefaults.ResumeLayout(false);
      this.tlpDeclarationDefaults.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lueRepresentation.Properties)).EndInit();
      this.tbpCfspWarehousingDefaults.ResumeLayout(false);
      this.grdCfsp.ResumeLayout(false);
      this.tlpCfspWarehousingDefaults.ResumeLayout(false);
      this.tlpCfspWarehousingDefaults.PerformLayout();
      this.grdWarehousingDefaults.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private FensaFen.UI.WinForms.ControlBindingManager cbmDeclarationDefaults;
    private DevExpress.XtraEditors.CheckEdit chkAlwaysUseDan;
    private DevExpress.XtraEditors.LabelControl lblDefaultCountry;
    private DevExpress.XtraEditors.LookUpEdit lueDanPrefix;
    private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDefaultCountry;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
    private DevExpress.XtraEditors.CheckEdit chkIsPrimaryDeclarant;
    private DevExpress.XtraEditors.CheckEdit chkAlwaysUseEoriOnExportDeclaration;
    private DevExpress.XtraEditors.CheckEdit chkAlwaysUseEoriOnImportDeclaration;
    private DevExpress.XtraEditors.CheckEdit chkCfspTrader;
    private DevExpress.XtraEditors.CheckEdit chkSupplementaryDeclarations;
    private DevExpress.XtraEditors.LabelControl lblSfdCpc;
    private DevExpress.XtraEditors.LabelControl lblIsdCpcCode;
    private DevExpress.XtraEditors.LabelControl lblIswCpcCode;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSfdCpcCode;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIsdCpcCode;
    private DevExpress.XtraEditors.LabelControl lblDefaultWarehouse;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beDefaultWarehouse;
    private DevExpress.XtraEditors.LabelControl lblDefaultSite;
    private DevExpress.XtraEditors.LookUpEdit lueSites;
    private DevExpress.XtraEditors.CheckEdit chkAutoAddInsurancePercentage;
    private DevExpress.XtraEditors.LabelControl lblInsurancePercentage;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInsurancePercentage;
    private System.Windows.Forms.GroupBox grpInsurance;
    private System.Windows.Forms.TableLayoutPanel tlpInsurance;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beDefaultWarehouseRemovalCustomer;
    private DevExpress.XtraEditors.LabelControl lblDefaultRemovalCustomer;
    private DevExpress.XtraEditors.LabelControl lblDefaultIsdBadge;
    private DevExpress.XtraTab.XtraTabControl tbcAccountSpecificDeclarationDefaults;
    private DevExpress.XtraTab.XtraTabPage tbpDeclarationDefaults;
    private System.Windows.Forms.TableLayoutPanel tlpDeclarationDefaults;
    private DevExpress.XtraTab.XtraTabPage tbpCfspWarehousingDefaults;
    private System.Windows.Forms.TableLayoutPanel tlpCfspWarehousingDefaults;
    private System.Windows.Forms.GroupBox grdSubDivisions;
    private System.Windows.Forms.TableLayoutPanel tlpDefaultSubdivisions;
    private DevExpress.XtraEditors.CheckEdit chkDefaultNonInventoryLinkedSubDivision;
    private DevExpress.XtraEditors.LookUpEdit lueOceanSubDivision;
    private DevExpress.XtraEditors.LabelControl lblDefaultInventoryLinkedOceanSubDivision;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.GroupBox grdCfsp;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIswCpcCode;
    private System.Windows.Forms.GroupBox grdWarehousingDefaults;
    private DevExpress.XtraEditors.LookUpEdit lueRepresentation;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDanNumber;
    private DevExpress.XtraEditors.CheckEdit chkFinalSupplementaryDeclarations;
    internal DevExpress.XtraEditors.LookUpEdit lueBadge;
    private DevExpress.XtraEditors.CheckEdit chkDefaultCfspDeclarant;
    private DevExpress.XtraEditors.CheckEdit chkUsePostponedVat;
    private System.Windows.Forms.Panel pnlCfspBranchReference;
  }
}
