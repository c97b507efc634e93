namespace CYRETIX.Sequoia.Client.Core.WarehousePremisesEditor
{
	partial class WarehousePremisesEditorView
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
			if (disposing && components != null)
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
			FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.QuasalixSupervisingOffice), FensaFen.UI.Editability.Always);
			this.cbmWarehousePremises = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.txtWarehouseId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.bmrWarehousePremises = new DevExpress.XtraBars.BarManager(this.components);
			this.barOceanCarrier = new DevExpress.XtraBars.Bar();
			this.btnNew = new DevExpress.XtraBars.BarButtonItem();
			this.btnSave = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.sdcOceanCarriers = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCounty = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtTelephone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtFax = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lueSupervisingOffice = new DevExpress.XtraEditors.LookUpEdit();
			this.beCdsSupervisingOffice = new DevExpress.XtraEditors.ButtonEdit();
			this.dialogTitleBar1 = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblWarehouseIdentity = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblStreet1 = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.lblPostCode = new System.Windows.Forms.Label();
			this.lblCounty = new System.Windows.Forms.Label();
			this.elcCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
			this.lblCountry = new System.Windows.Forms.Label();
			this.lblTelephone = new System.Windows.Forms.Label();
			this.lblFax = new System.Windows.Forms.Label();
			this.lblSupervisingOffice = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.rmpProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			((System.ComponentModel.ISupportInitialize)(this.cbmWarehousePremises)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWarehouseId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmrWarehousePremises)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueSupervisingOffice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beCdsSupervisingOffice.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbmWarehousePremises
			// 
			this.cbmWarehousePremises.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises);
			listConverter1.ListSource = null;
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWarehouseId, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Code"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Name"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Street1"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Street2"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Street3"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "City"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCounty, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "State"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "PostCode"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Telephone"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "Fax"));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueSupervisingOffice, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "QuasalixSupervisingOffice", listConverter1));
			this.cbmWarehousePremises.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCdsSupervisingOffice, typeof(CYRETIX.Sequoia.BusinessObjectModel.WarehousePremises), "CdsSupervisingOfficeCode"));
			// 
			// txtWarehouseId
			// 
			this.txtWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.txtWarehouseId, 3);
			this.txtWarehouseId.EditMask = "[A-Z0-9]{1,35}";
			this.txtWarehouseId.Location = new System.Drawing.Point(117, 3);
			this.txtWarehouseId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtWarehouseId.MenuManager = this.bmrWarehousePremises;
			this.txtWarehouseId.Name = "txtWarehouseId";
			this.txtWarehouseId.Properties.Mask.EditMask = "[A-Z0-9]{1,35}";
			this.txtWarehouseId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtWarehouseId.Properties.Mask.ShowPlaceHolders = false;
			this.txtWarehouseId.SelectAllOnEnter = false;
			this.txtWarehouseId.ShowPlaceHolders = false;
			this.txtWarehouseId.Size = new System.Drawing.Size(429, 20);
			this.txtWarehouseId.TabIndex = 1;
			this.txtWarehouseId.TextBehavior.CueBannerText = null;
			this.txtWarehouseId.UseMaskAsDisplayFormat = false;
			// 
			// bmrWarehousePremises
			// 
			this.bmrWarehousePremises.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barOceanCarrier});
			this.bmrWarehousePremises.DockControls.Add(this.barDockControlTop);
			this.bmrWarehousePremises.DockControls.Add(this.barDockControlBottom);
			this.bmrWarehousePremises.DockControls.Add(this.barDockControlLeft);
			this.bmrWarehousePremises.DockControls.Add(this.barDockControlRight);
			this.bmrWarehousePremises.DockControls.Add(this.sdcOceanCarriers);
			this.bmrWarehousePremises.Form = this;
			this.bmrWarehousePremises.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnSave,
            this.btnDelete});
			this.bmrWarehousePremises.MaxItemId = 3;
			// 
			// barOceanCarrier
			// 
			this.barOceanCarrier.BarName = "Custom 2";
			this.barOceanCarrier.DockCol = 0;
			this.barOceanCarrier.DockRow = 0;
			this.barOceanCarrier.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barOceanCarrier.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
			this.barOceanCarrier.OptionsBar.AllowQuickCustomization = false;
			this.barOceanCarrier.OptionsBar.DisableCustomization = true;
			this.barOceanCarrier.OptionsBar.DrawDragBorder = false;
			this.barOceanCarrier.OptionsBar.UseWholeRow = true;
			this.barOceanCarrier.StandaloneBarDockControl = this.sdcOceanCarriers;
			this.barOceanCarrier.Text = "Custom 2";
			// 
			// btnNew
			// 
			this.btnNew.Caption = "New";
			this.btnNew.Glyph = CYRETIX.Sequoia.Client.Core.Properties.Resources.NewIcon;
			this.btnNew.Id = 0;
			this.btnNew.Name = "btnNew";
			this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnSave
			// 
			this.btnSave.Caption = "Save";
			this.btnSave.Glyph = CYRETIX.Sequoia.Client.Core.Properties.Resources.disk;
			this.btnSave.Id = 1;
			this.btnSave.Name = "btnSave";
			this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnDelete
			// 
			this.btnDelete.Caption = "Delete";
			this.btnDelete.Glyph = CYRETIX.Sequoia.Client.Core.Properties.Resources.delete;
			this.btnDelete.Id = 2;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// sdcOceanCarriers
			// 
			this.sdcOceanCarriers.CausesValidation = false;
			this.sdcOceanCarriers.Dock = System.Windows.Forms.DockStyle.Top;
			this.sdcOceanCarriers.Location = new System.Drawing.Point(0, 50);
			this.sdcOceanCarriers.Name = "sdcOceanCarriers";
			this.sdcOceanCarriers.Size = new System.Drawing.Size(565, 26);
			this.sdcOceanCarriers.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(565, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 374);
			this.barDockControlBottom.Size = new System.Drawing.Size(565, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 374);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(565, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 374);
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.txtName, 3);
			this.txtName.EditMask = "[A-Z0-9 ]{0,25}";
			this.txtName.Location = new System.Drawing.Point(117, 30);
			this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtName.MenuManager = this.bmrWarehousePremises;
			this.txtName.Name = "txtName";
			this.txtName.Properties.Mask.EditMask = "[A-Z0-9 ]{0,25}";
			this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtName.Properties.Mask.ShowPlaceHolders = false;
			this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtName, "AlphaNumericUpper25WithSpace");
			this.txtName.SelectAllOnEnter = false;
			this.txtName.ShowPlaceHolders = false;
			this.txtName.Size = new System.Drawing.Size(429, 20);
			this.txtName.TabIndex = 3;
			this.txtName.TextBehavior.CueBannerText = null;
			this.txtName.UseMaskAsDisplayFormat = true;
			// 
			// txtStreet1
			// 
			this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.txtStreet1, 3);
			this.txtStreet1.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet1.Location = new System.Drawing.Point(117, 57);
			this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet1.MenuManager = this.bmrWarehousePremises;
			this.txtStreet1.Name = "txtStreet1";
			this.txtStreet1.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtStreet1, "AddressDetails");
			this.txtStreet1.SelectAllOnEnter = false;
			this.txtStreet1.ShowPlaceHolders = false;
			this.txtStreet1.Size = new System.Drawing.Size(429, 20);
			this.txtStreet1.TabIndex = 5;
			this.txtStreet1.TextBehavior.CueBannerText = null;
			this.txtStreet1.UseMaskAsDisplayFormat = true;
			// 
			// txtStreet2
			// 
			this.txtStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.txtStreet2, 3);
			this.txtStreet2.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet2.Location = new System.Drawing.Point(117, 84);
			this.txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet2.MenuManager = this.bmrWarehousePremises;
			this.txtStreet2.Name = "txtStreet2";
			this.txtStreet2.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtStreet2, "AddressDetails");
			this.txtStreet2.SelectAllOnEnter = false;
			this.txtStreet2.ShowPlaceHolders = false;
			this.txtStreet2.Size = new System.Drawing.Size(429, 20);
			this.txtStreet2.TabIndex = 6;
			this.txtStreet2.TextBehavior.CueBannerText = null;
			this.txtStreet2.UseMaskAsDisplayFormat = true;
			// 
			// txtStreet3
			// 
			this.txtStreet3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.txtStreet3, 3);
			this.txtStreet3.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet3.Location = new System.Drawing.Point(117, 111);
			this.txtStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet3.MenuManager = this.bmrWarehousePremises;
			this.txtStreet3.Name = "txtStreet3";
			this.txtStreet3.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet3.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtStreet3, "AddressDetails");
			this.txtStreet3.SelectAllOnEnter = false;
			this.txtStreet3.ShowPlaceHolders = false;
			this.txtStreet3.Size = new System.Drawing.Size(429, 20);
			this.txtStreet3.TabIndex = 7;
			this.txtStreet3.TextBehavior.CueBannerText = null;
			this.txtStreet3.UseMaskAsDisplayFormat = true;
			// 
			// txtCity
			// 
			this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCity.Location = new System.Drawing.Point(117, 138);
			this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCity.MenuManager = this.bmrWarehousePremises;
			this.txtCity.Name = "txtCity";
			this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCity.Properties.Mask.ShowPlaceHolders = false;
			this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtCity, "AddressDetails");
			this.txtCity.SelectAllOnEnter = false;
			this.txtCity.ShowPlaceHolders = false;
			this.txtCity.Size = new System.Drawing.Size(140, 20);
			this.txtCity.TabIndex = 9;
			this.txtCity.TextBehavior.CueBannerText = null;
			this.txtCity.UseMaskAsDisplayFormat = true;
			// 
			// txtCounty
			// 
			this.txtCounty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCounty.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCounty.Location = new System.Drawing.Point(333, 138);
			this.txtCounty.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCounty.MenuManager = this.bmrWarehousePremises;
			this.txtCounty.Name = "txtCounty";
			this.txtCounty.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCounty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCounty.Properties.Mask.ShowPlaceHolders = false;
			this.txtCounty.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtCounty, "AddressDetails");
			this.txtCounty.SelectAllOnEnter = false;
			this.txtCounty.ShowPlaceHolders = false;
			this.txtCounty.Size = new System.Drawing.Size(213, 20);
			this.txtCounty.TabIndex = 11;
			this.txtCounty.TextBehavior.CueBannerText = null;
			this.txtCounty.UseMaskAsDisplayFormat = true;
			// 
			// txtPostCode
			// 
			this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
			this.txtPostCode.Location = new System.Drawing.Point(117, 165);
			this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtPostCode.MenuManager = this.bmrWarehousePremises;
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
			this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtPostCode, "AddressPostCode");
			this.txtPostCode.SelectAllOnEnter = false;
			this.txtPostCode.ShowPlaceHolders = false;
			this.txtPostCode.Size = new System.Drawing.Size(140, 20);
			this.txtPostCode.TabIndex = 13;
			this.txtPostCode.TextBehavior.CueBannerText = null;
			this.txtPostCode.UseMaskAsDisplayFormat = true;
			// 
			// txtTelephone
			// 
			this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTelephone.EditMask = "[()\\+\\-0-9 ]{0,50}";
			this.txtTelephone.Location = new System.Drawing.Point(117, 192);
			this.txtTelephone.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtTelephone.MenuManager = this.bmrWarehousePremises;
			this.txtTelephone.Name = "txtTelephone";
			this.txtTelephone.Properties.Mask.EditMask = "[()\\+\\-0-9 ]{0,50}";
			this.txtTelephone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtTelephone.Properties.Mask.ShowPlaceHolders = false;
			this.txtTelephone.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtTelephone, "Telephone");
			this.txtTelephone.SelectAllOnEnter = false;
			this.txtTelephone.ShowPlaceHolders = false;
			this.txtTelephone.Size = new System.Drawing.Size(140, 20);
			this.txtTelephone.TabIndex = 17;
			this.txtTelephone.TextBehavior.CueBannerText = null;
			this.txtTelephone.UseMaskAsDisplayFormat = true;
			// 
			// txtFax
			// 
			this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFax.EditMask = "[()\\+\\-0-9 ]{0,50}";
			this.txtFax.Location = new System.Drawing.Point(333, 192);
			this.txtFax.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFax.MenuManager = this.bmrWarehousePremises;
			this.txtFax.Name = "txtFax";
			this.txtFax.Properties.Mask.EditMask = "[()\\+\\-0-9 ]{0,50}";
			this.txtFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFax.Properties.Mask.ShowPlaceHolders = false;
			this.txtFax.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpProvider.SetRegExMask(this.txtFax, "Telephone");
			this.txtFax.SelectAllOnEnter = false;
			this.txtFax.ShowPlaceHolders = false;
			this.txtFax.Size = new System.Drawing.Size(213, 20);
			this.txtFax.TabIndex = 19;
			this.txtFax.TextBehavior.CueBannerText = null;
			this.txtFax.UseMaskAsDisplayFormat = true;
			// 
			// lueSupervisingOffice
			// 
			this.lueSupervisingOffice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.lueSupervisingOffice, 3);
			this.lueSupervisingOffice.Location = new System.Drawing.Point(117, 246);
			this.lueSupervisingOffice.MenuManager = this.bmrWarehousePremises;
			this.lueSupervisingOffice.Name = "lueSupervisingOffice";
			this.lueSupervisingOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueSupervisingOffice.Properties.DropDownRows = 4;
			this.lueSupervisingOffice.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
			this.lueSupervisingOffice.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
			this.lueSupervisingOffice.Properties.ShowFooter = false;
			this.lueSupervisingOffice.Size = new System.Drawing.Size(429, 20);
			this.lueSupervisingOffice.TabIndex = 23;
			// 
			// beCdsSupervisingOffice
			// 
			this.beCdsSupervisingOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.beCdsSupervisingOffice.Location = new System.Drawing.Point(117, 219);
			this.beCdsSupervisingOffice.MenuManager = this.bmrWarehousePremises;
			this.beCdsSupervisingOffice.Name = "beCdsSupervisingOffice";
			this.beCdsSupervisingOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beCdsSupervisingOffice.Properties.Mask.EditMask = "[A-Z0-9]{8}";
			this.beCdsSupervisingOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beCdsSupervisingOffice.Properties.Mask.ShowPlaceHolders = false;
			this.rmpProvider.SetRegExMask(this.beCdsSupervisingOffice, "Alphanumeric8");
			this.beCdsSupervisingOffice.Size = new System.Drawing.Size(140, 20);
			this.beCdsSupervisingOffice.TabIndex = 21;
			this.beCdsSupervisingOffice.Validating += new System.ComponentModel.CancelEventHandler(this.CdsSupervisingOfficeValidating);
			// 
			// dialogTitleBar1
			// 
			this.dialogTitleBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dialogTitleBar1.Description = "Add, edit and delete Warehouse Premises records.";
			this.dialogTitleBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dialogTitleBar1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dialogTitleBar1.Location = new System.Drawing.Point(0, 0);
			this.dialogTitleBar1.Margin = new System.Windows.Forms.Padding(4);
			this.dialogTitleBar1.Name = "dialogTitleBar1";
			this.dialogTitleBar1.Size = new System.Drawing.Size(565, 50);
			this.dialogTitleBar1.TabIndex = 0;
			this.dialogTitleBar1.Title = "Warehouse Premises";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutPanel1.Controls.Add(this.txtPostCode, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.txtCity, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.txtStreet3, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.txtStreet2, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtStreet1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblWarehouseIdentity, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblStreet1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCity, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblPostCode, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.txtWarehouseId, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblCounty, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.txtCounty, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.elcCountry, 3, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblCountry, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblTelephone, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.txtTelephone, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblFax, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.txtFax, 3, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblSupervisingOffice, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.lueSupervisingOffice, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.beCdsSupervisingOffice, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 8);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 82);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 11;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(549, 286);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblWarehouseIdentity
			// 
			this.lblWarehouseIdentity.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWarehouseIdentity.AutoSize = true;
			this.lblWarehouseIdentity.Location = new System.Drawing.Point(32, 7);
			this.lblWarehouseIdentity.Name = "lblWarehouseIdentity";
			this.lblWarehouseIdentity.Size = new System.Drawing.Size(79, 13);
			this.lblWarehouseIdentity.TabIndex = 0;
			this.lblWarehouseIdentity.Text = "Warehouse ID:";
			// 
			// lblName
			// 
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(73, 34);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(38, 13);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "Name:";
			// 
			// lblStreet1
			// 
			this.lblStreet1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStreet1.AutoSize = true;
			this.lblStreet1.Location = new System.Drawing.Point(63, 61);
			this.lblStreet1.Name = "lblStreet1";
			this.lblStreet1.Size = new System.Drawing.Size(48, 13);
			this.lblStreet1.TabIndex = 4;
			this.lblStreet1.Text = "Address:";
			// 
			// lblCity
			// 
			this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCity.AutoSize = true;
			this.lblCity.Location = new System.Drawing.Point(74, 142);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(37, 13);
			this.lblCity.TabIndex = 8;
			this.lblCity.Text = "Town:";
			// 
			// lblPostCode
			// 
			this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPostCode.AutoSize = true;
			this.lblPostCode.Location = new System.Drawing.Point(52, 169);
			this.lblPostCode.Name = "lblPostCode";
			this.lblPostCode.Size = new System.Drawing.Size(59, 13);
			this.lblPostCode.TabIndex = 12;
			this.lblPostCode.Text = "Post Code:";
			// 
			// lblCounty
			// 
			this.lblCounty.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCounty.AutoSize = true;
			this.lblCounty.Location = new System.Drawing.Point(284, 142);
			this.lblCounty.Name = "lblCounty";
			this.lblCounty.Size = new System.Drawing.Size(43, 13);
			this.lblCounty.TabIndex = 10;
			this.lblCounty.Text = "County:";
			// 
			// elcCountry
			// 
			this.elcCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.elcCountry.BackColor = System.Drawing.Color.Transparent;
			this.elcCountry.CustomErrorText = null;
			this.elcCountry.DataSource = null;
			this.elcCountry.Location = new System.Drawing.Point(333, 165);
			this.elcCountry.LookupDescriptor = "ISO Country Code";
			this.elcCountry.LookupQuery = null;
			this.elcCountry.MaxLength = 2;
			this.elcCountry.Name = "elcCountry";
			this.elcCountry.ReadOnly = false;
			this.elcCountry.Size = new System.Drawing.Size(213, 20);
			this.elcCountry.TabIndex = 15;
			// 
			// lblCountry
			// 
			this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCountry.AutoSize = true;
			this.lblCountry.Location = new System.Drawing.Point(281, 169);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(46, 13);
			this.lblCountry.TabIndex = 14;
			this.lblCountry.Text = "Country:";
			// 
			// lblTelephone
			// 
			this.lblTelephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTelephone.AutoSize = true;
			this.lblTelephone.Location = new System.Drawing.Point(50, 196);
			this.lblTelephone.Name = "lblTelephone";
			this.lblTelephone.Size = new System.Drawing.Size(61, 13);
			this.lblTelephone.TabIndex = 16;
			this.lblTelephone.Text = "Telephone:";
			// 
			// lblFax
			// 
			this.lblFax.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFax.AutoSize = true;
			this.lblFax.Location = new System.Drawing.Point(300, 196);
			this.lblFax.Name = "lblFax";
			this.lblFax.Size = new System.Drawing.Size(27, 13);
			this.lblFax.TabIndex = 18;
			this.lblFax.Text = "Fax:";
			// 
			// lblSupervisingOffice
			// 
			this.lblSupervisingOffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSupervisingOffice.AutoSize = true;
			this.lblSupervisingOffice.Location = new System.Drawing.Point(14, 247);
			this.lblSupervisingOffice.Name = "lblSupervisingOffice";
			this.lblSupervisingOffice.Size = new System.Drawing.Size(97, 26);
			this.lblSupervisingOffice.TabIndex = 22;
			this.lblSupervisingOffice.Text = "Associated QUASALIX Supervising Office:";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 223);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 13);
			this.label3.TabIndex = 20;
			this.label3.Text = "Supervising Office:";
			// 
			// WarehousePremisesEditorView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.sdcOceanCarriers);
			this.Controls.Add(this.dialogTitleBar1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "WarehousePremisesEditorView";
			this.Size = new System.Drawing.Size(565, 374);
			((System.ComponentModel.ISupportInitialize)(this.cbmWarehousePremises)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWarehouseId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmrWarehousePremises)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueSupervisingOffice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beCdsSupervisingOffice.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private FensaFen.UI.WinForms.ControlBindingManager cbmWarehousePremises;
		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dialogTitleBar1;
		private DevExpress.XtraBars.StandaloneBarDockControl sdcOceanCarriers;
		private DevExpress.XtraBars.BarManager bmrWarehousePremises;
		private DevExpress.XtraBars.Bar barOceanCarrier;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btnNew;
		private DevExpress.XtraBars.BarButtonItem btnSave;
		private DevExpress.XtraBars.BarButtonItem btnDelete;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtWarehouseId;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFax;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTelephone;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet3;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet2;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
		private System.Windows.Forms.Label lblWarehouseIdentity;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblStreet1;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.Label lblPostCode;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.Label lblTelephone;
		private System.Windows.Forms.Label lblFax;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
		private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCountry;
		private System.Windows.Forms.Label lblSupervisingOffice;
		private System.Windows.Forms.Label lblCounty;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCounty;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider rmpProvider;
		private DevExpress.XtraEditors.LookUpEdit lueSupervisingOffice;
		private DevExpress.XtraEditors.ButtonEdit beCdsSupervisingOffice;
		private System.Windows.Forms.Label label3;
	}
}
