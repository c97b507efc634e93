namespace CYRETIX.Sequoia.Client.Crm.AddAccountToCrmEditor {
	partial class AddAccountToCrmView {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			FensaFen.UI.DefaultConverter customDataConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			this.cbmAccountAddress = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.beCountryName = new DevExpress.XtraEditors.ButtonEdit();
			this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
			this.lblCity = new DevExpress.XtraEditors.LabelControl();
			this.lblStreet = new DevExpress.XtraEditors.LabelControl();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.ltpControlLayout = new System.Windows.Forms.TableLayoutPanel();
			this.lblCountry = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblTin = new DevExpress.XtraEditors.LabelControl();
			this.lblAccountName = new DevExpress.XtraEditors.LabelControl();
			this.lblShortCode = new DevExpress.XtraEditors.LabelControl();
			this.lblAccountNumber = new DevExpress.XtraEditors.LabelControl();
			this.cbmAccount = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.txtTin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtAccountName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtShortCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtAccountNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.btnOk = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
			this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
			this.txtDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCountryCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.dtbAddAccountToCrm = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.rmpAccountDetails = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			((System.ComponentModel.ISupportInitialize)(this.cbmAccountAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).BeginInit();
			this.ltpControlLayout.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbmAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShortCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cbmAccountAddress
			// 
			this.cbmAccountAddress.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress);
			customDataConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
			this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Description"));
			this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Street1"));
			this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "City"));
			this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "PostCode"));
			this.cbmAccountAddress.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCountryName, typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountAddress), "Country.CountryName", customDataConverter1));
			// 
			// beCountryName
			// 
			this.beCountryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ltpControlLayout.SetColumnSpan(this.beCountryName, 3);
			this.beCountryName.Location = new System.Drawing.Point(349, 84);
			this.beCountryName.Name = "beCountryName";
			this.beCountryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beCountryName.Size = new System.Drawing.Size(146, 20);
			this.beCountryName.TabIndex = 10;
			this.beCountryName.TabStop = false;
			this.beCountryName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTxtCountryCodeKeyDown);
			// 
			// lblPostCode
			// 
			this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPostCode.Location = new System.Drawing.Point(37, 88);
			this.lblPostCode.Name = "lblPostCode";
			this.lblPostCode.Size = new System.Drawing.Size(53, 13);
			this.lblPostCode.TabIndex = 6;
			this.lblPostCode.Text = "Post Code:";
			// 
			// lblCity
			// 
			this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCity.Location = new System.Drawing.Point(60, 61);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(30, 13);
			this.lblCity.TabIndex = 4;
			this.lblCity.Text = "Town:";
			// 
			// lblStreet
			// 
			this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStreet.Location = new System.Drawing.Point(56, 34);
			this.lblStreet.Name = "lblStreet";
			this.lblStreet.Size = new System.Drawing.Size(34, 13);
			this.lblStreet.TabIndex = 2;
			this.lblStreet.Text = "Street:";
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDescription.Location = new System.Drawing.Point(33, 7);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// ltpControlLayout
			// 
			this.ltpControlLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ltpControlLayout.ColumnCount = 10;
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.ltpControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
			this.ltpControlLayout.Controls.Add(this.lblDescription, 0, 0);
			this.ltpControlLayout.Controls.Add(this.txtDescription, 1, 0);
			this.ltpControlLayout.Controls.Add(this.lblStreet, 0, 1);
			this.ltpControlLayout.Controls.Add(this.lblCity, 0, 2);
			this.ltpControlLayout.Controls.Add(this.lblPostCode, 0, 3);
			this.ltpControlLayout.Controls.Add(this.lblCountry, 4, 3);
			this.ltpControlLayout.Controls.Add(this.txtStreet1, 1, 1);
			this.ltpControlLayout.Controls.Add(this.txtCity, 1, 2);
			this.ltpControlLayout.Controls.Add(this.txtPostCode, 1, 3);
			this.ltpControlLayout.Controls.Add(this.txtCountryCode, 6, 3);
			this.ltpControlLayout.Controls.Add(this.beCountryName, 7, 3);
			this.ltpControlLayout.Location = new System.Drawing.Point(7, 147);
			this.ltpControlLayout.Name = "ltpControlLayout";
			this.ltpControlLayout.RowCount = 5;
			this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.ltpControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.ltpControlLayout.Size = new System.Drawing.Size(498, 110);
			this.ltpControlLayout.TabIndex = 2;
			// 
			// lblCountry
			// 
			this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.ltpControlLayout.SetColumnSpan(this.lblCountry, 2);
			this.lblCountry.Location = new System.Drawing.Point(253, 88);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(43, 13);
			this.lblCountry.TabIndex = 8;
			this.lblCountry.Text = "Country:";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.lblTin, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtTin, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblAccountName, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtAccountName, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblShortCode, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblAccountNumber, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtShortCode, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtAccountNumber, 1, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 58);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(498, 78);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblTin
			// 
			this.lblTin.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTin.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblTin.Appearance.Options.UseForeColor = true;
			this.lblTin.Location = new System.Drawing.Point(69, 6);
			this.lblTin.Name = "lblTin";
			this.lblTin.Size = new System.Drawing.Size(21, 13);
			this.lblTin.TabIndex = 0;
			this.lblTin.Text = "TIN:";
			// 
			// lblAccountName
			// 
			this.lblAccountName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAccountName.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblAccountName.Appearance.Options.UseForeColor = true;
			this.lblAccountName.Location = new System.Drawing.Point(17, 32);
			this.lblAccountName.Name = "lblAccountName";
			this.lblAccountName.Size = new System.Drawing.Size(73, 13);
			this.lblAccountName.TabIndex = 4;
			this.lblAccountName.Text = "Account Name:";
			// 
			// lblShortCode
			// 
			this.lblShortCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblShortCode.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblShortCode.Appearance.Options.UseForeColor = true;
			this.lblShortCode.Location = new System.Drawing.Point(287, 6);
			this.lblShortCode.Name = "lblShortCode";
			this.lblShortCode.Size = new System.Drawing.Size(58, 13);
			this.lblShortCode.TabIndex = 2;
			this.lblShortCode.Text = "Short Code:";
			// 
			// lblAccountNumber
			// 
			this.lblAccountNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAccountNumber.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblAccountNumber.Appearance.Options.UseForeColor = true;
			this.lblAccountNumber.Location = new System.Drawing.Point(7, 58);
			this.lblAccountNumber.Name = "lblAccountNumber";
			this.lblAccountNumber.Size = new System.Drawing.Size(83, 13);
			this.lblAccountNumber.TabIndex = 6;
			this.lblAccountNumber.Text = "Account Number:";
			// 
			// cbmAccount
			// 
			this.cbmAccount.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Account);
			this.cbmAccount.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTin, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Eori"));
			this.cbmAccount.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtShortCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "ShortCode"));
			this.cbmAccount.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAccountName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "Name"));
			this.cbmAccount.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAccountNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), "AccountNumber"));
			// 
			// txtTin
			// 
			this.txtTin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTin.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
			this.txtTin.EditValue = "";
			this.txtTin.Location = new System.Drawing.Point(96, 3);
			this.txtTin.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtTin.Name = "txtTin";
			this.txtTin.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
			this.txtTin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtTin.Properties.Mask.ShowPlaceHolders = false;
			this.txtTin.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtTin.SelectAllOnEnter = true;
			this.txtTin.ShowPlaceHolders = false;
			this.txtTin.Size = new System.Drawing.Size(144, 20);
			this.txtTin.TabIndex = 1;
			this.txtTin.UseMaskAsDisplayFormat = true;
			// 
			// txtAccountName
			// 
			this.txtAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.txtAccountName, 4);
			this.txtAccountName.EditMask = "";
			this.txtAccountName.Location = new System.Drawing.Point(96, 29);
			this.txtAccountName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.Properties.MaxLength = 200;
			this.txtAccountName.SelectAllOnEnter = true;
			this.txtAccountName.ShowPlaceHolders = true;
			this.txtAccountName.Size = new System.Drawing.Size(399, 20);
			this.txtAccountName.TabIndex = 5;
			this.txtAccountName.UseMaskAsDisplayFormat = false;
			// 
			// txtShortCode
			// 
			this.txtShortCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtShortCode.EditMask = "[A-Z0-9]{1,20}";
			this.txtShortCode.Location = new System.Drawing.Point(351, 3);
			this.txtShortCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtShortCode.Name = "txtShortCode";
			this.txtShortCode.Properties.Mask.EditMask = "[A-Z0-9]{1,20}";
			this.txtShortCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtShortCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtShortCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtShortCode.SelectAllOnEnter = true;
			this.txtShortCode.ShowPlaceHolders = false;
			this.txtShortCode.Size = new System.Drawing.Size(144, 20);
			this.txtShortCode.TabIndex = 3;
			this.txtShortCode.UseMaskAsDisplayFormat = true;
			// 
			// txtAccountNumber
			// 
			this.txtAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAccountNumber.EditMask = "";
			this.txtAccountNumber.Location = new System.Drawing.Point(96, 55);
			this.txtAccountNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtAccountNumber.Name = "txtAccountNumber";
			this.txtAccountNumber.Properties.MaxLength = 18;
			this.txtAccountNumber.SelectAllOnEnter = true;
			this.txtAccountNumber.ShowPlaceHolders = true;
			this.txtAccountNumber.Size = new System.Drawing.Size(144, 20);
			this.txtAccountNumber.TabIndex = 7;
			this.txtAccountNumber.UseMaskAsDisplayFormat = false;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(340, 269);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(421, 269);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ltpControlLayout.SetColumnSpan(this.txtDescription, 9);
			this.txtDescription.EditMask = "[a-zA-Z0-9 \\-]{0,200}";
			this.txtDescription.Location = new System.Drawing.Point(96, 3);
			this.txtDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Properties.Mask.EditMask = "[a-zA-Z0-9 \\-]{0,200}";
			this.txtDescription.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtDescription.Properties.Mask.ShowPlaceHolders = false;
			this.txtDescription.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpAccountDetails.SetRegExMask(this.txtDescription, "AddressDescription");
			this.txtDescription.SelectAllOnEnter = true;
			this.txtDescription.ShowPlaceHolders = false;
			this.txtDescription.Size = new System.Drawing.Size(399, 20);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.UseMaskAsDisplayFormat = true;
			// 
			// txtStreet1
			// 
			this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ltpControlLayout.SetColumnSpan(this.txtStreet1, 9);
			this.txtStreet1.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet1.Location = new System.Drawing.Point(96, 30);
			this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet1.Name = "txtStreet1";
			this.txtStreet1.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpAccountDetails.SetRegExMask(this.txtStreet1, "AddressDetails");
			this.txtStreet1.SelectAllOnEnter = true;
			this.txtStreet1.ShowPlaceHolders = false;
			this.txtStreet1.Size = new System.Drawing.Size(399, 20);
			this.txtStreet1.TabIndex = 3;
			this.txtStreet1.UseMaskAsDisplayFormat = true;
			// 
			// txtCity
			// 
			this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ltpControlLayout.SetColumnSpan(this.txtCity, 9);
			this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCity.Location = new System.Drawing.Point(96, 57);
			this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCity.Name = "txtCity";
			this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCity.Properties.Mask.ShowPlaceHolders = false;
			this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpAccountDetails.SetRegExMask(this.txtCity, "AddressDetails");
			this.txtCity.SelectAllOnEnter = true;
			this.txtCity.ShowPlaceHolders = false;
			this.txtCity.Size = new System.Drawing.Size(399, 20);
			this.txtCity.TabIndex = 5;
			this.txtCity.UseMaskAsDisplayFormat = true;
			// 
			// txtPostCode
			// 
			this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ltpControlLayout.SetColumnSpan(this.txtPostCode, 3);
			this.txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
			this.txtPostCode.Location = new System.Drawing.Point(96, 84);
			this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
			this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpAccountDetails.SetRegExMask(this.txtPostCode, "AddressPostCode");
			this.txtPostCode.SelectAllOnEnter = true;
			this.txtPostCode.ShowPlaceHolders = false;
			this.txtPostCode.Size = new System.Drawing.Size(143, 20);
			this.txtPostCode.TabIndex = 7;
			this.txtPostCode.UseMaskAsDisplayFormat = true;
			// 
			// txtCountryCode
			// 
			this.txtCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCountryCode.EditMask = "[a-zA-Z]{2}";
			this.txtCountryCode.Location = new System.Drawing.Point(302, 84);
			this.txtCountryCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCountryCode.Name = "txtCountryCode";
			this.txtCountryCode.Properties.Mask.EditMask = "[a-zA-Z]{2}";
			this.txtCountryCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCountryCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtCountryCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpAccountDetails.SetRegExMask(this.txtCountryCode, "CountryCode");
			this.txtCountryCode.SelectAllOnEnter = true;
			this.txtCountryCode.ShowPlaceHolders = false;
			this.txtCountryCode.Size = new System.Drawing.Size(41, 20);
			this.txtCountryCode.TabIndex = 9;
			this.txtCountryCode.UseMaskAsDisplayFormat = true;
			// 
			// dtbAddAccountToCrm
			// 
			this.dtbAddAccountToCrm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dtbAddAccountToCrm.Description = "Add New Account to CRM. Enter details of new account and click OK.";
			this.dtbAddAccountToCrm.Dock = System.Windows.Forms.DockStyle.Top;
			this.dtbAddAccountToCrm.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtbAddAccountToCrm.Location = new System.Drawing.Point(0, 0);
			this.dtbAddAccountToCrm.Margin = new System.Windows.Forms.Padding(4);
			this.dtbAddAccountToCrm.Name = "dtbAddAccountToCrm";
			this.dtbAddAccountToCrm.Size = new System.Drawing.Size(518, 50);
			this.dtbAddAccountToCrm.TabIndex = 0;
			this.dtbAddAccountToCrm.TabStop = false;
			this.dtbAddAccountToCrm.Title = "Add to CRM";
			// 
			// AddAccountToCrmView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.ltpControlLayout);
			this.Controls.Add(this.dtbAddAccountToCrm);
			this.Name = "AddAccountToCrmView";
			this.Size = new System.Drawing.Size(518, 299);
			((System.ComponentModel.ISupportInitialize)(this.cbmAccountAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beCountryName.Properties)).EndInit();
			this.ltpControlLayout.ResumeLayout(false);
			this.ltpControlLayout.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbmAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShortCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountryCode.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Controls.WinForms.DialogTitleBar dtbAddAccountToCrm;
		private FensaFen.UI.WinForms.ControlBindingManager cbmAccountAddress;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnOk;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
		private DevExpress.XtraEditors.ButtonEdit beCountryName;
		private System.Windows.Forms.TableLayoutPanel ltpControlLayout;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private Controls.WinForms.CoreControls.TextboxCore txtDescription;
		private DevExpress.XtraEditors.LabelControl lblStreet;
		private DevExpress.XtraEditors.LabelControl lblCity;
		private DevExpress.XtraEditors.LabelControl lblPostCode;
		private Controls.WinForms.CoreControls.TextboxCore txtStreet1;
		private Controls.WinForms.CoreControls.TextboxCore txtCity;
		private Controls.WinForms.CoreControls.TextboxCore txtPostCode;
		private Controls.WinForms.CoreControls.TextboxCore txtCountryCode;
		private Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider rmpAccountDetails;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl lblShortCode;
		private DevExpress.XtraEditors.LabelControl lblAccountNumber;
		private Controls.WinForms.CoreControls.TextboxCore txtShortCode;
		private Controls.WinForms.CoreControls.TextboxCore txtAccountNumber;
		private DevExpress.XtraEditors.LabelControl lblAccountName;
		private Controls.WinForms.CoreControls.TextboxCore txtAccountName;
		private DevExpress.XtraEditors.LabelControl lblTin;
		private Controls.WinForms.CoreControls.TextboxCore txtTin;
		private FensaFen.UI.WinForms.ControlBindingManager cbmAccount;
		private DevExpress.XtraEditors.LabelControl lblCountry;
	}
}
