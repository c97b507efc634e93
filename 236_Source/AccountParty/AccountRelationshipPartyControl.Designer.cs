namespace CYRETIX.Sequoia.Client.Crm.AccountParty
{
    partial class AccountRelationshipPartyControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.lblAccountName = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblShortCode = new DevExpress.XtraEditors.LabelControl();
            this.lblTIN = new DevExpress.XtraEditors.LabelControl();
            this.lblPostcode = new DevExpress.XtraEditors.LabelControl();
            this.lblTown = new DevExpress.XtraEditors.LabelControl();
            this.btnShortCode = new DevExpress.XtraEditors.ButtonEdit();
            this.btnAccountName = new DevExpress.XtraEditors.ButtonEdit();
            this.cbmAccountRelationshipParty = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTown = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCounty = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpLabels = new System.Windows.Forms.TableLayoutPanel();
            this.lblCounty = new DevExpress.XtraEditors.LabelControl();
            this.tlpPartyDetail = new System.Windows.Forms.TableLayoutPanel();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.btnTIN = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShortCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountRelationshipParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            this.tlpLabels.SuspendLayout();
            this.tlpPartyDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTIN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPartyType
            // 
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.lblPartyType.Appearance.Options.UseFont = true;
            this.lblPartyType.Appearance.Options.UseForeColor = true;
            this.lblPartyType.Appearance.Options.UseTextOptions = true;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblPartyType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPartyType.Location = new System.Drawing.Point(0, 0);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(284, 23);
            this.lblPartyType.TabIndex = 1;
            this.lblPartyType.Text = "PartyType";
            // 
            // lblAccountName
            // 
            this.lblAccountName.Appearance.Options.UseTextOptions = true;
            this.lblAccountName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAccountName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAccountName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccountName.Location = new System.Drawing.Point(3, 31);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(76, 20);
            this.lblAccountName.TabIndex = 1;
            this.lblAccountName.Text = "Account Name:";
            // 
            // lblStreet
            // 
            this.lblStreet.Appearance.Options.UseTextOptions = true;
            this.lblStreet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStreet.Location = new System.Drawing.Point(3, 83);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(76, 20);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Street:";
            // 
            // lblShortCode
            // 
            this.lblShortCode.Appearance.Options.UseTextOptions = true;
            this.lblShortCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblShortCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblShortCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShortCode.Location = new System.Drawing.Point(3, 5);
            this.lblShortCode.Name = "lblShortCode";
            this.lblShortCode.Size = new System.Drawing.Size(76, 20);
            this.lblShortCode.TabIndex = 0;
            this.lblShortCode.Text = "Short Code:";
            // 
            // lblTIN
            // 
            this.lblTIN.Appearance.Options.UseTextOptions = true;
            this.lblTIN.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTIN.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTIN.Location = new System.Drawing.Point(3, 57);
            this.lblTIN.Name = "lblTIN";
            this.lblTIN.Size = new System.Drawing.Size(76, 20);
            this.lblTIN.TabIndex = 9;
            this.lblTIN.Text = "TIN:";
            // 
            // lblPostcode
            // 
            this.lblPostcode.Appearance.Options.UseTextOptions = true;
            this.lblPostcode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPostcode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPostcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPostcode.Location = new System.Drawing.Point(3, 213);
            this.lblPostcode.Name = "lblPostcode";
            this.lblPostcode.Size = new System.Drawing.Size(76, 20);
            this.lblPostcode.TabIndex = 7;
            this.lblPostcode.Text = "Postcode:";
            // 
            // lblTown
            // 
            this.lblTown.Appearance.Options.UseTextOptions = true;
            this.lblTown.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTown.Location = new System.Drawing.Point(3, 161);
            this.lblTown.Name = "lblTown";
            this.lblTown.Size = new System.Drawing.Size(76, 20);
            this.lblTown.TabIndex = 5;
            this.lblTown.Text = "Town:";
            // 
            // btnShortCode
            // 
            this.btnShortCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.btnShortCode, 3);
            this.btnShortCode.Location = new System.Drawing.Point(3, 5);
            this.btnShortCode.Name = "btnShortCode";
            this.btnShortCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnShortCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnShortCode.Size = new System.Drawing.Size(195, 20);
            this.btnShortCode.TabIndex = 0;
            this.btnShortCode.Validating += new System.ComponentModel.CancelEventHandler(this.EditButtonValidating);
            // 
            // btnAccountName
            // 
            this.btnAccountName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.btnAccountName, 3);
            this.btnAccountName.Location = new System.Drawing.Point(3, 31);
            this.btnAccountName.Name = "btnAccountName";
            this.btnAccountName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnAccountName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnAccountName.Size = new System.Drawing.Size(195, 20);
            this.btnAccountName.TabIndex = 1;
            this.btnAccountName.Validating += new System.ComponentModel.CancelEventHandler(this.EditButtonValidating);
            // 
            // cbmAccountRelationshipParty
            // 
            this.cbmAccountRelationshipParty.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Account);
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnShortCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "ShortCode"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnAccountName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Name"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.Street1"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.Street2"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.Street3"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTown, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.City"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.PostCode"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCounty, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.State"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCountry, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "PrimaryAddress.Country.IsoCode"));
            this.cbmAccountRelationshipParty.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.btnTIN, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Eori"));
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.txtStreet1, 3);
            this.txtStreet1.EditMask = "";
            this.txtStreet1.Location = new System.Drawing.Point(3, 83);
            this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet1.SelectAllOnEnter = true;
            this.txtStreet1.ShowPlaceHolders = false;
            this.txtStreet1.Size = new System.Drawing.Size(195, 20);
            this.txtStreet1.TabIndex = 3;
            this.txtStreet1.UseMaskAsDisplayFormat = false;
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.txtStreet2, 3);
            this.txtStreet2.EditMask = "";
            this.txtStreet2.Location = new System.Drawing.Point(3, 109);
            this.txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet2.SelectAllOnEnter = true;
            this.txtStreet2.ShowPlaceHolders = false;
            this.txtStreet2.Size = new System.Drawing.Size(195, 20);
            this.txtStreet2.TabIndex = 4;
            this.txtStreet2.UseMaskAsDisplayFormat = false;
            // 
            // txtStreet3
            // 
            this.txtStreet3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.txtStreet3, 3);
            this.txtStreet3.EditMask = "";
            this.txtStreet3.Location = new System.Drawing.Point(3, 135);
            this.txtStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStreet3.Name = "txtStreet3";
            this.txtStreet3.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet3.SelectAllOnEnter = true;
            this.txtStreet3.ShowPlaceHolders = false;
            this.txtStreet3.Size = new System.Drawing.Size(195, 20);
            this.txtStreet3.TabIndex = 5;
            this.txtStreet3.UseMaskAsDisplayFormat = true;
            // 
            // txtTown
            // 
            this.txtTown.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.txtTown, 3);
            this.txtTown.EditMask = "";
            this.txtTown.Location = new System.Drawing.Point(3, 161);
            this.txtTown.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTown.Name = "txtTown";
            this.txtTown.Properties.Mask.ShowPlaceHolders = false;
            this.txtTown.SelectAllOnEnter = true;
            this.txtTown.ShowPlaceHolders = false;
            this.txtTown.Size = new System.Drawing.Size(195, 20);
            this.txtTown.TabIndex = 6;
            this.txtTown.UseMaskAsDisplayFormat = false;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPostCode.EditMask = "";
            this.txtPostCode.Location = new System.Drawing.Point(3, 213);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = true;
            this.txtPostCode.Size = new System.Drawing.Size(95, 20);
            this.txtPostCode.TabIndex = 8;
            this.txtPostCode.UseMaskAsDisplayFormat = false;
            // 
            // txtCounty
            // 
            this.txtCounty.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.txtCounty, 3);
            this.txtCounty.EditMask = "";
            this.txtCounty.Location = new System.Drawing.Point(3, 187);
            this.txtCounty.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Properties.Mask.ShowPlaceHolders = false;
            this.txtCounty.SelectAllOnEnter = true;
            this.txtCounty.ShowPlaceHolders = false;
            this.txtCounty.Size = new System.Drawing.Size(195, 20);
            this.txtCounty.TabIndex = 7;
            this.txtCounty.UseMaskAsDisplayFormat = false;
            // 
            // txtCountry
            // 
            this.txtCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCountry.EditMask = "";
            this.txtCountry.Location = new System.Drawing.Point(158, 213);
            this.txtCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountry.SelectAllOnEnter = true;
            this.txtCountry.ShowPlaceHolders = false;
            this.txtCountry.Size = new System.Drawing.Size(40, 20);
            this.txtCountry.TabIndex = 9;
            this.txtCountry.UseMaskAsDisplayFormat = false;
            // 
            // tlpLabels
            // 
            this.tlpLabels.ColumnCount = 1;
            this.tlpLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLabels.Controls.Add(this.lblShortCode, 0, 1);
            this.tlpLabels.Controls.Add(this.lblPostcode, 0, 9);
            this.tlpLabels.Controls.Add(this.lblCounty, 0, 8);
            this.tlpLabels.Controls.Add(this.lblTown, 0, 7);
            this.tlpLabels.Controls.Add(this.lblStreet, 0, 4);
            this.tlpLabels.Controls.Add(this.lblAccountName, 0, 2);
            this.tlpLabels.Controls.Add(this.lblTIN, 0, 3);
            this.tlpLabels.Dock = System.Windows.Forms.DockStyle.Left;
            this.tlpLabels.Location = new System.Drawing.Point(0, 23);
            this.tlpLabels.Name = "tlpLabels";
            this.tlpLabels.RowCount = 11;
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLabels.Size = new System.Drawing.Size(82, 239);
            this.tlpLabels.TabIndex = 3;
            // 
            // lblCounty
            // 
            this.lblCounty.Appearance.Options.UseTextOptions = true;
            this.lblCounty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCounty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCounty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCounty.Location = new System.Drawing.Point(3, 187);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(76, 20);
            this.lblCounty.TabIndex = 6;
            this.lblCounty.Text = "County:";
            // 
            // tlpPartyDetail
            // 
            this.tlpPartyDetail.ColumnCount = 4;
            this.tlpPartyDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpPartyDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpPartyDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpPartyDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpPartyDetail.Controls.Add(this.btnShortCode, 0, 1);
            this.tlpPartyDetail.Controls.Add(this.btnAccountName, 0, 2);
            this.tlpPartyDetail.Controls.Add(this.txtPostCode, 0, 9);
            this.tlpPartyDetail.Controls.Add(this.txtCountry, 2, 9);
            this.tlpPartyDetail.Controls.Add(this.lblCountry, 1, 9);
            this.tlpPartyDetail.Controls.Add(this.txtCounty, 0, 8);
            this.tlpPartyDetail.Controls.Add(this.txtTown, 0, 7);
            this.tlpPartyDetail.Controls.Add(this.txtStreet3, 0, 6);
            this.tlpPartyDetail.Controls.Add(this.txtStreet2, 0, 5);
            this.tlpPartyDetail.Controls.Add(this.txtStreet1, 0, 4);
            this.tlpPartyDetail.Controls.Add(this.btnTIN, 0, 3);
            this.tlpPartyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPartyDetail.Location = new System.Drawing.Point(82, 23);
            this.tlpPartyDetail.Name = "tlpPartyDetail";
            this.tlpPartyDetail.RowCount = 11;
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPartyDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPartyDetail.Size = new System.Drawing.Size(202, 239);
            this.tlpPartyDetail.TabIndex = 4;
            // 
            // lblCountry
            // 
            this.lblCountry.Appearance.Options.UseTextOptions = true;
            this.lblCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCountry.Location = new System.Drawing.Point(104, 213);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(48, 20);
            this.lblCountry.TabIndex = 8;
            this.lblCountry.Text = "Country:";
            // 
            // btnTIN
            // 
            this.btnTIN.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpPartyDetail.SetColumnSpan(this.btnTIN, 3);
            this.btnTIN.Location = new System.Drawing.Point(3, 57);
            this.btnTIN.Name = "btnTIN";
            this.btnTIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnTIN.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnTIN.Size = new System.Drawing.Size(195, 20);
            this.btnTIN.TabIndex = 2;
            this.btnTIN.Validating += new System.ComponentModel.CancelEventHandler(this.EditButtonValidating);
            // 
            // AccountRelationshipPartyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPartyDetail);
            this.Controls.Add(this.tlpLabels);
            this.Controls.Add(this.lblPartyType);
            this.Name = "AccountRelationshipPartyControl";
            this.Size = new System.Drawing.Size(284, 262);
            ((System.ComponentModel.ISupportInitialize)(this.btnShortCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAccountRelationshipParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            this.tlpLabels.ResumeLayout(false);
            this.tlpPartyDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTIN.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPartyType;
        private DevExpress.XtraEditors.LabelControl lblAccountName;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblTown;
        private DevExpress.XtraEditors.LabelControl lblPostcode;
        private DevExpress.XtraEditors.LabelControl lblShortCode;
        private DevExpress.XtraEditors.LabelControl lblTIN;
        private System.Windows.Forms.TableLayoutPanel tlpLabels;
        private System.Windows.Forms.TableLayoutPanel tlpPartyDetail;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTown;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCounty;
        private DevExpress.XtraEditors.LabelControl lblCounty;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAccountRelationshipParty;
        private DevExpress.XtraEditors.ButtonEdit btnShortCode;
        private DevExpress.XtraEditors.ButtonEdit btnAccountName;
        private DevExpress.XtraEditors.ButtonEdit btnTIN;
    }
}
