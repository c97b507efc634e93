namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance
{
	partial class IataOtherChargeCodeMaintenanceView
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
			FensaFen.UI.DefaultConverter defaultConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barMain = new DevExpress.XtraBars.Bar();
			this.btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.tlpIataOtherChargeCodeMaintenance = new System.Windows.Forms.TableLayoutPanel();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.lblIataCode = new DevExpress.XtraEditors.LabelControl();
			this.lblMasterAwbDue = new DevExpress.XtraEditors.LabelControl();
			this.lblHouseAwbDue = new DevExpress.XtraEditors.LabelControl();
			this.txtDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtIataCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.chkDefaultMaster = new DevExpress.XtraEditors.CheckEdit();
			this.chkDefaultHouse = new DevExpress.XtraEditors.CheckEdit();
			this.beIataCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.lueMasterAwbDue = new DevExpress.XtraEditors.LookUpEdit();
			this.lueHouseAwbDue = new DevExpress.XtraEditors.LookUpEdit();
			this.cbmIataOtherChargeCodeMaintenance = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.dlgTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.tlpIataOtherChargeCodeMaintenance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIataCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultMaster.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultHouse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beIataCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueMasterAwbDue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueHouseAwbDue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmIataOtherChargeCodeMaintenance)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barMain});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnSaveAndClose,
			this.btnDelete});
			this.barManager.MaxItemId = 3;
			// 
			// barMain
			// 
			this.barMain.BarName = "Main menu";
			this.barMain.DockCol = 0;
			this.barMain.DockRow = 0;
			this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barMain.FloatSize = new System.Drawing.Size(220, 198);
			this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAndClose),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
			this.barMain.OptionsBar.AllowQuickCustomization = false;
			this.barMain.OptionsBar.DrawDragBorder = false;
			this.barMain.OptionsBar.RotateWhenVertical = false;
			this.barMain.OptionsBar.UseWholeRow = true;
			this.barMain.StandaloneBarDockControl = this.standaloneBarDockControl1;
			this.barMain.Text = "Main menu";
			// 
			// btnSaveAndClose
			// 
			this.btnSaveAndClose.Caption = "&Save && Close";
			this.btnSaveAndClose.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.disk;
			this.btnSaveAndClose.Id = 0;
			this.btnSaveAndClose.Name = "btnSaveAndClose";
			this.btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnDelete
			// 
			this.btnDelete.Caption = "&Delete";
			this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Transportation.Properties.Resources.bullet_cross;
			this.btnDelete.Id = 1;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 51);
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			this.standaloneBarDockControl1.Size = new System.Drawing.Size(591, 23);
			this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(591, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 201);
			this.barDockControlBottom.Size = new System.Drawing.Size(591, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 201);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(591, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 201);
			// 
			// tlpIataOtherChargeCodeMaintenance
			// 
			this.tlpIataOtherChargeCodeMaintenance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpIataOtherChargeCodeMaintenance.ColumnCount = 7;
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
			this.tlpIataOtherChargeCodeMaintenance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.lblDescription, 0, 0);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.lblIataCode, 0, 1);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.lblMasterAwbDue, 0, 2);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.lblHouseAwbDue, 4, 2);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.txtDescription, 1, 0);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.txtIataCode, 1, 1);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.chkDefaultMaster, 1, 3);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.chkDefaultHouse, 5, 3);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.beIataCode, 2, 1);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.lueMasterAwbDue, 1, 2);
			this.tlpIataOtherChargeCodeMaintenance.Controls.Add(this.lueHouseAwbDue, 5, 2);
			this.tlpIataOtherChargeCodeMaintenance.Location = new System.Drawing.Point(3, 81);
			this.tlpIataOtherChargeCodeMaintenance.Name = "tlpIataOtherChargeCodeMaintenance";
			this.tlpIataOtherChargeCodeMaintenance.RowCount = 5;
			this.tlpIataOtherChargeCodeMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpIataOtherChargeCodeMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpIataOtherChargeCodeMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpIataOtherChargeCodeMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpIataOtherChargeCodeMaintenance.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpIataOtherChargeCodeMaintenance.Size = new System.Drawing.Size(585, 115);
			this.tlpIataOtherChargeCodeMaintenance.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.Appearance.Options.UseTextOptions = true;
			this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblDescription.CausesValidation = false;
			this.lblDescription.Location = new System.Drawing.Point(3, 7);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(114, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// lblIataCode
			// 
			this.lblIataCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblIataCode.Appearance.Options.UseTextOptions = true;
			this.lblIataCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblIataCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblIataCode.CausesValidation = false;
			this.lblIataCode.Location = new System.Drawing.Point(3, 34);
			this.lblIataCode.Name = "lblIataCode";
			this.lblIataCode.Size = new System.Drawing.Size(114, 13);
			this.lblIataCode.TabIndex = 2;
			this.lblIataCode.Text = "IATA Code:";
			// 
			// lblMasterAwbDue
			// 
			this.lblMasterAwbDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMasterAwbDue.Appearance.Options.UseTextOptions = true;
			this.lblMasterAwbDue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblMasterAwbDue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblMasterAwbDue.Location = new System.Drawing.Point(3, 61);
			this.lblMasterAwbDue.Name = "lblMasterAwbDue";
			this.lblMasterAwbDue.Size = new System.Drawing.Size(114, 13);
			this.lblMasterAwbDue.TabIndex = 5;
			this.lblMasterAwbDue.Text = "Master AWB Due:";
			// 
			// lblHouseAwbDue
			// 
			this.lblHouseAwbDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHouseAwbDue.Appearance.Options.UseTextOptions = true;
			this.lblHouseAwbDue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblHouseAwbDue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblHouseAwbDue.Location = new System.Drawing.Point(338, 61);
			this.lblHouseAwbDue.Name = "lblHouseAwbDue";
			this.lblHouseAwbDue.Size = new System.Drawing.Size(82, 13);
			this.lblHouseAwbDue.TabIndex = 7;
			this.lblHouseAwbDue.Text = "House AWB Due:";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpIataOtherChargeCodeMaintenance.SetColumnSpan(this.txtDescription, 3);
			this.txtDescription.EditMask = "[^a-z]{1,20}";
			this.txtDescription.EditValue = "";
			this.txtDescription.Location = new System.Drawing.Point(123, 3);
			this.txtDescription.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtDescription.MenuManager = this.barManager;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDescription.Properties.Mask.EditMask = "[^a-z]{1,20}";
			this.txtDescription.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtDescription.Properties.Mask.ShowPlaceHolders = false;
			this.txtDescription.Properties.MaxLength = 20;
			this.txtDescription.SelectAllOnEnter = false;
			this.txtDescription.ShowPlaceHolders = false;
			this.txtDescription.Size = new System.Drawing.Size(209, 20);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.TextBehavior.CueBannerText = null;
			this.txtDescription.UseMaskAsDisplayFormat = false;
			// 
			// txtIataCode
			// 
			this.txtIataCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIataCode.EditMask = "[A-Za-z0-9]{2}";
			this.txtIataCode.EditValue = "";
			this.txtIataCode.Location = new System.Drawing.Point(123, 30);
			this.txtIataCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIataCode.MenuManager = this.barManager;
			this.txtIataCode.Name = "txtIataCode";
			this.txtIataCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtIataCode.Properties.Mask.EditMask = "[A-Za-z0-9]{2}";
			this.txtIataCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIataCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtIataCode.Properties.MaxLength = 2;
			this.txtIataCode.SelectAllOnEnter = true;
			this.txtIataCode.ShowPlaceHolders = false;
			this.txtIataCode.Size = new System.Drawing.Size(40, 20);
			this.txtIataCode.TabIndex = 3;
			this.txtIataCode.TextBehavior.CueBannerText = null;
			this.txtIataCode.TextBehavior.SelectAllOnEnter = true;
			this.txtIataCode.UseMaskAsDisplayFormat = false;
			this.txtIataCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnIataCodeKeyPress);
			this.txtIataCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnIataCodeValidating);
			// 
			// chkDefaultMaster
			// 
			this.chkDefaultMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpIataOtherChargeCodeMaintenance.SetColumnSpan(this.chkDefaultMaster, 2);
			this.chkDefaultMaster.Location = new System.Drawing.Point(123, 85);
			this.chkDefaultMaster.MenuManager = this.barManager;
			this.chkDefaultMaster.Name = "chkDefaultMaster";
			this.chkDefaultMaster.Properties.Caption = "Default on Master AWB";
			this.chkDefaultMaster.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chkDefaultMaster.Size = new System.Drawing.Size(136, 19);
			this.chkDefaultMaster.TabIndex = 9;
			// 
			// chkDefaultHouse
			// 
			this.chkDefaultHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDefaultHouse.Location = new System.Drawing.Point(426, 85);
			this.chkDefaultHouse.MenuManager = this.barManager;
			this.chkDefaultHouse.Name = "chkDefaultHouse";
			this.chkDefaultHouse.Properties.Caption = "Default on House AWB";
			this.chkDefaultHouse.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chkDefaultHouse.Size = new System.Drawing.Size(132, 19);
			this.chkDefaultHouse.TabIndex = 10;
			// 
			// beIataCode
			// 
			this.beIataCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpIataOtherChargeCodeMaintenance.SetColumnSpan(this.beIataCode, 4);
			this.beIataCode.EditMask = "";
			this.beIataCode.Location = new System.Drawing.Point(169, 30);
			this.beIataCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.beIataCode.MenuManager = this.barManager;
			this.beIataCode.Name = "beIataCode";
			this.beIataCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beIataCode.ShowPlaceHolders = true;
			this.beIataCode.Size = new System.Drawing.Size(389, 20);
			this.beIataCode.TabIndex = 4;
			this.beIataCode.TabStop = false;
			this.beIataCode.TextBehavior.CueBannerText = null;
			this.beIataCode.UseMaskAsDisplayFormat = false;
			// 
			// lueMasterAwbDue
			// 
			this.lueMasterAwbDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpIataOtherChargeCodeMaintenance.SetColumnSpan(this.lueMasterAwbDue, 2);
			this.lueMasterAwbDue.Location = new System.Drawing.Point(123, 57);
			this.lueMasterAwbDue.MenuManager = this.barManager;
			this.lueMasterAwbDue.Name = "lueMasterAwbDue";
			this.lueMasterAwbDue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.lueMasterAwbDue.Properties.NullText = "";
			this.lueMasterAwbDue.Size = new System.Drawing.Size(136, 20);
			this.lueMasterAwbDue.TabIndex = 6;
			this.lueMasterAwbDue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDueMasterButtonClick);
			// 
			// lueHouseAwbDue
			// 
			this.lueHouseAwbDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lueHouseAwbDue.Location = new System.Drawing.Point(426, 57);
			this.lueHouseAwbDue.MenuManager = this.barManager;
			this.lueHouseAwbDue.Name = "lueHouseAwbDue";
			this.lueHouseAwbDue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.lueHouseAwbDue.Properties.NullText = "";
			this.lueHouseAwbDue.Size = new System.Drawing.Size(132, 20);
			this.lueHouseAwbDue.TabIndex = 8;
			this.lueHouseAwbDue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDueHouseButtonClick);
			// 
			// cbmIataOtherChargeCodeMaintenance
			// 
			this.cbmIataOtherChargeCodeMaintenance.BoundType = typeof(CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceViewObject);
			defaultConverter.Editability = FensaFen.UI.Editability.Never;
			this.cbmIataOtherChargeCodeMaintenance.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceViewObject), "Description"));
			this.cbmIataOtherChargeCodeMaintenance.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDefaultHouse, typeof(CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceViewObject), "DefaultOnHouse"));
			this.cbmIataOtherChargeCodeMaintenance.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkDefaultMaster, typeof(CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceViewObject), "DefaultOnMaster"));
			this.cbmIataOtherChargeCodeMaintenance.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIataCode, typeof(CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceViewObject), "Code"));
			this.cbmIataOtherChargeCodeMaintenance.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beIataCode, typeof(CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance.IataOtherChargeCodeMaintenanceViewObject), "IataOtherChargeCodeDescription", defaultConverter));
			// 
			// dlgTitleBar
			// 
			this.dlgTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dlgTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dlgTitleBar.Description = "Add, edit and delete Air Waybill Other Charge Code records.";
			this.dlgTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dlgTitleBar.Location = new System.Drawing.Point(0, 0);
			this.dlgTitleBar.Margin = new System.Windows.Forms.Padding(4);
			this.dlgTitleBar.Name = "dlgTitleBar";
			this.dlgTitleBar.Size = new System.Drawing.Size(591, 50);
			this.dlgTitleBar.TabIndex = 0;
			this.dlgTitleBar.Title = "Air Waybill Other Charge Codes";
			// 
			// IataOtherChargeCodeMaintenanceView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.standaloneBarDockControl1);
			this.Controls.Add(this.dlgTitleBar);
			this.Controls.Add(this.tlpIataOtherChargeCodeMaintenance);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "IataOtherChargeCodeMaintenanceView";
			this.Size = new System.Drawing.Size(591, 201);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.tlpIataOtherChargeCodeMaintenance.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIataCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultMaster.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultHouse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beIataCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueMasterAwbDue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueHouseAwbDue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmIataOtherChargeCodeMaintenance)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar barMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
		private DevExpress.XtraBars.BarButtonItem btnDelete;
		private System.Windows.Forms.TableLayoutPanel tlpIataOtherChargeCodeMaintenance;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.LabelControl lblIataCode;
		private DevExpress.XtraEditors.LabelControl lblMasterAwbDue;
		private DevExpress.XtraEditors.LabelControl lblHouseAwbDue;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDescription;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIataCode;
		private DevExpress.XtraEditors.CheckEdit chkDefaultMaster;
		private DevExpress.XtraEditors.CheckEdit chkDefaultHouse;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beIataCode;
		private FensaFen.UI.WinForms.ControlBindingManager cbmIataOtherChargeCodeMaintenance;
		private DevExpress.XtraEditors.LookUpEdit lueMasterAwbDue;
		private DevExpress.XtraEditors.LookUpEdit lueHouseAwbDue;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitleBar;
	}
}
