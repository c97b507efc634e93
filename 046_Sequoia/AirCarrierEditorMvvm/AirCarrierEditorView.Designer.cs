namespace CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm
{
	partial class AirCarrierEditorView
	{
		/// <summary>
		///   Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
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
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			this.cntDialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.tbnNew = new DevExpress.XtraBars.BarButtonItem();
			this.tbnSave = new DevExpress.XtraBars.BarButtonItem();
			this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.cbmAirCarrier = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.txtAirWaybillPrefix = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtFax = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtIcaoCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtEmail = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtWebsite = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.chkSendFhl = new DevExpress.XtraEditors.CheckEdit();
			this.txtState = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtTelephone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtFhlPima = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtCountry = new CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls.SequoiaEntityTextbox();
			this.bteCountryName = new DevExpress.XtraEditors.ButtonEdit();
			this.txtAccountNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtFwbPima = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtFwbVersion = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.chkSendFwb = new DevExpress.XtraEditors.CheckEdit();
			this.lblAirWaybillPrefix = new DevExpress.XtraEditors.LabelControl();
			this.lblCity = new DevExpress.XtraEditors.LabelControl();
			this.lblCode = new DevExpress.XtraEditors.LabelControl();
			this.lblCountry = new DevExpress.XtraEditors.LabelControl();
			this.lblFax = new DevExpress.XtraEditors.LabelControl();
			this.lblIcaoCode = new DevExpress.XtraEditors.LabelControl();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
			this.lblSendFhl = new DevExpress.XtraEditors.LabelControl();
			this.lblState = new DevExpress.XtraEditors.LabelControl();
			this.lblStreet = new DevExpress.XtraEditors.LabelControl();
			this.lblTelephone = new DevExpress.XtraEditors.LabelControl();
			this.tlpAirCarrierDetail = new System.Windows.Forms.TableLayoutPanel();
			this.lblEmail = new DevExpress.XtraEditors.LabelControl();
			this.lblWebsite = new DevExpress.XtraEditors.LabelControl();
			this.lblFhlPima = new DevExpress.XtraEditors.LabelControl();
			this.lblAccountNumber = new DevExpress.XtraEditors.LabelControl();
			this.lblSendFwb = new DevExpress.XtraEditors.LabelControl();
			this.lblFwbPima = new DevExpress.XtraEditors.LabelControl();
			this.lblFwbVersion = new DevExpress.XtraEditors.LabelControl();
			this.tlpAirCarrierKey = new System.Windows.Forms.TableLayoutPanel();
			this.regexMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmAirCarrier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAirWaybillPrefix.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIcaoCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWebsite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSendFhl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFhlPima.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bteCountryName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFwbPima.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFwbVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSendFwb.Properties)).BeginInit();
			this.tlpAirCarrierDetail.SuspendLayout();
			this.tlpAirCarrierKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// cntDialogTitleBar
			// 
			this.cntDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.cntDialogTitleBar.Description = "Add, edit and delete Air Carrier records.";
			this.cntDialogTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.cntDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cntDialogTitleBar.Location = new System.Drawing.Point(0, 0);
			this.cntDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
			this.cntDialogTitleBar.Name = "cntDialogTitleBar";
			this.cntDialogTitleBar.Size = new System.Drawing.Size(547, 50);
			this.cntDialogTitleBar.TabIndex = 0;
			this.cntDialogTitleBar.Title = "Air Carrier";
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar1});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.tbnNew,
			this.tbnSave,
			this.tbnDelete});
			this.barManager.MaxItemId = 3;
			// 
			// bar1
			// 
			this.bar1.BarName = "Toolbar";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar1.FloatLocation = new System.Drawing.Point(220, 198);
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.tbnNew, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.tbnSave),
			new DevExpress.XtraBars.LinkPersistInfo(this.tbnDelete)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.RotateWhenVertical = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
			this.bar1.Text = "Toolbar";
			// 
			// tbnNew
			// 
			this.tbnNew.Caption = "New";
			this.tbnNew.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.NewIcon;
			this.tbnNew.Id = 0;
			this.tbnNew.Name = "tbnNew";
			this.tbnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// tbnSave
			// 
			this.tbnSave.Caption = "Save";
			this.tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.disk;
			this.tbnSave.Id = 1;
			this.tbnSave.Name = "tbnSave";
			this.tbnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// tbnDelete
			// 
			this.tbnDelete.Caption = "Delete";
			this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Core.Properties.Resources.bullet_cross;
			this.tbnDelete.Id = 2;
			this.tbnDelete.Name = "tbnDelete";
			this.tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 51);
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			this.standaloneBarDockControl1.Size = new System.Drawing.Size(547, 26);
			this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(547, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 460);
			this.barDockControlBottom.Size = new System.Drawing.Size(547, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 460);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(547, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 460);
			// 
			// cbmAirCarrier
			// 
			this.cbmAirCarrier.BoundType = typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject);
			defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAirWaybillPrefix, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "AirWaybillPrefix"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "City"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCode, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Code"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Fax"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIcaoCode, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "IcaoCode"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Name"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "PostCode"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEmail, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Email"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWebsite, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Website"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSendFhl, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "SendFhl"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtState, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "State"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Street1"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Telephone"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Street3"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Street2"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFhlPima, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "FhlPimaAddress"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCountry, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "Country"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.bteCountryName, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "CountryName", defaultConverter1));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAccountNumber, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "AccountNumber"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFwbPima, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "FwbPimaAddress"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFwbVersion, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "FwbVersion"));
			this.cbmAirCarrier.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkSendFwb, typeof(CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm.AirCarrierEditorViewObject), "SendFwb"));
			// 
			// txtAirWaybillPrefix
			// 
			this.txtAirWaybillPrefix.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtAirWaybillPrefix.EditMask = "[A-Za-z0-9]{1,3}";
			this.txtAirWaybillPrefix.Location = new System.Drawing.Point(255, 6);
			this.txtAirWaybillPrefix.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAirWaybillPrefix.Name = "txtAirWaybillPrefix";
			this.txtAirWaybillPrefix.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAirWaybillPrefix.Properties.Mask.EditMask = "[A-Za-z0-9]{1,3}";
			this.txtAirWaybillPrefix.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAirWaybillPrefix.Properties.Mask.ShowPlaceHolders = false;
			this.txtAirWaybillPrefix.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtAirWaybillPrefix, "Alphanumeric1to3");
			this.txtAirWaybillPrefix.SelectAllOnEnter = false;
			this.txtAirWaybillPrefix.ShowPlaceHolders = false;
			this.txtAirWaybillPrefix.Size = new System.Drawing.Size(49, 20);
			this.txtAirWaybillPrefix.TabIndex = 3;
			this.txtAirWaybillPrefix.TextBehavior.CueBannerText = null;
			this.txtAirWaybillPrefix.UseMaskAsDisplayFormat = true;
			// 
			// txtCity
			// 
			this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtCity, 3);
			this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCity.Location = new System.Drawing.Point(73, 111);
			this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCity.Name = "txtCity";
			this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCity.Properties.Mask.ShowPlaceHolders = false;
			this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtCity, "AddressDetails");
			this.txtCity.SelectAllOnEnter = false;
			this.txtCity.ShowPlaceHolders = false;
			this.txtCity.Size = new System.Drawing.Size(217, 20);
			this.txtCity.TabIndex = 7;
			this.txtCity.TextBehavior.CueBannerText = null;
			this.txtCity.UseMaskAsDisplayFormat = true;
			// 
			// txtCode
			// 
			this.txtCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtCode.EditMask = "[A-Za-z0-9]{1,3}";
			this.txtCode.Location = new System.Drawing.Point(73, 6);
			this.txtCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCode.Name = "txtCode";
			this.txtCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Properties.Mask.EditMask = "[A-Za-z0-9]{1,3}";
			this.txtCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtCode, "Alphanumeric1to3");
			this.txtCode.SelectAllOnEnter = false;
			this.txtCode.ShowPlaceHolders = false;
			this.txtCode.Size = new System.Drawing.Size(49, 20);
			this.txtCode.TabIndex = 1;
			this.txtCode.TextBehavior.CueBannerText = null;
			this.txtCode.UseMaskAsDisplayFormat = true;
			// 
			// txtFax
			// 
			this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtFax, 3);
			this.txtFax.EditMask = "";
			this.txtFax.Location = new System.Drawing.Point(366, 220);
			this.txtFax.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtFax.Name = "txtFax";
			this.txtFax.Properties.MaxLength = 50;
			this.txtFax.SelectAllOnEnter = false;
			this.txtFax.ShowPlaceHolders = true;
			this.txtFax.Size = new System.Drawing.Size(152, 20);
			this.txtFax.TabIndex = 22;
			this.txtFax.TextBehavior.CueBannerText = null;
			this.txtFax.UseMaskAsDisplayFormat = false;
			// 
			// txtIcaoCode
			// 
			this.txtIcaoCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtIcaoCode.EditMask = "[A-Z]{3}";
			this.txtIcaoCode.Location = new System.Drawing.Point(437, 6);
			this.txtIcaoCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIcaoCode.Name = "txtIcaoCode";
			this.txtIcaoCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtIcaoCode.Properties.Mask.EditMask = "[A-Z]{3}";
			this.txtIcaoCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIcaoCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtIcaoCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtIcaoCode, "AlphaUpper3");
			this.txtIcaoCode.SelectAllOnEnter = false;
			this.txtIcaoCode.ShowPlaceHolders = false;
			this.txtIcaoCode.Size = new System.Drawing.Size(49, 20);
			this.txtIcaoCode.TabIndex = 5;
			this.txtIcaoCode.TextBehavior.CueBannerText = null;
			this.txtIcaoCode.UseMaskAsDisplayFormat = true;
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtName, 7);
			this.txtName.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtName.Location = new System.Drawing.Point(73, 3);
			this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtName.Name = "txtName";
			this.txtName.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtName.Properties.Mask.ShowPlaceHolders = false;
			this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtName, "AddressDetails");
			this.txtName.SelectAllOnEnter = false;
			this.txtName.ShowPlaceHolders = false;
			this.txtName.Size = new System.Drawing.Size(445, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextBehavior.CueBannerText = null;
			this.txtName.UseMaskAsDisplayFormat = true;
			// 
			// txtPostCode
			// 
			this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtPostCode, 3);
			this.txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
			this.txtPostCode.Location = new System.Drawing.Point(73, 138);
			this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
			this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtPostCode, "AddressPostCode");
			this.txtPostCode.SelectAllOnEnter = false;
			this.txtPostCode.ShowPlaceHolders = false;
			this.txtPostCode.Size = new System.Drawing.Size(217, 20);
			this.txtPostCode.TabIndex = 11;
			this.txtPostCode.TextBehavior.CueBannerText = null;
			this.txtPostCode.UseMaskAsDisplayFormat = true;
			// 
			// txtEmail
			// 
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtEmail, 7);
			this.txtEmail.EditMask = "[a-zA-Z0-9!#%&'*+/=?_`{|}~-]+(\\.[a-zA-Z0-9!#%&'*+/=?_`{|}~-]+)*@[a-zA-Z0-9-]+(\\.[a-zA-Z0-9-]+)*\\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))";
			this.txtEmail.Location = new System.Drawing.Point(73, 165);
			this.txtEmail.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Properties.Mask.EditMask = "[a-zA-Z0-9!#%&'*+/=?_`{|}~-]+(\\.[a-zA-Z0-9!#%&'*+/=?_`{|}~-]+)*@[a-zA-Z0-9-]+(\\.[a-zA-Z0-9-]+)*\\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))";
			this.txtEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtEmail.Properties.Mask.ShowPlaceHolders = false;
			this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtEmail, "EMailAddress");
			this.txtEmail.SelectAllOnEnter = false;
			this.txtEmail.ShowPlaceHolders = false;
			this.txtEmail.Size = new System.Drawing.Size(445, 20);
			this.txtEmail.TabIndex = 16;
			this.txtEmail.TextBehavior.CueBannerText = null;
			this.txtEmail.UseMaskAsDisplayFormat = true;
			// 
			// txtWebsite
			// 
			this.txtWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtWebsite, 7);
			this.txtWebsite.EditMask = "";
			this.txtWebsite.Location = new System.Drawing.Point(73, 193);
			this.txtWebsite.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtWebsite.Name = "txtWebsite";
			this.txtWebsite.Properties.MaxLength = 100;
			this.txtWebsite.SelectAllOnEnter = false;
			this.txtWebsite.ShowPlaceHolders = true;
			this.txtWebsite.Size = new System.Drawing.Size(445, 20);
			this.txtWebsite.TabIndex = 18;
			this.txtWebsite.TextBehavior.CueBannerText = null;
			this.txtWebsite.UseMaskAsDisplayFormat = false;
			// 
			// chkSendFhl
			// 
			this.chkSendFhl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkSendFhl.EditValue = null;
			this.chkSendFhl.Location = new System.Drawing.Point(73, 275);
			this.chkSendFhl.Name = "chkSendFhl";
			this.chkSendFhl.Properties.Caption = "";
			this.chkSendFhl.Size = new System.Drawing.Size(34, 19);
			this.chkSendFhl.TabIndex = 26;
			// 
			// txtState
			// 
			this.txtState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtState, 3);
			this.txtState.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtState.Location = new System.Drawing.Point(366, 111);
			this.txtState.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtState.Name = "txtState";
			this.txtState.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtState.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtState.Properties.Mask.ShowPlaceHolders = false;
			this.txtState.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtState, "AddressDetails");
			this.txtState.SelectAllOnEnter = false;
			this.txtState.ShowPlaceHolders = false;
			this.txtState.Size = new System.Drawing.Size(152, 20);
			this.txtState.TabIndex = 9;
			this.txtState.TextBehavior.CueBannerText = null;
			this.txtState.UseMaskAsDisplayFormat = true;
			// 
			// txtStreet1
			// 
			this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtStreet1, 7);
			this.txtStreet1.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet1.Location = new System.Drawing.Point(73, 30);
			this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet1.Name = "txtStreet1";
			this.txtStreet1.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtStreet1, "AddressDetails");
			this.txtStreet1.SelectAllOnEnter = false;
			this.txtStreet1.ShowPlaceHolders = false;
			this.txtStreet1.Size = new System.Drawing.Size(445, 20);
			this.txtStreet1.TabIndex = 3;
			this.txtStreet1.TextBehavior.CueBannerText = null;
			this.txtStreet1.UseMaskAsDisplayFormat = true;
			// 
			// txtTelephone
			// 
			this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtTelephone, 3);
			this.txtTelephone.EditMask = "";
			this.txtTelephone.Location = new System.Drawing.Point(73, 220);
			this.txtTelephone.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtTelephone.Name = "txtTelephone";
			this.txtTelephone.Properties.MaxLength = 50;
			this.txtTelephone.SelectAllOnEnter = false;
			this.txtTelephone.ShowPlaceHolders = true;
			this.txtTelephone.Size = new System.Drawing.Size(217, 20);
			this.txtTelephone.TabIndex = 20;
			this.txtTelephone.TextBehavior.CueBannerText = null;
			this.txtTelephone.UseMaskAsDisplayFormat = false;
			// 
			// txtStreet3
			// 
			this.txtStreet3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtStreet3, 7);
			this.txtStreet3.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet3.Location = new System.Drawing.Point(73, 84);
			this.txtStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet3.Name = "txtStreet3";
			this.txtStreet3.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet3.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtStreet3, "AddressDetails");
			this.txtStreet3.SelectAllOnEnter = false;
			this.txtStreet3.ShowPlaceHolders = false;
			this.txtStreet3.Size = new System.Drawing.Size(445, 20);
			this.txtStreet3.TabIndex = 5;
			this.txtStreet3.TextBehavior.CueBannerText = null;
			this.txtStreet3.UseMaskAsDisplayFormat = true;
			// 
			// txtStreet2
			// 
			this.txtStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtStreet2, 7);
			this.txtStreet2.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet2.Location = new System.Drawing.Point(73, 57);
			this.txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet2.Name = "txtStreet2";
			this.txtStreet2.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
			this.txtStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
			this.txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtStreet2, "AddressDetails");
			this.txtStreet2.SelectAllOnEnter = false;
			this.txtStreet2.ShowPlaceHolders = false;
			this.txtStreet2.Size = new System.Drawing.Size(445, 20);
			this.txtStreet2.TabIndex = 4;
			this.txtStreet2.TextBehavior.CueBannerText = null;
			this.txtStreet2.UseMaskAsDisplayFormat = true;
			// 
			// txtFhlPima
			// 
			this.txtFhlPima.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtFhlPima, 3);
			this.txtFhlPima.EditMask = "[A-Z0-9]{1,15}";
			this.txtFhlPima.Location = new System.Drawing.Point(366, 274);
			this.txtFhlPima.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFhlPima.Name = "txtFhlPima";
			this.txtFhlPima.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtFhlPima.Properties.Mask.EditMask = "[A-Z0-9]{1,15}";
			this.txtFhlPima.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFhlPima.Properties.Mask.ShowPlaceHolders = false;
			this.txtFhlPima.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtFhlPima, "UpperAlphaNumeric1To15");
			this.txtFhlPima.SelectAllOnEnter = false;
			this.txtFhlPima.ShowPlaceHolders = false;
			this.txtFhlPima.Size = new System.Drawing.Size(152, 20);
			this.txtFhlPima.TabIndex = 28;
			this.txtFhlPima.TextBehavior.CueBannerText = null;
			this.txtFhlPima.UseMaskAsDisplayFormat = true;
			// 
			// txtCountry
			// 
			this.txtCountry.BoundEntity = null;
			this.txtCountry.EditMask = "[a-zA-Z]{2}";
			this.txtCountry.EditValue = "";
			this.txtCountry.Location = new System.Drawing.Point(366, 138);
			this.txtCountry.LookupDescriptor = "ISO Country Code";
			this.txtCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCountry.MenuManager = this.barManager;
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCountry.Properties.Mask.EditMask = "[a-zA-Z]{2}";
			this.txtCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCountry.Properties.Mask.ShowPlaceHolders = false;
			this.txtCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtCountry, "CountryCode");
			this.txtCountry.ShowPlaceHolders = false;
			this.txtCountry.Size = new System.Drawing.Size(44, 20);
			this.txtCountry.TabIndex = 13;
			this.txtCountry.UseMaskAsDisplayFormat = true;
			// 
			// bteCountryName
			// 
			this.bteCountryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.bteCountryName.Location = new System.Drawing.Point(419, 138);
			this.bteCountryName.MenuManager = this.barManager;
			this.bteCountryName.Name = "bteCountryName";
			this.bteCountryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bteCountryName.Size = new System.Drawing.Size(99, 20);
			this.bteCountryName.TabIndex = 14;
			this.bteCountryName.TabStop = false;
			// 
			// txtAccountNumber
			// 
			this.txtAccountNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtAccountNumber, 3);
			this.txtAccountNumber.EditMask = "[A-Z0-9]{1,14}";
			this.txtAccountNumber.Location = new System.Drawing.Point(73, 247);
			this.txtAccountNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAccountNumber.Name = "txtAccountNumber";
			this.txtAccountNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAccountNumber.Properties.Mask.EditMask = "[A-Z0-9]{1,14}";
			this.txtAccountNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAccountNumber.Properties.Mask.ShowPlaceHolders = false;
			this.txtAccountNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtAccountNumber, "AirCarrierAccountNumber");
			this.txtAccountNumber.SelectAllOnEnter = false;
			this.txtAccountNumber.ShowPlaceHolders = false;
			this.txtAccountNumber.Size = new System.Drawing.Size(217, 20);
			this.txtAccountNumber.TabIndex = 24;
			this.txtAccountNumber.TextBehavior.CueBannerText = null;
			this.txtAccountNumber.UseMaskAsDisplayFormat = true;
			// 
			// txtFwbPima
			// 
			this.txtFwbPima.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.SetColumnSpan(this.txtFwbPima, 3);
			this.txtFwbPima.EditMask = "[A-Z0-9]{1,15}";
			this.txtFwbPima.Location = new System.Drawing.Point(366, 301);
			this.txtFwbPima.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFwbPima.Name = "txtFwbPima";
			this.txtFwbPima.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtFwbPima.Properties.Mask.EditMask = "[A-Z0-9]{1,15}";
			this.txtFwbPima.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFwbPima.Properties.Mask.ShowPlaceHolders = false;
			this.txtFwbPima.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtFwbPima, "UpperAlphaNumeric1To15");
			this.txtFwbPima.SelectAllOnEnter = false;
			this.txtFwbPima.ShowPlaceHolders = false;
			this.txtFwbPima.Size = new System.Drawing.Size(152, 20);
			this.txtFwbPima.TabIndex = 34;
			this.txtFwbPima.TextBehavior.CueBannerText = null;
			this.txtFwbPima.UseMaskAsDisplayFormat = true;
			// 
			// txtFwbVersion
			// 
			this.txtFwbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFwbVersion.EditMask = "[0-9]{2}";
			this.txtFwbVersion.Location = new System.Drawing.Point(193, 301);
			this.txtFwbVersion.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFwbVersion.Name = "txtFwbVersion";
			this.txtFwbVersion.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtFwbVersion.Properties.Mask.EditMask = "[0-9]{2}";
			this.txtFwbVersion.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFwbVersion.Properties.Mask.ShowPlaceHolders = false;
			this.txtFwbVersion.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regexMasks.SetRegExMask(this.txtFwbVersion, "Numeric2");
			this.txtFwbVersion.SelectAllOnEnter = false;
			this.txtFwbVersion.ShowPlaceHolders = false;
			this.txtFwbVersion.Size = new System.Drawing.Size(97, 20);
			this.txtFwbVersion.TabIndex = 32;
			this.txtFwbVersion.TextBehavior.CueBannerText = null;
			this.txtFwbVersion.UseMaskAsDisplayFormat = true;
			// 
			// chkSendFwb
			// 
			this.chkSendFwb.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkSendFwb.EditValue = null;
			this.chkSendFwb.Location = new System.Drawing.Point(73, 302);
			this.chkSendFwb.Name = "chkSendFwb";
			this.chkSendFwb.Properties.Caption = "";
			this.chkSendFwb.Size = new System.Drawing.Size(34, 19);
			this.chkSendFwb.TabIndex = 30;
			// 
			// lblAirWaybillPrefix
			// 
			this.lblAirWaybillPrefix.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAirWaybillPrefix.Location = new System.Drawing.Point(164, 9);
			this.lblAirWaybillPrefix.Name = "lblAirWaybillPrefix";
			this.lblAirWaybillPrefix.Size = new System.Drawing.Size(85, 13);
			this.lblAirWaybillPrefix.TabIndex = 2;
			this.lblAirWaybillPrefix.Text = "Air Waybill Prefix:";
			// 
			// lblCity
			// 
			this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCity.Location = new System.Drawing.Point(37, 115);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(30, 13);
			this.lblCity.TabIndex = 6;
			this.lblCity.Text = "Town:";
			// 
			// lblCode
			// 
			this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCode.Location = new System.Drawing.Point(38, 9);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(29, 13);
			this.lblCode.TabIndex = 0;
			this.lblCode.Text = "Code:";
			// 
			// lblCountry
			// 
			this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCountry.Location = new System.Drawing.Point(317, 142);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(43, 13);
			this.lblCountry.TabIndex = 12;
			this.lblCountry.Text = "Country:";
			// 
			// lblFax
			// 
			this.lblFax.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFax.Location = new System.Drawing.Point(338, 224);
			this.lblFax.Name = "lblFax";
			this.lblFax.Size = new System.Drawing.Size(22, 13);
			this.lblFax.TabIndex = 21;
			this.lblFax.Text = "Fax:";
			// 
			// lblIcaoCode
			// 
			this.lblIcaoCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIcaoCode.Location = new System.Drawing.Point(373, 9);
			this.lblIcaoCode.Name = "lblIcaoCode";
			this.lblIcaoCode.Size = new System.Drawing.Size(58, 13);
			this.lblIcaoCode.TabIndex = 4;
			this.lblIcaoCode.Text = "ICAO Code:";
			// 
			// lblName
			// 
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblName.Location = new System.Drawing.Point(36, 7);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(31, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			// 
			// lblPostCode
			// 
			this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPostCode.Location = new System.Drawing.Point(6, 142);
			this.lblPostCode.Name = "lblPostCode";
			this.lblPostCode.Size = new System.Drawing.Size(61, 13);
			this.lblPostCode.TabIndex = 10;
			this.lblPostCode.Text = "Postal Code:";
			// 
			// lblSendFhl
			// 
			this.lblSendFhl.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSendFhl.Location = new System.Drawing.Point(18, 278);
			this.lblSendFhl.Name = "lblSendFhl";
			this.lblSendFhl.Size = new System.Drawing.Size(49, 13);
			this.lblSendFhl.TabIndex = 25;
			this.lblSendFhl.Text = "Send FHL:";
			// 
			// lblState
			// 
			this.lblState.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblState.Location = new System.Drawing.Point(321, 115);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(39, 13);
			this.lblState.TabIndex = 8;
			this.lblState.Text = "County:";
			// 
			// lblStreet
			// 
			this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStreet.Location = new System.Drawing.Point(33, 34);
			this.lblStreet.Name = "lblStreet";
			this.lblStreet.Size = new System.Drawing.Size(34, 13);
			this.lblStreet.TabIndex = 2;
			this.lblStreet.Text = "Street:";
			// 
			// lblTelephone
			// 
			this.lblTelephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTelephone.Location = new System.Drawing.Point(13, 224);
			this.lblTelephone.Name = "lblTelephone";
			this.lblTelephone.Size = new System.Drawing.Size(54, 13);
			this.lblTelephone.TabIndex = 19;
			this.lblTelephone.Text = "Telephone:";
			// 
			// tlpAirCarrierDetail
			// 
			this.tlpAirCarrierDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpAirCarrierDetail.ColumnCount = 8;
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
			this.tlpAirCarrierDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
			this.tlpAirCarrierDetail.Controls.Add(this.lblName, 0, 0);
			this.tlpAirCarrierDetail.Controls.Add(this.lblTelephone, 0, 8);
			this.tlpAirCarrierDetail.Controls.Add(this.txtTelephone, 1, 8);
			this.tlpAirCarrierDetail.Controls.Add(this.lblSendFhl, 0, 10);
			this.tlpAirCarrierDetail.Controls.Add(this.chkSendFhl, 1, 10);
			this.tlpAirCarrierDetail.Controls.Add(this.txtStreet3, 1, 3);
			this.tlpAirCarrierDetail.Controls.Add(this.txtStreet2, 1, 2);
			this.tlpAirCarrierDetail.Controls.Add(this.lblFax, 4, 8);
			this.tlpAirCarrierDetail.Controls.Add(this.txtName, 1, 0);
			this.tlpAirCarrierDetail.Controls.Add(this.lblState, 4, 4);
			this.tlpAirCarrierDetail.Controls.Add(this.lblStreet, 0, 1);
			this.tlpAirCarrierDetail.Controls.Add(this.txtPostCode, 1, 5);
			this.tlpAirCarrierDetail.Controls.Add(this.txtStreet1, 1, 1);
			this.tlpAirCarrierDetail.Controls.Add(this.lblPostCode, 0, 5);
			this.tlpAirCarrierDetail.Controls.Add(this.lblCountry, 4, 5);
			this.tlpAirCarrierDetail.Controls.Add(this.lblCity, 0, 4);
			this.tlpAirCarrierDetail.Controls.Add(this.txtCity, 1, 4);
			this.tlpAirCarrierDetail.Controls.Add(this.lblEmail, 0, 6);
			this.tlpAirCarrierDetail.Controls.Add(this.lblWebsite, 0, 7);
			this.tlpAirCarrierDetail.Controls.Add(this.txtEmail, 1, 6);
			this.tlpAirCarrierDetail.Controls.Add(this.txtWebsite, 1, 7);
			this.tlpAirCarrierDetail.Controls.Add(this.txtState, 5, 4);
			this.tlpAirCarrierDetail.Controls.Add(this.txtFax, 5, 8);
			this.tlpAirCarrierDetail.Controls.Add(this.bteCountryName, 7, 5);
			this.tlpAirCarrierDetail.Controls.Add(this.lblFhlPima, 4, 10);
			this.tlpAirCarrierDetail.Controls.Add(this.txtFhlPima, 5, 10);
			this.tlpAirCarrierDetail.Controls.Add(this.txtCountry, 5, 5);
			this.tlpAirCarrierDetail.Controls.Add(this.txtAccountNumber, 1, 9);
			this.tlpAirCarrierDetail.Controls.Add(this.lblAccountNumber, 0, 9);
			this.tlpAirCarrierDetail.Controls.Add(this.lblSendFwb, 0, 11);
			this.tlpAirCarrierDetail.Controls.Add(this.chkSendFwb, 1, 11);
			this.tlpAirCarrierDetail.Controls.Add(this.lblFwbPima, 4, 11);
			this.tlpAirCarrierDetail.Controls.Add(this.txtFwbPima, 5, 11);
			this.tlpAirCarrierDetail.Controls.Add(this.lblFwbVersion, 2, 11);
			this.tlpAirCarrierDetail.Controls.Add(this.txtFwbVersion, 3, 11);
			this.tlpAirCarrierDetail.Location = new System.Drawing.Point(3, 119);
			this.tlpAirCarrierDetail.Name = "tlpAirCarrierDetail";
			this.tlpAirCarrierDetail.RowCount = 13;
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpAirCarrierDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpAirCarrierDetail.Size = new System.Drawing.Size(521, 338);
			this.tlpAirCarrierDetail.TabIndex = 2;
			// 
			// lblEmail
			// 
			this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblEmail.Location = new System.Drawing.Point(39, 169);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(28, 13);
			this.lblEmail.TabIndex = 15;
			this.lblEmail.Text = "Email:";
			// 
			// lblWebsite
			// 
			this.lblWebsite.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWebsite.Location = new System.Drawing.Point(24, 196);
			this.lblWebsite.Name = "lblWebsite";
			this.lblWebsite.Size = new System.Drawing.Size(43, 13);
			this.lblWebsite.TabIndex = 17;
			this.lblWebsite.Text = "Website:";
			// 
			// lblFhlPima
			// 
			this.lblFhlPima.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFhlPima.Location = new System.Drawing.Point(313, 278);
			this.lblFhlPima.Name = "lblFhlPima";
			this.lblFhlPima.Size = new System.Drawing.Size(47, 13);
			this.lblFhlPima.TabIndex = 27;
			this.lblFhlPima.Text = "FHL Pima:";
			// 
			// lblAccountNumber
			// 
			this.lblAccountNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAccountNumber.Location = new System.Drawing.Point(10, 251);
			this.lblAccountNumber.Name = "lblAccountNumber";
			this.lblAccountNumber.Size = new System.Drawing.Size(57, 13);
			this.lblAccountNumber.TabIndex = 23;
			this.lblAccountNumber.Text = "Account Nr:";
			// 
			// lblSendFwb
			// 
			this.lblSendFwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSendFwb.Location = new System.Drawing.Point(14, 305);
			this.lblSendFwb.Name = "lblSendFwb";
			this.lblSendFwb.Size = new System.Drawing.Size(53, 13);
			this.lblSendFwb.TabIndex = 29;
			this.lblSendFwb.Text = "Send FWB:";
			// 
			// lblFwbPima
			// 
			this.lblFwbPima.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFwbPima.Location = new System.Drawing.Point(309, 305);
			this.lblFwbPima.Name = "lblFwbPima";
			this.lblFwbPima.Size = new System.Drawing.Size(51, 13);
			this.lblFwbPima.TabIndex = 33;
			this.lblFwbPima.Text = "FWB Pima:";
			// 
			// lblFwbVersion
			// 
			this.lblFwbVersion.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFwbVersion.Location = new System.Drawing.Point(123, 305);
			this.lblFwbVersion.Name = "lblFwbVersion";
			this.lblFwbVersion.Size = new System.Drawing.Size(64, 13);
			this.lblFwbVersion.TabIndex = 31;
			this.lblFwbVersion.Text = "FWB Version:";
			// 
			// tlpAirCarrierKey
			// 
			this.tlpAirCarrierKey.ColumnCount = 6;
			this.tlpAirCarrierKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tlpAirCarrierKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.00001F));
			this.tlpAirCarrierKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpAirCarrierKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpAirCarrierKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpAirCarrierKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpAirCarrierKey.Controls.Add(this.lblCode, 0, 0);
			this.tlpAirCarrierKey.Controls.Add(this.txtCode, 1, 0);
			this.tlpAirCarrierKey.Controls.Add(this.lblAirWaybillPrefix, 2, 0);
			this.tlpAirCarrierKey.Controls.Add(this.txtAirWaybillPrefix, 3, 0);
			this.tlpAirCarrierKey.Controls.Add(this.lblIcaoCode, 4, 0);
			this.tlpAirCarrierKey.Controls.Add(this.txtIcaoCode, 5, 0);
			this.tlpAirCarrierKey.Location = new System.Drawing.Point(3, 81);
			this.tlpAirCarrierKey.Name = "tlpAirCarrierKey";
			this.tlpAirCarrierKey.RowCount = 1;
			this.tlpAirCarrierKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpAirCarrierKey.Size = new System.Drawing.Size(528, 32);
			this.tlpAirCarrierKey.TabIndex = 1;
			// 
			// AirCarrierEditorView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpAirCarrierKey);
			this.Controls.Add(this.tlpAirCarrierDetail);
			this.Controls.Add(this.standaloneBarDockControl1);
			this.Controls.Add(this.cntDialogTitleBar);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.DoubleBuffered = true;
			this.Name = "AirCarrierEditorView";
			this.Size = new System.Drawing.Size(547, 460);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmAirCarrier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAirWaybillPrefix.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIcaoCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWebsite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSendFhl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFhlPima.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bteCountryName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFwbPima.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFwbVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSendFwb.Properties)).EndInit();
			this.tlpAirCarrierDetail.ResumeLayout(false);
			this.tlpAirCarrierDetail.PerformLayout();
			this.tlpAirCarrierKey.ResumeLayout(false);
			this.tlpAirCarrierKey.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar cntDialogTitleBar;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem tbnNew;
		private DevExpress.XtraBars.BarButtonItem tbnSave;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
		private DevExpress.XtraBars.BarButtonItem tbnDelete;
		private FensaFen.UI.WinForms.ControlBindingManager cbmAirCarrier;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet2;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet3;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTelephone;
		private DevExpress.XtraEditors.LabelControl lblTelephone;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
		private DevExpress.XtraEditors.LabelControl lblStreet;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtState;
		private DevExpress.XtraEditors.LabelControl lblState;
		private DevExpress.XtraEditors.CheckEdit chkSendFhl;
		private DevExpress.XtraEditors.LabelControl lblSendFhl;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
		private DevExpress.XtraEditors.LabelControl lblPostCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
		private DevExpress.XtraEditors.LabelControl lblName;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIcaoCode;
		private DevExpress.XtraEditors.LabelControl lblIcaoCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFax;
		private DevExpress.XtraEditors.LabelControl lblFax;
		private DevExpress.XtraEditors.LabelControl lblCountry;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCode;
		private DevExpress.XtraEditors.LabelControl lblCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
		private DevExpress.XtraEditors.LabelControl lblCity;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirWaybillPrefix;
		private DevExpress.XtraEditors.LabelControl lblAirWaybillPrefix;
		private System.Windows.Forms.TableLayoutPanel tlpAirCarrierDetail;
		private System.Windows.Forms.TableLayoutPanel tlpAirCarrierKey;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regexMasks;
		private DevExpress.XtraEditors.LabelControl lblEmail;
		private DevExpress.XtraEditors.LabelControl lblWebsite;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEmail;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtWebsite;
		private DevExpress.XtraEditors.ButtonEdit bteCountryName;
		private DevExpress.XtraEditors.LabelControl lblFhlPima;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFhlPima;
		private CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls.SequoiaEntityTextbox txtCountry;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAccountNumber;
		private DevExpress.XtraEditors.LabelControl lblAccountNumber;
		private DevExpress.XtraEditors.LabelControl lblSendFwb;
		private DevExpress.XtraEditors.CheckEdit chkSendFwb;
		private DevExpress.XtraEditors.LabelControl lblFwbPima;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFwbPima;
		private DevExpress.XtraEditors.LabelControl lblFwbVersion;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFwbVersion;
	}
}
