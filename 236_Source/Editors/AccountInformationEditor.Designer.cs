namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    partial class AccountInformationEditor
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
            this.tlpPrimaryInformation = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContactBackground = new System.Windows.Forms.Panel();
            this.edtContact = new DevExpress.XtraEditors.MemoEdit();
            this.lblPrimaryContact = new DevExpress.XtraEditors.LabelControl();
            this.pnlAddressBackground = new System.Windows.Forms.Panel();
            this.edtAddress = new DevExpress.XtraEditors.MemoEdit();
            this.lblPrimaryAddress = new DevExpress.XtraEditors.LabelControl();
            this.cbmAccountInformation = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtShortCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAccountNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtExternalId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAccountName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTelephone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFax = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkCustomer = new DevExpress.XtraEditors.CheckEdit();
            this.chkSupplier = new DevExpress.XtraEditors.CheckEdit();
            this.chkProspect = new DevExpress.XtraEditors.CheckEdit();
            this.txtTin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGBVatNo = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtWebsite = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCreatedBy = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkInvoicee = new DevExpress.XtraEditors.CheckEdit();
            this.txtSecondaryEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpAccountName = new System.Windows.Forms.TableLayoutPanel();
            this.lblSecondaryEori = new System.Windows.Forms.Label();
            this.lblShortCode = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.lblTin = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.elcCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.gpbRelationshipTypes = new System.Windows.Forms.GroupBox();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.clbAccountType = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDefaultCurrency = new System.Windows.Forms.Label();
            this.lblGBVatNo = new System.Windows.Forms.Label();
            this.beCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.regexProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpPrimaryInformation.SuspendLayout();
            this.pnlContactBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtContact.Properties)).BeginInit();
            this.pnlAddressBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShortCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExternalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProspect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGBVatNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebsite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoicee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryEori.Properties)).BeginInit();
            this.tlpAccountName.SuspendLayout();
            this.gpbRelationshipTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbAccountType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrency.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpPrimaryInformation
            // 
            this.tlpPrimaryInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPrimaryInformation.ColumnCount = 2;
            this.tlpPrimaryInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPrimaryInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPrimaryInformation.Controls.Add(this.pnlContactBackground, 1, 0);
            this.tlpPrimaryInformation.Controls.Add(this.pnlAddressBackground, 0, 0);
            this.tlpPrimaryInformation.Location = new System.Drawing.Point(8, 292);
            this.tlpPrimaryInformation.Name = "tlpPrimaryInformation";
            this.tlpPrimaryInformation.RowCount = 1;
            this.tlpPrimaryInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrimaryInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlpPrimaryInformation.Size = new System.Drawing.Size(622, 123);
            this.tlpPrimaryInformation.TabIndex = 1;
            // 
            // pnlContactBackground
            // 
            this.pnlContactBackground.BackColor = System.Drawing.Color.White;
            this.pnlContactBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContactBackground.Controls.Add(this.edtContact);
            this.pnlContactBackground.Controls.Add(this.lblPrimaryContact);
            this.pnlContactBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContactBackground.Location = new System.Drawing.Point(314, 3);
            this.pnlContactBackground.Name = "pnlContactBackground";
            this.pnlContactBackground.Size = new System.Drawing.Size(305, 117);
            this.pnlContactBackground.TabIndex = 1;
            // 
            // edtContact
            // 
            this.edtContact.Location = new System.Drawing.Point(9, 30);
            this.edtContact.Name = "edtContact";
            this.edtContact.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtContact.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.edtContact.Size = new System.Drawing.Size(235, 94);
            this.edtContact.TabIndex = 1;
            // 
            // lblPrimaryContact
            // 
            this.lblPrimaryContact.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblPrimaryContact.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPrimaryContact.Location = new System.Drawing.Point(9, 3);
            this.lblPrimaryContact.Name = "lblPrimaryContact";
            this.lblPrimaryContact.Size = new System.Drawing.Size(77, 13);
            this.lblPrimaryContact.TabIndex = 0;
            this.lblPrimaryContact.Text = "Primary Contact";
            this.lblPrimaryContact.Click += new System.EventHandler(this.OnPrimaryContactLabelClick);
            // 
            // pnlAddressBackground
            // 
            this.pnlAddressBackground.BackColor = System.Drawing.Color.White;
            this.pnlAddressBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAddressBackground.Controls.Add(this.edtAddress);
            this.pnlAddressBackground.Controls.Add(this.lblPrimaryAddress);
            this.pnlAddressBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddressBackground.Location = new System.Drawing.Point(3, 3);
            this.pnlAddressBackground.Name = "pnlAddressBackground";
            this.pnlAddressBackground.Size = new System.Drawing.Size(305, 117);
            this.pnlAddressBackground.TabIndex = 0;
            // 
            // edtAddress
            // 
            this.edtAddress.Location = new System.Drawing.Point(9, 30);
            this.edtAddress.Name = "edtAddress";
            this.edtAddress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.edtAddress.Size = new System.Drawing.Size(235, 94);
            this.edtAddress.TabIndex = 1;
            // 
            // lblPrimaryAddress
            // 
            this.lblPrimaryAddress.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblPrimaryAddress.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPrimaryAddress.Location = new System.Drawing.Point(9, 3);
            this.lblPrimaryAddress.Name = "lblPrimaryAddress";
            this.lblPrimaryAddress.Size = new System.Drawing.Size(78, 13);
            this.lblPrimaryAddress.TabIndex = 0;
            this.lblPrimaryAddress.Text = "Primary Address";
            this.lblPrimaryAddress.Click += new System.EventHandler(this.OnPrimaryAddressLabelClick);
            // 
            // cbmAccountInformation
            // 
            this.cbmAccountInformation.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Account);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtShortCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "ShortCode"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAccountNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "AccountNumber"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtExternalId, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "ExternalId"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAccountName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Name"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "MainPhone"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Fax"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkCustomer, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "IsCustomer"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSupplier, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "IsSupplier"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkProspect, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "IsProspect"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTin, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Eori"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGBVatNo, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "VatNumber"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWebsite, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Website"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreatedBy, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "CreatedByUsername", defaultConverter1));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkInvoicee, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "IsInvoicee"));
            this.cbmAccountInformation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSecondaryEori, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "SecondaryEori"));
            // 
            // txtShortCode
            // 
            this.txtShortCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShortCode.EditMask = "[A-Z0-9_]{1,20}";
            this.txtShortCode.Location = new System.Drawing.Point(96, 3);
            this.txtShortCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShortCode.Name = "txtShortCode";
            this.txtShortCode.Properties.Mask.EditMask = "[A-Z0-9_]{1,20}";
            this.txtShortCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShortCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtShortCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtShortCode, "AccountShortCode");
            this.txtShortCode.SelectAllOnEnter = true;
            this.txtShortCode.ShowPlaceHolders = false;
            this.txtShortCode.Size = new System.Drawing.Size(190, 20);
            this.txtShortCode.TabIndex = 1;
            this.txtShortCode.TextBehavior.CueBannerText = null;
            this.txtShortCode.TextBehavior.SelectAllOnEnter = true;
            this.txtShortCode.UseMaskAsDisplayFormat = true;
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtAccountNumber, 3);
            this.txtAccountNumber.EditMask = "";
            this.txtAccountNumber.Location = new System.Drawing.Point(402, 3);
            this.txtAccountNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Properties.MaxLength = 18;
            this.txtAccountNumber.SelectAllOnEnter = true;
            this.txtAccountNumber.ShowPlaceHolders = true;
            this.txtAccountNumber.Size = new System.Drawing.Size(217, 20);
            this.txtAccountNumber.TabIndex = 3;
            this.txtAccountNumber.TextBehavior.CueBannerText = null;
            this.txtAccountNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtAccountNumber.UseMaskAsDisplayFormat = false;
            // 
            // txtExternalId
            // 
            this.txtExternalId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExternalId.EditMask = "";
            this.txtExternalId.Location = new System.Drawing.Point(96, 29);
            this.txtExternalId.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtExternalId.Name = "txtExternalId";
            this.txtExternalId.Properties.MaxLength = 20;
            this.txtExternalId.SelectAllOnEnter = true;
            this.txtExternalId.ShowPlaceHolders = true;
            this.txtExternalId.Size = new System.Drawing.Size(190, 20);
            this.txtExternalId.TabIndex = 5;
            this.txtExternalId.TextBehavior.CueBannerText = null;
            this.txtExternalId.TextBehavior.SelectAllOnEnter = true;
            this.txtExternalId.UseMaskAsDisplayFormat = false;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtAccountName, 8);
            this.txtAccountName.EditMask = "";
            this.txtAccountName.Location = new System.Drawing.Point(96, 52);
            this.txtAccountName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Properties.MaxLength = 200;
            this.txtAccountName.SelectAllOnEnter = true;
            this.txtAccountName.ShowPlaceHolders = true;
            this.txtAccountName.Size = new System.Drawing.Size(523, 20);
            this.txtAccountName.TabIndex = 7;
            this.txtAccountName.TextBehavior.CueBannerText = null;
            this.txtAccountName.TextBehavior.SelectAllOnEnter = true;
            this.txtAccountName.UseMaskAsDisplayFormat = false;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelephone.EditMask = "";
            this.txtTelephone.Location = new System.Drawing.Point(96, 75);
            this.txtTelephone.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Properties.MaxLength = 50;
            this.txtTelephone.SelectAllOnEnter = true;
            this.txtTelephone.ShowPlaceHolders = true;
            this.txtTelephone.Size = new System.Drawing.Size(190, 20);
            this.txtTelephone.TabIndex = 9;
            this.txtTelephone.TextBehavior.CueBannerText = null;
            this.txtTelephone.TextBehavior.SelectAllOnEnter = true;
            this.txtTelephone.UseMaskAsDisplayFormat = false;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtFax, 5);
            this.txtFax.EditMask = "";
            this.txtFax.Location = new System.Drawing.Point(335, 75);
            this.txtFax.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.MaxLength = 50;
            this.txtFax.SelectAllOnEnter = true;
            this.txtFax.ShowPlaceHolders = true;
            this.txtFax.Size = new System.Drawing.Size(284, 20);
            this.txtFax.TabIndex = 11;
            this.txtFax.TextBehavior.CueBannerText = null;
            this.txtFax.TextBehavior.SelectAllOnEnter = true;
            this.txtFax.UseMaskAsDisplayFormat = false;
            // 
            // chkCustomer
            // 
            this.chkCustomer.Location = new System.Drawing.Point(7, 20);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Properties.Caption = "Customer";
            this.chkCustomer.Size = new System.Drawing.Size(75, 19);
            this.chkCustomer.TabIndex = 0;
            // 
            // chkSupplier
            // 
            this.chkSupplier.Location = new System.Drawing.Point(88, 20);
            this.chkSupplier.Name = "chkSupplier";
            this.chkSupplier.Properties.Caption = "Supplier";
            this.chkSupplier.Size = new System.Drawing.Size(75, 19);
            this.chkSupplier.TabIndex = 1;
            // 
            // chkProspect
            // 
            this.chkProspect.Location = new System.Drawing.Point(7, 44);
            this.chkProspect.Name = "chkProspect";
            this.chkProspect.Properties.Caption = "Prospect";
            this.chkProspect.Size = new System.Drawing.Size(75, 19);
            this.chkProspect.TabIndex = 2;
            // 
            // txtTin
            // 
            this.txtTin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtTin, 4);
            this.txtTin.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.txtTin.Location = new System.Drawing.Point(96, 204);
            this.txtTin.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTin.Name = "txtTin";
            this.txtTin.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.txtTin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTin.Properties.Mask.ShowPlaceHolders = false;
            this.txtTin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtTin, "TradersIdentityNumber");
            this.txtTin.SelectAllOnEnter = true;
            this.txtTin.ShowPlaceHolders = false;
            this.txtTin.Size = new System.Drawing.Size(267, 20);
            this.txtTin.TabIndex = 20;
            this.txtTin.TextBehavior.CueBannerText = null;
            this.txtTin.TextBehavior.SelectAllOnEnter = true;
            this.txtTin.UseMaskAsDisplayFormat = true;
            // 
            // txtGBVatNo
            // 
            this.txtGBVatNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGBVatNo.EditMask = "[0-9]{9}";
            this.txtGBVatNo.Location = new System.Drawing.Point(532, 204);
            this.txtGBVatNo.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGBVatNo.Name = "txtGBVatNo";
            this.txtGBVatNo.Properties.Mask.EditMask = "[0-9]{9}";
            this.txtGBVatNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGBVatNo.Properties.Mask.ShowPlaceHolders = false;
            this.txtGBVatNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGBVatNo.SelectAllOnEnter = true;
            this.txtGBVatNo.ShowPlaceHolders = false;
            this.txtGBVatNo.Size = new System.Drawing.Size(87, 20);
            this.txtGBVatNo.TabIndex = 22;
            this.txtGBVatNo.TextBehavior.CueBannerText = null;
            this.txtGBVatNo.TextBehavior.SelectAllOnEnter = true;
            this.txtGBVatNo.UseMaskAsDisplayFormat = true;
            // 
            // txtWebsite
            // 
            this.txtWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtWebsite, 4);
            this.txtWebsite.EditMask = "";
            this.txtWebsite.Location = new System.Drawing.Point(96, 256);
            this.txtWebsite.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Properties.MaxLength = 200;
            this.txtWebsite.SelectAllOnEnter = true;
            this.txtWebsite.ShowPlaceHolders = true;
            this.txtWebsite.Size = new System.Drawing.Size(267, 20);
            this.txtWebsite.TabIndex = 26;
            this.txtWebsite.TextBehavior.CueBannerText = null;
            this.txtWebsite.TextBehavior.SelectAllOnEnter = true;
            this.txtWebsite.UseMaskAsDisplayFormat = false;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtCreatedBy, 2);
            this.txtCreatedBy.EditMask = "";
            this.txtCreatedBy.Location = new System.Drawing.Point(467, 256);
            this.txtCreatedBy.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.SelectAllOnEnter = true;
            this.txtCreatedBy.ShowPlaceHolders = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(152, 20);
            this.txtCreatedBy.TabIndex = 28;
            this.txtCreatedBy.TabStop = false;
            this.txtCreatedBy.TextBehavior.CueBannerText = null;
            this.txtCreatedBy.TextBehavior.SelectAllOnEnter = true;
            this.txtCreatedBy.UseMaskAsDisplayFormat = false;
            // 
            // chkInvoicee
            // 
            this.chkInvoicee.Location = new System.Drawing.Point(88, 44);
            this.chkInvoicee.Name = "chkInvoicee";
            this.chkInvoicee.Properties.Caption = "Invoicee";
            this.chkInvoicee.Size = new System.Drawing.Size(75, 19);
            this.chkInvoicee.TabIndex = 3;
            // 
            // txtSecondaryEori
            // 
            this.txtSecondaryEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.txtSecondaryEori, 4);
            this.txtSecondaryEori.EditMask = "[A-Z0-9\\-\\(\\)]{1,21}";
            this.txtSecondaryEori.Location = new System.Drawing.Point(96, 230);
            this.txtSecondaryEori.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondaryEori.Name = "txtSecondaryEori";
            this.txtSecondaryEori.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)]{1,21}";
            this.txtSecondaryEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSecondaryEori.Properties.Mask.ShowPlaceHolders = false;
            this.txtSecondaryEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regexProvider.SetRegExMask(this.txtSecondaryEori, "TraderReference");
            this.txtSecondaryEori.SelectAllOnEnter = true;
            this.txtSecondaryEori.ShowPlaceHolders = false;
            this.txtSecondaryEori.Size = new System.Drawing.Size(267, 20);
            this.txtSecondaryEori.TabIndex = 24;
            this.txtSecondaryEori.TextBehavior.CueBannerText = null;
            this.txtSecondaryEori.TextBehavior.SelectAllOnEnter = true;
            this.txtSecondaryEori.UseMaskAsDisplayFormat = true;
            this.txtSecondaryEori.Validating += new System.ComponentModel.CancelEventHandler(this.OnEuEoriValidating);
            // 
            // tlpAccountName
            // 
            this.tlpAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.ColumnCount = 9;
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.15813F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.92093F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.92093F));
            this.tlpAccountName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpAccountName.Controls.Add(this.lblSecondaryEori, 0, 8);
            this.tlpAccountName.Controls.Add(this.lblShortCode, 0, 0);
            this.tlpAccountName.Controls.Add(this.txtWebsite, 1, 9);
            this.tlpAccountName.Controls.Add(this.lblWebsite, 0, 9);
            this.tlpAccountName.Controls.Add(this.lblTin, 0, 7);
            this.tlpAccountName.Controls.Add(this.txtTin, 1, 7);
            this.tlpAccountName.Controls.Add(this.lblCountry, 0, 6);
            this.tlpAccountName.Controls.Add(this.lblAccountName, 0, 2);
            this.tlpAccountName.Controls.Add(this.lblAccountType, 0, 4);
            this.tlpAccountName.Controls.Add(this.lblTelephone, 0, 3);
            this.tlpAccountName.Controls.Add(this.elcCountry, 1, 6);
            this.tlpAccountName.Controls.Add(this.gpbRelationshipTypes, 4, 4);
            this.tlpAccountName.Controls.Add(this.lblAccountNumber, 2, 0);
            this.tlpAccountName.Controls.Add(this.lblFax, 3, 3);
            this.tlpAccountName.Controls.Add(this.txtShortCode, 1, 0);
            this.tlpAccountName.Controls.Add(this.txtAccountNumber, 6, 0);
            this.tlpAccountName.Controls.Add(this.txtAccountName, 1, 2);
            this.tlpAccountName.Controls.Add(this.txtTelephone, 1, 3);
            this.tlpAccountName.Controls.Add(this.txtFax, 4, 3);
            this.tlpAccountName.Controls.Add(this.clbAccountType, 1, 4);
            this.tlpAccountName.Controls.Add(this.txtExternalId, 1, 1);
            this.tlpAccountName.Controls.Add(this.label1, 0, 1);
            this.tlpAccountName.Controls.Add(this.lblDefaultCurrency, 4, 6);
            this.tlpAccountName.Controls.Add(this.lblGBVatNo, 4, 7);
            this.tlpAccountName.Controls.Add(this.beCurrency, 8, 6);
            this.tlpAccountName.Controls.Add(this.txtGBVatNo, 8, 7);
            this.tlpAccountName.Controls.Add(this.txtSecondaryEori, 1, 8);
            this.tlpAccountName.Controls.Add(this.lblCreatedBy, 5, 9);
            this.tlpAccountName.Controls.Add(this.txtCreatedBy, 7, 9);
            this.tlpAccountName.Location = new System.Drawing.Point(8, 7);
            this.tlpAccountName.Name = "tlpAccountName";
            this.tlpAccountName.RowCount = 10;
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpAccountName.Size = new System.Drawing.Size(622, 279);
            this.tlpAccountName.TabIndex = 0;
            // 
            // lblSecondaryEori
            // 
            this.lblSecondaryEori.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSecondaryEori.AutoSize = true;
            this.lblSecondaryEori.ForeColor = System.Drawing.Color.Black;
            this.lblSecondaryEori.Location = new System.Drawing.Point(36, 233);
            this.lblSecondaryEori.Name = "lblSecondaryEori";
            this.lblSecondaryEori.Size = new System.Drawing.Size(54, 13);
            this.lblSecondaryEori.TabIndex = 23;
            this.lblSecondaryEori.Text = "EU EORI:";
            // 
            // lblShortCode
            // 
            this.lblShortCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShortCode.AutoSize = true;
            this.lblShortCode.ForeColor = System.Drawing.Color.Black;
            this.lblShortCode.Location = new System.Drawing.Point(27, 6);
            this.lblShortCode.Name = "lblShortCode";
            this.lblShortCode.Size = new System.Drawing.Size(63, 13);
            this.lblShortCode.TabIndex = 0;
            this.lblShortCode.Text = "Short Code:";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.ForeColor = System.Drawing.Color.Black;
            this.lblWebsite.Location = new System.Drawing.Point(41, 259);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(49, 13);
            this.lblWebsite.TabIndex = 25;
            this.lblWebsite.Text = "Website:";
            // 
            // lblTin
            // 
            this.lblTin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTin.AutoSize = true;
            this.lblTin.ForeColor = System.Drawing.Color.Black;
            this.lblTin.Location = new System.Drawing.Point(54, 207);
            this.lblTin.Name = "lblTin";
            this.lblTin.Size = new System.Drawing.Size(36, 13);
            this.lblTin.TabIndex = 19;
            this.lblTin.Text = "EORI:";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.AutoSize = true;
            this.lblCountry.ForeColor = System.Drawing.Color.Black;
            this.lblCountry.Location = new System.Drawing.Point(44, 181);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(46, 13);
            this.lblCountry.TabIndex = 15;
            this.lblCountry.Text = "Country:";
            // 
            // lblAccountName
            // 
            this.lblAccountName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.ForeColor = System.Drawing.Color.Black;
            this.lblAccountName.Location = new System.Drawing.Point(9, 54);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(81, 13);
            this.lblAccountName.TabIndex = 6;
            this.lblAccountName.Text = "Account Name:";
            // 
            // lblAccountType
            // 
            this.lblAccountType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.ForeColor = System.Drawing.Color.Black;
            this.lblAccountType.Location = new System.Drawing.Point(13, 104);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(77, 13);
            this.lblAccountType.TabIndex = 12;
            this.lblAccountType.Text = "Account Type:";
            // 
            // lblTelephone
            // 
            this.lblTelephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.ForeColor = System.Drawing.Color.Black;
            this.lblTelephone.Location = new System.Drawing.Point(3, 78);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(87, 13);
            this.lblTelephone.TabIndex = 8;
            this.lblTelephone.Text = "Main Telephone:";
            // 
            // elcCountry
            // 
            this.elcCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpAccountName.SetColumnSpan(this.elcCountry, 4);
            this.elcCountry.CustomErrorText = null;
            this.elcCountry.DataSource = null;
            this.elcCountry.Location = new System.Drawing.Point(96, 178);
            this.elcCountry.LookupDescriptor = "ISO Country Code";
            this.elcCountry.LookupQuery = null;
            this.elcCountry.MaxLength = 2;
            this.elcCountry.Name = "elcCountry";
            this.elcCountry.ReadOnly = false;
            this.elcCountry.Size = new System.Drawing.Size(267, 20);
            this.elcCountry.TabIndex = 16;
            // 
            // gpbRelationshipTypes
            // 
            this.gpbRelationshipTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountName.SetColumnSpan(this.gpbRelationshipTypes, 5);
            this.gpbRelationshipTypes.Controls.Add(this.chkInvoicee);
            this.gpbRelationshipTypes.Controls.Add(this.chkProspect);
            this.gpbRelationshipTypes.Controls.Add(this.chkSupplier);
            this.gpbRelationshipTypes.Controls.Add(this.chkCustomer);
            this.gpbRelationshipTypes.ForeColor = System.Drawing.Color.Black;
            this.gpbRelationshipTypes.Location = new System.Drawing.Point(335, 101);
            this.gpbRelationshipTypes.Name = "gpbRelationshipTypes";
            this.tlpAccountName.SetRowSpan(this.gpbRelationshipTypes, 2);
            this.gpbRelationshipTypes.Size = new System.Drawing.Size(284, 71);
            this.gpbRelationshipTypes.TabIndex = 14;
            this.gpbRelationshipTypes.TabStop = false;
            this.gpbRelationshipTypes.Text = "Relationship";
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountNumber.AutoSize = true;
            this.tlpAccountName.SetColumnSpan(this.lblAccountNumber, 4);
            this.lblAccountNumber.ForeColor = System.Drawing.Color.Black;
            this.lblAccountNumber.Location = new System.Drawing.Point(306, 6);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(90, 13);
            this.lblAccountNumber.TabIndex = 2;
            this.lblAccountNumber.Text = "Account Number:";
            // 
            // lblFax
            // 
            this.lblFax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFax.AutoSize = true;
            this.lblFax.ForeColor = System.Drawing.Color.Black;
            this.lblFax.Location = new System.Drawing.Point(302, 78);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(27, 13);
            this.lblFax.TabIndex = 10;
            this.lblFax.Text = "Fax:";
            // 
            // clbAccountType
            // 
            this.clbAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.clbAccountType.CheckOnClick = true;
            this.clbAccountType.Location = new System.Drawing.Point(96, 101);
            this.clbAccountType.Name = "clbAccountType";
            this.tlpAccountName.SetRowSpan(this.clbAccountType, 2);
            this.clbAccountType.Size = new System.Drawing.Size(190, 71);
            this.clbAccountType.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "External ID:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefaultCurrency
            // 
            this.lblDefaultCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefaultCurrency.AutoSize = true;
            this.tlpAccountName.SetColumnSpan(this.lblDefaultCurrency, 3);
            this.lblDefaultCurrency.Location = new System.Drawing.Point(409, 181);
            this.lblDefaultCurrency.Name = "lblDefaultCurrency";
            this.lblDefaultCurrency.Size = new System.Drawing.Size(117, 13);
            this.lblDefaultCurrency.TabIndex = 17;
            this.lblDefaultCurrency.Text = "Default Currency Code:";
            this.lblDefaultCurrency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGBVatNo
            // 
            this.lblGBVatNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpAccountName.SetColumnSpan(this.lblGBVatNo, 3);
            this.lblGBVatNo.Location = new System.Drawing.Point(409, 207);
            this.lblGBVatNo.Name = "lblGBVatNo";
            this.lblGBVatNo.Size = new System.Drawing.Size(117, 13);
            this.lblGBVatNo.TabIndex = 21;
            this.lblGBVatNo.Text = "GB VAT No.:";
            this.lblGBVatNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // beCurrency
            // 
            this.beCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCurrency.EditMask = "[A-Za-z]{3}";
            this.beCurrency.Location = new System.Drawing.Point(532, 178);
            this.beCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrency.Name = "beCurrency";
            this.beCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCurrency.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beCurrency.ShowPlaceHolders = false;
            this.beCurrency.Size = new System.Drawing.Size(87, 20);
            this.beCurrency.TabIndex = 18;
            this.beCurrency.TextBehavior.CueBannerText = null;
            this.beCurrency.UseMaskAsDisplayFormat = true;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreatedBy.AutoSize = true;
            this.tlpAccountName.SetColumnSpan(this.lblCreatedBy, 2);
            this.lblCreatedBy.ForeColor = System.Drawing.Color.Black;
            this.lblCreatedBy.Location = new System.Drawing.Point(399, 259);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(62, 13);
            this.lblCreatedBy.TabIndex = 27;
            this.lblCreatedBy.Text = "Created By:";
            // 
            // AccountInformationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpAccountName);
            this.Controls.Add(this.tlpPrimaryInformation);
            this.Name = "AccountInformationEditor";
            this.Size = new System.Drawing.Size(650, 419);
            this.tlpPrimaryInformation.ResumeLayout(false);
            this.pnlContactBackground.ResumeLayout(false);
            this.pnlContactBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtContact.Properties)).EndInit();
            this.pnlAddressBackground.ResumeLayout(false);
            this.pnlAddressBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShortCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExternalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProspect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGBVatNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebsite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvoicee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryEori.Properties)).EndInit();
            this.tlpAccountName.ResumeLayout(false);
            this.tlpAccountName.PerformLayout();
            this.gpbRelationshipTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbAccountType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrency.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpPrimaryInformation;
        private System.Windows.Forms.Panel pnlContactBackground;
        private System.Windows.Forms.Panel pnlAddressBackground;
        private DevExpress.XtraEditors.LabelControl lblPrimaryAddress;
        private DevExpress.XtraEditors.MemoEdit edtContact;
        private DevExpress.XtraEditors.LabelControl lblPrimaryContact;
        private DevExpress.XtraEditors.MemoEdit edtAddress;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAccountInformation;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regexProvider;
        private System.Windows.Forms.TableLayoutPanel tlpAccountName;
        private System.Windows.Forms.Label lblShortCode;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.Label lblAccountNumber;
        private System.Windows.Forms.Label lblFax;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShortCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAccountNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAccountName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTelephone;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFax;
        private System.Windows.Forms.GroupBox gpbRelationshipTypes;
        private DevExpress.XtraEditors.CheckEdit chkProspect;
        private DevExpress.XtraEditors.CheckEdit chkSupplier;
        private DevExpress.XtraEditors.CheckEdit chkCustomer;
        private DevExpress.XtraEditors.CheckedListBoxControl clbAccountType;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblTin;
        private System.Windows.Forms.Label lblWebsite;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTin;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtWebsite;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCreatedBy;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtExternalId;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckEdit chkInvoicee;
        private System.Windows.Forms.Label lblDefaultCurrency;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCurrency;
        private System.Windows.Forms.Label lblGBVatNo;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGBVatNo;
        private System.Windows.Forms.Label lblSecondaryEori;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSecondaryEori;
    }
}
