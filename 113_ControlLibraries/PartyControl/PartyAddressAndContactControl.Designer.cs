namespace CYRETIX.Sequoia.Controls.WinForms.PartyControl
{
    partial class PartyAddressAndContactControl
    {
        private System.ComponentModel.IContainer components;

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
            this.tlpDeclarationParty = new System.Windows.Forms.TableLayoutPanel();
            this.beCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblContact = new DevExpress.XtraEditors.LabelControl();
            this.lblPhoneNo = new DevExpress.XtraEditors.LabelControl();
            this.txtContact = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPhoneNo = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpDeclarationParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpDeclarationParty
            // 
            this.tlpDeclarationParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.ColumnCount = 5;
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpDeclarationParty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpDeclarationParty.Controls.Add(this.beCountry, 3, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtPostCode, 1, 3);
            this.tlpDeclarationParty.Controls.Add(this.txtCity, 1, 2);
            this.tlpDeclarationParty.Controls.Add(this.txtStreet, 1, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblPostCode, 0, 3);
            this.tlpDeclarationParty.Controls.Add(this.lblCity, 0, 2);
            this.tlpDeclarationParty.Controls.Add(this.lblStreet, 0, 1);
            this.tlpDeclarationParty.Controls.Add(this.lblPartyType, 0, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnClear, 4, 0);
            this.tlpDeclarationParty.Controls.Add(this.btnEori, 1, 0);
            this.tlpDeclarationParty.Controls.Add(this.txtName, 2, 0);
            this.tlpDeclarationParty.Controls.Add(this.lblContact, 0, 4);
            this.tlpDeclarationParty.Controls.Add(this.lblPhoneNo, 0, 5);
            this.tlpDeclarationParty.Controls.Add(this.txtContact, 1, 4);
            this.tlpDeclarationParty.Controls.Add(this.txtPhoneNo, 1, 5);
            this.tlpDeclarationParty.Controls.Add(this.lblEmail, 0, 6);
            this.tlpDeclarationParty.Controls.Add(this.txtEmail, 1, 6);
            this.tlpDeclarationParty.Controls.Add(this.labelControl1, 2, 3);
            this.tlpDeclarationParty.Location = new System.Drawing.Point(0, 0);
            this.tlpDeclarationParty.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDeclarationParty.Name = "tlpDeclarationParty";
            this.tlpDeclarationParty.RowCount = 7;
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationParty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationParty.Size = new System.Drawing.Size(477, 189);
            this.tlpDeclarationParty.TabIndex = 0;
            // 
            // beCountry
            // 
            this.beCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.beCountry, 2);
            this.beCountry.Location = new System.Drawing.Point(404, 84);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCountry.Properties.Mask.ShowPlaceHolders = false;
            this.regExMaskProvider.SetRegExMask(this.beCountry, "CountryCode");
            this.beCountry.Size = new System.Drawing.Size(70, 20);
            this.beCountry.TabIndex = 10;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}";
            this.txtPostCode.Location = new System.Drawing.Point(94, 84);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostCode.Properties.MaxLength = 9;
            this.txtPostCode.SelectAllOnEnter = true;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(135, 20);
            this.txtPostCode.TabIndex = 8;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.TextBehavior.SelectAllOnEnter = true;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtCity, 4);
            this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Location = new System.Drawing.Point(94, 57);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCity.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtCity, "DeclarationPartyNameStreetCity");
            this.txtCity.SelectAllOnEnter = true;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(380, 20);
            this.txtCity.TabIndex = 6;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.TextBehavior.SelectAllOnEnter = true;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet
            // 
            this.txtStreet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtStreet, 4);
            this.txtStreet.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet.Location = new System.Drawing.Point(94, 30);
            this.txtStreet.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStreet.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtStreet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreet.Properties.MaxLength = 70;
            this.txtStreet.SelectAllOnEnter = true;
            this.txtStreet.ShowPlaceHolders = false;
            this.txtStreet.Size = new System.Drawing.Size(380, 20);
            this.txtStreet.TabIndex = 4;
            this.txtStreet.TextBehavior.CueBannerText = null;
            this.txtStreet.TextBehavior.SelectAllOnEnter = true;
            this.txtStreet.UseMaskAsDisplayFormat = true;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPostCode.Location = new System.Drawing.Point(36, 88);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(52, 13);
            this.lblPostCode.TabIndex = 7;
            this.lblPostCode.Text = "Post Code:";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCity.Location = new System.Drawing.Point(65, 61);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 13);
            this.lblCity.TabIndex = 5;
            this.lblCity.Text = "City:";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStreet.Location = new System.Drawing.Point(54, 34);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(34, 13);
            this.lblStreet.TabIndex = 3;
            this.lblStreet.Text = "Street:";
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPartyType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPartyType.Location = new System.Drawing.Point(3, 4);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(85, 18);
            this.lblPartyType.TabIndex = 0;
            this.lblPartyType.Text = "Declarant [14]";
            this.lblPartyType.Click += new System.EventHandler(this.OnPartyClick);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnClear.Appearance.Options.UseBackColor = true;
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnClear.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.clear;
            this.btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnClear.Location = new System.Drawing.Point(461, 3);
            this.btnClear.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnClear.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(13, 20);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "Clear";
            // 
            // btnEori
            // 
            this.btnEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEori.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.btnEori.EditValue = "GB123456789000";
            this.btnEori.Location = new System.Drawing.Point(94, 3);
            this.btnEori.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEori.Name = "btnEori";
            this.btnEori.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.btnEori.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEori.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.btnEori.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.btnEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.btnEori.Properties.Mask.ShowPlaceHolders = false;
            this.btnEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.btnEori, "TradersIdentityNumber");
            this.btnEori.ShowPlaceHolders = false;
            this.btnEori.Size = new System.Drawing.Size(135, 20);
            this.btnEori.TabIndex = 1;
            this.btnEori.TextBehavior.CueBannerText = null;
            this.btnEori.UseMaskAsDisplayFormat = true;
            this.btnEori.Validating += new System.ComponentModel.CancelEventHandler(this.OnEoriValidating);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtName, 2);
            this.txtName.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtName.Location = new System.Drawing.Point(235, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.Properties.MaxLength = 70;
            this.txtName.SelectAllOnEnter = true;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.TextBehavior.SelectAllOnEnter = true;
            this.txtName.UseMaskAsDisplayFormat = true;
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.OnNameValidating);
            // 
            // lblContact
            // 
            this.lblContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblContact.Location = new System.Drawing.Point(3, 115);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(85, 13);
            this.lblContact.TabIndex = 11;
            this.lblContact.Text = "Contact:";
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhoneNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPhoneNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPhoneNo.Location = new System.Drawing.Point(3, 142);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(85, 13);
            this.lblPhoneNo.TabIndex = 13;
            this.lblPhoneNo.Text = "Phone No.:";
            // 
            // txtContact
            // 
            this.txtContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtContact, 4);
            this.txtContact.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtContact.Location = new System.Drawing.Point(94, 111);
            this.txtContact.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtContact.Name = "txtContact";
            this.txtContact.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContact.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}";
            this.txtContact.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtContact.Properties.Mask.ShowPlaceHolders = false;
            this.txtContact.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContact.Properties.MaxLength = 70;
            this.txtContact.SelectAllOnEnter = true;
            this.txtContact.ShowPlaceHolders = false;
            this.txtContact.Size = new System.Drawing.Size(380, 20);
            this.txtContact.TabIndex = 12;
            this.txtContact.TextBehavior.CueBannerText = null;
            this.txtContact.TextBehavior.SelectAllOnEnter = true;
            this.txtContact.UseMaskAsDisplayFormat = true;
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtPhoneNo, 4);
            this.txtPhoneNo.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPhoneNo.Location = new System.Drawing.Point(94, 138);
            this.txtPhoneNo.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPhoneNo.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtPhoneNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPhoneNo.Properties.Mask.ShowPlaceHolders = false;
            this.txtPhoneNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPhoneNo.Properties.MaxLength = 35;
            this.regExMaskProvider.SetRegExMask(this.txtPhoneNo, "DeclarationPartyNameStreetCity");
            this.txtPhoneNo.SelectAllOnEnter = true;
            this.txtPhoneNo.ShowPlaceHolders = false;
            this.txtPhoneNo.Size = new System.Drawing.Size(380, 20);
            this.txtPhoneNo.TabIndex = 14;
            this.txtPhoneNo.TextBehavior.CueBannerText = null;
            this.txtPhoneNo.TextBehavior.SelectAllOnEnter = true;
            this.txtPhoneNo.UseMaskAsDisplayFormat = true;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmail.Location = new System.Drawing.Point(3, 169);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(85, 13);
            this.lblEmail.TabIndex = 15;
            this.lblEmail.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationParty.SetColumnSpan(this.txtEmail, 4);
            this.txtEmail.EditMask = "[a-zA-Z0-9 _\\.,\\-\\(\\)\"/'\\+:=\\?!&@%\\*;<>]{0,256}";
            this.txtEmail.Location = new System.Drawing.Point(94, 165);
            this.txtEmail.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.Mask.EditMask = "[a-zA-Z0-9 _\\.,\\-\\(\\)\"/'\\+:=\\?!&@%\\*;<>]{0,256}";
            this.txtEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmail.Properties.Mask.ShowPlaceHolders = false;
            this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEmail.Properties.MaxLength = 256;
            this.txtEmail.SelectAllOnEnter = true;
            this.txtEmail.ShowPlaceHolders = false;
            this.txtEmail.Size = new System.Drawing.Size(380, 20);
            this.txtEmail.TabIndex = 16;
            this.txtEmail.TextBehavior.CueBannerText = null;
            this.txtEmail.TextBehavior.SelectAllOnEnter = true;
            this.txtEmail.UseMaskAsDisplayFormat = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(355, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(43, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "Country:";
            // 
            // PartyAddressAndContactControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDeclarationParty);
            this.Name = "PartyAddressAndContactControl";
            this.Size = new System.Drawing.Size(477, 189);
            this.tlpDeclarationParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationParty;
        private DevExpress.XtraEditors.LabelControl lblContact;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore btnEori;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtContact;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPhoneNo;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEmail;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.LabelControl lblPhoneNo;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private DevExpress.XtraEditors.ButtonEdit beCountry;
    }
}
