namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
	partial class FsdCalculationView
	{
		/// <summary>		
		/// Required designer variable.		
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager notificationManager;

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
			FensaFen.UI.DefaultConverter dataConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			FensaFen.UI.DefaultConverter dataConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			FensaFen.UI.DefaultConverter dataConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			FensaFen.UI.DefaultConverter dataConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			FensaFen.UI.DefaultConverter dataConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
			FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(System.Nullable<System.DateTime>), FensaFen.UI.Editability.Optional);
			this.bmOleDeclaration = new DevExpress.XtraBars.BarManager(this.components);
			this.barOleDeclaration = new DevExpress.XtraBars.Bar();
			this.btnCreate = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.cboReportingPeriod = new DevExpress.XtraEditors.LookUpEdit();
			this.notificationManager = new CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager(this.components);
			this.lblUcr = new DevExpress.XtraEditors.LabelControl();
			this.repMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			this.txtIsdInPeriod = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtIswInPeriod = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtAcceptedIsdInPeriod = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtAcceptedIswInPeriod = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.btnCalculate = new DevExpress.XtraEditors.SimpleButton();
			this.bueAuthorisedTrader = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.lblBranch = new DevExpress.XtraEditors.LabelControl();
			this.cboBranch = new DevExpress.XtraEditors.ComboBoxEdit();
			this.pnlSummary = new System.Windows.Forms.Panel();
			this.tlpSummary = new System.Windows.Forms.TableLayoutPanel();
			this.lblBadge = new DevExpress.XtraEditors.LabelControl();
			this.lblPartNumber = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.txtOldDeclaration = new DevExpress.XtraEditors.MemoEdit();
			this.cbmFsdCalculation = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.tabPages = new DevExpress.XtraTab.XtraTabControl();
			this.tabGrid = new DevExpress.XtraTab.XtraTabPage();
			this.tabNotFound = new DevExpress.XtraTab.XtraTabPage();
			this.lblNotFound = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.bmOleDeclaration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboReportingPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIsdInPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIswInPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAcceptedIsdInPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAcceptedIswInPeriod.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bueAuthorisedTrader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboBranch.Properties)).BeginInit();
			this.pnlSummary.SuspendLayout();
			this.tlpSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOldDeclaration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmFsdCalculation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabPages)).BeginInit();
			this.tabPages.SuspendLayout();
			this.tabNotFound.SuspendLayout();
			this.SuspendLayout();
			// 
			// bmOleDeclaration
			// 
			this.bmOleDeclaration.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barOleDeclaration});
			this.bmOleDeclaration.DockControls.Add(this.barDockControlTop);
			this.bmOleDeclaration.DockControls.Add(this.barDockControlBottom);
			this.bmOleDeclaration.DockControls.Add(this.barDockControlLeft);
			this.bmOleDeclaration.DockControls.Add(this.barDockControlRight);
			this.bmOleDeclaration.Form = this;
			this.bmOleDeclaration.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnCreate});
			this.bmOleDeclaration.MaxItemId = 2;
			// 
			// barOleDeclaration
			// 
			this.barOleDeclaration.BarName = "Tools";
			this.barOleDeclaration.DockCol = 0;
			this.barOleDeclaration.DockRow = 0;
			this.barOleDeclaration.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barOleDeclaration.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreate)});
			this.barOleDeclaration.OptionsBar.AllowQuickCustomization = false;
			this.barOleDeclaration.OptionsBar.DrawDragBorder = false;
			this.barOleDeclaration.OptionsBar.UseWholeRow = true;
			this.barOleDeclaration.Text = "Tools";
			// 
			// btnCreate
			// 
			this.btnCreate.Caption = "&Create FSD";
			this.btnCreate.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationCreateFromImage;
			this.btnCreate.Id = 0;
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(783, 31);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 489);
			this.barDockControlBottom.Size = new System.Drawing.Size(783, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 458);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(783, 31);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 458);
			// 
			// cboReportingPeriod
			// 
			this.cboReportingPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboReportingPeriod.Location = new System.Drawing.Point(133, 4);
			this.cboReportingPeriod.Name = "cboReportingPeriod";
			this.cboReportingPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboReportingPeriod.Properties.DisplayFormat.FormatString = "MMMM yyyy";
			this.cboReportingPeriod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.cboReportingPeriod.Properties.DropDownRows = 3;
			this.cboReportingPeriod.Properties.EditFormat.FormatString = "MMMM yyyy";
			this.cboReportingPeriod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.cboReportingPeriod.Properties.NullText = "";
			this.cboReportingPeriod.Properties.PopupWidth = 143;
			this.cboReportingPeriod.Properties.ShowFooter = false;
			this.cboReportingPeriod.Size = new System.Drawing.Size(114, 20);
			this.cboReportingPeriod.TabIndex = 0;
			this.cboReportingPeriod.EditValueChanged += new System.EventHandler(this.OnReportingPeriodChanged);
			// 
			// notificationManager
			// 
			this.notificationManager.ContainerControl = this;
			this.notificationManager.TargetBar = this.barOleDeclaration;
			// 
			// lblUcr
			// 
			this.lblUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblUcr.Location = new System.Drawing.Point(43, 7);
			this.lblUcr.Name = "lblUcr";
			this.lblUcr.Size = new System.Drawing.Size(84, 13);
			this.lblUcr.TabIndex = 0;
			this.lblUcr.Text = "Reporting Period:";
			// 
			// txtIsdInPeriod
			// 
			this.txtIsdInPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIsdInPeriod.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtIsdInPeriod.Location = new System.Drawing.Point(247, 33);
			this.txtIsdInPeriod.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIsdInPeriod.Name = "txtIsdInPeriod";
			this.txtIsdInPeriod.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtIsdInPeriod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIsdInPeriod.Properties.Mask.ShowPlaceHolders = false;
			this.txtIsdInPeriod.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtIsdInPeriod.Properties.ReadOnly = true;
			this.repMasks.SetRegExMask(this.txtIsdInPeriod, "MasterUcrCharacters");
			this.txtIsdInPeriod.SelectAllOnEnter = false;
			this.txtIsdInPeriod.ShowPlaceHolders = false;
			this.txtIsdInPeriod.Size = new System.Drawing.Size(69, 20);
			this.txtIsdInPeriod.TabIndex = 2;
			this.txtIsdInPeriod.TabStop = false;
			this.txtIsdInPeriod.TextBehavior.CueBannerText = null;
			this.txtIsdInPeriod.UseMaskAsDisplayFormat = true;
			// 
			// txtIswInPeriod
			// 
			this.txtIswInPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIswInPeriod.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtIswInPeriod.Location = new System.Drawing.Point(247, 62);
			this.txtIswInPeriod.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIswInPeriod.Name = "txtIswInPeriod";
			this.txtIswInPeriod.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtIswInPeriod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtIswInPeriod.Properties.Mask.ShowPlaceHolders = false;
			this.txtIswInPeriod.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtIswInPeriod.Properties.ReadOnly = true;
			this.repMasks.SetRegExMask(this.txtIswInPeriod, "MasterUcrCharacters");
			this.txtIswInPeriod.SelectAllOnEnter = false;
			this.txtIswInPeriod.ShowPlaceHolders = false;
			this.txtIswInPeriod.Size = new System.Drawing.Size(69, 20);
			this.txtIswInPeriod.TabIndex = 6;
			this.txtIswInPeriod.TabStop = false;
			this.txtIswInPeriod.TextBehavior.CueBannerText = null;
			this.txtIswInPeriod.UseMaskAsDisplayFormat = true;
			// 
			// txtAcceptedIsdInPeriod
			// 
			this.txtAcceptedIsdInPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAcceptedIsdInPeriod.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtAcceptedIsdInPeriod.Location = new System.Drawing.Point(397, 33);
			this.txtAcceptedIsdInPeriod.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAcceptedIsdInPeriod.Name = "txtAcceptedIsdInPeriod";
			this.txtAcceptedIsdInPeriod.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtAcceptedIsdInPeriod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAcceptedIsdInPeriod.Properties.Mask.ShowPlaceHolders = false;
			this.txtAcceptedIsdInPeriod.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtAcceptedIsdInPeriod.Properties.ReadOnly = true;
			this.repMasks.SetRegExMask(this.txtAcceptedIsdInPeriod, "MasterUcrCharacters");
			this.txtAcceptedIsdInPeriod.SelectAllOnEnter = false;
			this.txtAcceptedIsdInPeriod.ShowPlaceHolders = false;
			this.txtAcceptedIsdInPeriod.Size = new System.Drawing.Size(69, 20);
			this.txtAcceptedIsdInPeriod.TabIndex = 4;
			this.txtAcceptedIsdInPeriod.TabStop = false;
			this.txtAcceptedIsdInPeriod.TextBehavior.CueBannerText = null;
			this.txtAcceptedIsdInPeriod.UseMaskAsDisplayFormat = true;
			// 
			// txtAcceptedIswInPeriod
			// 
			this.txtAcceptedIswInPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAcceptedIswInPeriod.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtAcceptedIswInPeriod.Location = new System.Drawing.Point(397, 62);
			this.txtAcceptedIswInPeriod.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAcceptedIswInPeriod.Name = "txtAcceptedIswInPeriod";
			this.txtAcceptedIswInPeriod.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
			this.txtAcceptedIswInPeriod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAcceptedIswInPeriod.Properties.Mask.ShowPlaceHolders = false;
			this.txtAcceptedIswInPeriod.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtAcceptedIswInPeriod.Properties.ReadOnly = true;
			this.repMasks.SetRegExMask(this.txtAcceptedIswInPeriod, "MasterUcrCharacters");
			this.txtAcceptedIswInPeriod.SelectAllOnEnter = false;
			this.txtAcceptedIswInPeriod.ShowPlaceHolders = false;
			this.txtAcceptedIswInPeriod.Size = new System.Drawing.Size(69, 20);
			this.txtAcceptedIswInPeriod.TabIndex = 8;
			this.txtAcceptedIswInPeriod.TabStop = false;
			this.txtAcceptedIswInPeriod.TextBehavior.CueBannerText = null;
			this.txtAcceptedIswInPeriod.UseMaskAsDisplayFormat = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 8;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			this.tableLayoutPanel1.Controls.Add(this.lblUcr, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboReportingPeriod, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnCalculate, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.bueAuthorisedTrader, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblBranch, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.cboBranch, 5, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(783, 56);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelControl1.Location = new System.Drawing.Point(276, 7);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(91, 13);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "Authorised Trader:";
			// 
			// btnCalculate
			// 
			this.btnCalculate.Location = new System.Drawing.Point(698, 3);
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.Size = new System.Drawing.Size(69, 22);
			this.btnCalculate.TabIndex = 3;
			this.btnCalculate.Text = "Calculate";
			// 
			// bueAuthorisedTrader
			// 
			this.bueAuthorisedTrader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.SetColumnSpan(this.bueAuthorisedTrader, 2);
			this.bueAuthorisedTrader.EditMask = "";
			this.bueAuthorisedTrader.Location = new System.Drawing.Point(373, 4);
			this.bueAuthorisedTrader.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.bueAuthorisedTrader.MenuManager = this.bmOleDeclaration;
			this.bueAuthorisedTrader.Name = "bueAuthorisedTrader";
			this.bueAuthorisedTrader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bueAuthorisedTrader.ShowPlaceHolders = true;
			this.bueAuthorisedTrader.Size = new System.Drawing.Size(319, 20);
			this.bueAuthorisedTrader.TabIndex = 1;
			this.bueAuthorisedTrader.TextBehavior.CueBannerText = null;
			this.bueAuthorisedTrader.UseMaskAsDisplayFormat = false;
			// 
			// lblBranch
			// 
			this.lblBranch.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblBranch.Location = new System.Drawing.Point(436, 35);
			this.lblBranch.Name = "lblBranch";
			this.lblBranch.Size = new System.Drawing.Size(76, 13);
			this.lblBranch.TabIndex = 6;
			this.lblBranch.Text = "Agent / Branch:";
			// 
			// cboBranch
			// 
			this.cboBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboBranch.Location = new System.Drawing.Point(518, 32);
			this.cboBranch.MenuManager = this.bmOleDeclaration;
			this.cboBranch.Name = "cboBranch";
			this.cboBranch.Properties.ActionButtonIndex = 1;
			this.cboBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cboBranch.Size = new System.Drawing.Size(174, 20);
			this.cboBranch.TabIndex = 2;
			this.cboBranch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
			// 
			// pnlSummary
			// 
			this.pnlSummary.Controls.Add(this.tlpSummary);
			this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSummary.Location = new System.Drawing.Point(0, 402);
			this.pnlSummary.Name = "pnlSummary";
			this.pnlSummary.Size = new System.Drawing.Size(783, 87);
			this.pnlSummary.TabIndex = 21;
			// 
			// tlpSummary
			// 
			this.tlpSummary.ColumnCount = 8;
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tlpSummary.Controls.Add(this.txtIsdInPeriod, 2, 2);
			this.tlpSummary.Controls.Add(this.lblBadge, 0, 0);
			this.tlpSummary.Controls.Add(this.lblPartNumber, 1, 2);
			this.tlpSummary.Controls.Add(this.labelControl2, 1, 3);
			this.tlpSummary.Controls.Add(this.txtIswInPeriod, 2, 3);
			this.tlpSummary.Controls.Add(this.labelControl3, 3, 2);
			this.tlpSummary.Controls.Add(this.labelControl4, 3, 3);
			this.tlpSummary.Controls.Add(this.txtAcceptedIsdInPeriod, 4, 2);
			this.tlpSummary.Controls.Add(this.txtAcceptedIswInPeriod, 4, 3);
			this.tlpSummary.Controls.Add(this.labelControl5, 6, 1);
			this.tlpSummary.Controls.Add(this.txtOldDeclaration, 6, 2);
			this.tlpSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSummary.Location = new System.Drawing.Point(0, 0);
			this.tlpSummary.Name = "tlpSummary";
			this.tlpSummary.RowCount = 4;
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpSummary.Size = new System.Drawing.Size(783, 87);
			this.tlpSummary.TabIndex = 0;
			// 
			// lblBadge
			// 
			this.lblBadge.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblBadge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lblBadge.Location = new System.Drawing.Point(3, 3);
			this.lblBadge.Name = "lblBadge";
			this.lblBadge.Size = new System.Drawing.Size(1, 1);
			this.lblBadge.TabIndex = 0;
			this.lblBadge.Text = "Badge:";
			// 
			// lblPartNumber
			// 
			this.lblPartNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPartNumber.Location = new System.Drawing.Point(41, 36);
			this.lblPartNumber.Name = "lblPartNumber";
			this.lblPartNumber.Size = new System.Drawing.Size(200, 13);
			this.lblPartNumber.TabIndex = 1;
			this.lblPartNumber.Text = "ISD declarations for reporting period due:";
			// 
			// labelControl2
			// 
			this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelControl2.Location = new System.Drawing.Point(38, 65);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(203, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "ISW declarations for reporting period due:";
			// 
			// labelControl3
			// 
			this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelControl3.Location = new System.Drawing.Point(342, 36);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(49, 13);
			this.labelControl3.TabIndex = 3;
			this.labelControl3.Text = "Accepted:";
			// 
			// labelControl4
			// 
			this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelControl4.Location = new System.Drawing.Point(342, 65);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(49, 13);
			this.labelControl4.TabIndex = 7;
			this.labelControl4.Text = "Accepted:";
			// 
			// labelControl5
			// 
			this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControl5.Location = new System.Drawing.Point(497, 10);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(82, 13);
			this.labelControl5.TabIndex = 9;
			this.labelControl5.Text = "Old Declarations:";
			// 
			// txtOldDeclaration
			// 
			this.txtOldDeclaration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOldDeclaration.Location = new System.Drawing.Point(497, 32);
			this.txtOldDeclaration.MenuManager = this.bmOleDeclaration;
			this.txtOldDeclaration.Name = "txtOldDeclaration";
			this.txtOldDeclaration.Properties.ReadOnly = true;
			this.tlpSummary.SetRowSpan(this.txtOldDeclaration, 2);
			this.txtOldDeclaration.Size = new System.Drawing.Size(279, 52);
			this.txtOldDeclaration.TabIndex = 10;
			this.txtOldDeclaration.TabStop = false;
			// 
			// cbmFsdCalculation
			// 
			this.cbmFsdCalculation.BoundType = typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject);
			dataConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
			dataConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
			dataConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
			dataConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
			dataConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
			listConverter1.ListSource = null;
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOldDeclaration, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "OldDeclarations", dataConverter1));
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIsdInPeriod, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "NumberOfIsdExpected", dataConverter2));
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAcceptedIsdInPeriod, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "NumberOfIsdReported", dataConverter3));
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIswInPeriod, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "NumberOfIswExpected", dataConverter4));
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAcceptedIswInPeriod, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "NumberOfIswReported", dataConverter5));
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboReportingPeriod, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "ReportingPeriod", listConverter1));
			this.cbmFsdCalculation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.bueAuthorisedTrader, typeof(CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation.IFsdCalculationViewObject), "AuthorisedTraderName"));
			// 
			// tabPages
			// 
			this.tabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.tabPages.Location = new System.Drawing.Point(4, 82);
			this.tabPages.Name = "tabPages";
			this.tabPages.SelectedTabPage = this.tabGrid;
			this.tabPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.tabPages.Size = new System.Drawing.Size(776, 317);
			this.tabPages.TabIndex = 26;
			this.tabPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGrid,
            this.tabNotFound});
			// 
			// tabGrid
			// 
			this.tabGrid.Name = "tabGrid";
			this.tabGrid.Size = new System.Drawing.Size(770, 311);
			this.tabGrid.Text = "xtraTabPage1";
			// 
			// tabNotFound
			// 
			this.tabNotFound.Controls.Add(this.lblNotFound);
			this.tabNotFound.Name = "tabNotFound";
			this.tabNotFound.Size = new System.Drawing.Size(770, 311);
			this.tabNotFound.Text = "xtraTabPage2";
			// 
			// lblNotFound
			// 
			this.lblNotFound.Location = new System.Drawing.Point(12, 15);
			this.lblNotFound.Name = "lblNotFound";
			this.lblNotFound.Size = new System.Drawing.Size(255, 13);
			this.lblNotFound.TabIndex = 4;
			this.lblNotFound.Text = "No matching records found for this Period and Trader";
			// 
			// FsdCalculationView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabPages);
			this.Controls.Add(this.pnlSummary);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "FsdCalculationView";
			this.Size = new System.Drawing.Size(783, 489);
			((System.ComponentModel.ISupportInitialize)(this.bmOleDeclaration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboReportingPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIsdInPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIswInPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAcceptedIsdInPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAcceptedIswInPeriod.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bueAuthorisedTrader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboBranch.Properties)).EndInit();
			this.pnlSummary.ResumeLayout(false);
			this.tlpSummary.ResumeLayout(false);
			this.tlpSummary.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOldDeclaration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmFsdCalculation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabPages)).EndInit();
			this.tabPages.ResumeLayout(false);
			this.tabNotFound.ResumeLayout(false);
			this.tabNotFound.PerformLayout();
			this.ResumeLayout(false);

		}
		
		#endregion

        private DevExpress.XtraEditors.LookUpEdit cboReportingPeriod;
        private DevExpress.XtraEditors.LabelControl lblUcr;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager bmOleDeclaration;
        private DevExpress.XtraBars.Bar barOleDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnCreate;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repMasks;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton btnCalculate;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bueAuthorisedTrader;
		private System.Windows.Forms.Panel pnlSummary;
		private System.Windows.Forms.TableLayoutPanel tlpSummary;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIsdInPeriod;
		private DevExpress.XtraEditors.LabelControl lblBadge;
		private DevExpress.XtraEditors.LabelControl lblPartNumber;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIswInPeriod;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAcceptedIsdInPeriod;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAcceptedIswInPeriod;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.MemoEdit txtOldDeclaration;
		private FensaFen.UI.WinForms.ControlBindingManager cbmFsdCalculation;
		private DevExpress.XtraTab.XtraTabControl tabPages;
		private DevExpress.XtraTab.XtraTabPage tabGrid;
		private DevExpress.XtraTab.XtraTabPage tabNotFound;
		private DevExpress.XtraEditors.LabelControl lblNotFound;
		private DevExpress.XtraEditors.LabelControl lblBranch;
		private DevExpress.XtraEditors.ComboBoxEdit cboBranch;
	}
}
