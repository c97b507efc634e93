namespace CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel
{
	partial class ExportHeaderPanelView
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
			FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(default(FensaFen.UI.Editability));
			FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(default(FensaFen.UI.Editability));
			FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter(default(FensaFen.UI.Editability));
			FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
			FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability));
			FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.MethodOfPayment), default(FensaFen.UI.Editability));
			this.tlpExportHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
			this.lblTransportCharges = new DevExpress.XtraEditors.LabelControl();
			this.lblTransportInland = new DevExpress.XtraEditors.LabelControl();
			this.lblGoodsArrivalInland = new DevExpress.XtraEditors.LabelControl();
			this.lblGoodsDepartureDate = new DevExpress.XtraEditors.LabelControl();
			this.lblOfficeOfExit = new DevExpress.XtraEditors.LabelControl();
			this.elcDestinationCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
			this.lueTransportChargesMop = new DevExpress.XtraEditors.LookUpEdit();
			this.txtTransportIdInland = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.dteGoodsArrivalInland = new DevExpress.XtraEditors.DateEdit();
			this.dteGoodsDepartureDate = new DevExpress.XtraEditors.DateEdit();
			this.dteGoodsDepartureInland = new DevExpress.XtraEditors.DateEdit();
			this.lblGoodsDepartureInland = new DevExpress.XtraEditors.LabelControl();
			this.lblRegisteredConsignor = new DevExpress.XtraEditors.LabelControl();
			this.txtRegisteredConsignor = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.pnlSeals = new System.Windows.Forms.Panel();
			this.pnlRouting = new System.Windows.Forms.Panel();
			this.beOfficeOfExit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.cbmDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			this.tlpExportHeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueTransportChargesMop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTransportIdInland.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsArrivalInland.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsArrivalInland.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureInland.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureInland.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegisteredConsignor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beOfficeOfExit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpExportHeaderPanel
			// 
			this.tlpExportHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpExportHeaderPanel.ColumnCount = 5;
			this.tlpExportHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tlpExportHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tlpExportHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tlpExportHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.tlpExportHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpExportHeaderPanel.Controls.Add(this.lblDestinationCountry, 0, 0);
			this.tlpExportHeaderPanel.Controls.Add(this.lblTransportCharges, 0, 1);
			this.tlpExportHeaderPanel.Controls.Add(this.lblTransportInland, 0, 2);
			this.tlpExportHeaderPanel.Controls.Add(this.lblGoodsArrivalInland, 0, 3);
			this.tlpExportHeaderPanel.Controls.Add(this.lblGoodsDepartureDate, 0, 7);
			this.tlpExportHeaderPanel.Controls.Add(this.lblOfficeOfExit, 0, 8);
			this.tlpExportHeaderPanel.Controls.Add(this.elcDestinationCountry, 1, 0);
			this.tlpExportHeaderPanel.Controls.Add(this.lueTransportChargesMop, 1, 1);
			this.tlpExportHeaderPanel.Controls.Add(this.txtTransportIdInland, 1, 2);
			this.tlpExportHeaderPanel.Controls.Add(this.dteGoodsArrivalInland, 1, 3);
			this.tlpExportHeaderPanel.Controls.Add(this.dteGoodsDepartureDate, 1, 7);
			this.tlpExportHeaderPanel.Controls.Add(this.dteGoodsDepartureInland, 1, 6);
			this.tlpExportHeaderPanel.Controls.Add(this.lblGoodsDepartureInland, 0, 6);
			this.tlpExportHeaderPanel.Controls.Add(this.lblRegisteredConsignor, 0, 9);
			this.tlpExportHeaderPanel.Controls.Add(this.txtRegisteredConsignor, 1, 9);
			this.tlpExportHeaderPanel.Controls.Add(this.pnlSeals, 3, 5);
			this.tlpExportHeaderPanel.Controls.Add(this.pnlRouting, 4, 0);
			this.tlpExportHeaderPanel.Controls.Add(this.beOfficeOfExit, 1, 8);
			this.tlpExportHeaderPanel.Location = new System.Drawing.Point(6, 16);
			this.tlpExportHeaderPanel.Name = "tlpExportHeaderPanel";
			this.tlpExportHeaderPanel.RowCount = 10;
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpExportHeaderPanel.Size = new System.Drawing.Size(500, 208);
			this.tlpExportHeaderPanel.TabIndex = 0;
			// 
			// lblDestinationCountry
			// 
			this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblDestinationCountry.Location = new System.Drawing.Point(8, 6);
			this.lblDestinationCountry.Name = "lblDestinationCountry";
			this.lblDestinationCountry.Size = new System.Drawing.Size(129, 13);
			this.lblDestinationCountry.TabIndex = 0;
			this.lblDestinationCountry.Text = "Destination Country [17a]:";
			// 
			// lblTransportCharges
			// 
			this.lblTransportCharges.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTransportCharges.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTransportCharges.Location = new System.Drawing.Point(20, 32);
			this.lblTransportCharges.Name = "lblTransportCharges";
			this.lblTransportCharges.Size = new System.Drawing.Size(117, 13);
			this.lblTransportCharges.TabIndex = 2;
			this.lblTransportCharges.Text = "Transport Charges MoP:";
			// 
			// lblTransportInland
			// 
			this.lblTransportInland.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTransportInland.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTransportInland.Location = new System.Drawing.Point(16, 58);
			this.lblTransportInland.Name = "lblTransportInland";
			this.lblTransportInland.Size = new System.Drawing.Size(121, 13);
			this.lblTransportInland.TabIndex = 4;
			this.lblTransportInland.Text = "Transport ID Inland [18]:";
			// 
			// lblGoodsArrivalInland
			// 
			this.lblGoodsArrivalInland.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblGoodsArrivalInland.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblGoodsArrivalInland.Location = new System.Drawing.Point(36, 84);
			this.lblGoodsArrivalInland.Name = "lblGoodsArrivalInland";
			this.tlpExportHeaderPanel.SetRowSpan(this.lblGoodsArrivalInland, 3);
			this.lblGoodsArrivalInland.Size = new System.Drawing.Size(101, 13);
			this.lblGoodsArrivalInland.TabIndex = 6;
			this.lblGoodsArrivalInland.Text = "Goods Arrival Inland:";
			// 
			// lblGoodsDepartureDate
			// 
			this.lblGoodsDepartureDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblGoodsDepartureDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblGoodsDepartureDate.Location = new System.Drawing.Point(25, 136);
			this.lblGoodsDepartureDate.Name = "lblGoodsDepartureDate";
			this.lblGoodsDepartureDate.Size = new System.Drawing.Size(112, 13);
			this.lblGoodsDepartureDate.TabIndex = 10;
			this.lblGoodsDepartureDate.Text = "Goods Departure Date:";
			// 
			// lblOfficeOfExit
			// 
			this.lblOfficeOfExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOfficeOfExit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblOfficeOfExit.Location = new System.Drawing.Point(3, 162);
			this.lblOfficeOfExit.Name = "lblOfficeOfExit";
			this.lblOfficeOfExit.Size = new System.Drawing.Size(134, 13);
			this.lblOfficeOfExit.TabIndex = 12;
			this.lblOfficeOfExit.Text = "Customs Office of Exit [29]:";
			// 
			// elcDestinationCountry
			// 
			this.elcDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.elcDestinationCountry.BackColor = System.Drawing.Color.Transparent;
			this.tlpExportHeaderPanel.SetColumnSpan(this.elcDestinationCountry, 3);
			this.elcDestinationCountry.CustomErrorText = "No Country with matching CHIEF code found";
			this.elcDestinationCountry.DataSource = null;
			this.elcDestinationCountry.Location = new System.Drawing.Point(143, 3);
			this.elcDestinationCountry.LookupDescriptor = "Declaration Country Code";
			this.elcDestinationCountry.LookupQuery = null;
			this.elcDestinationCountry.MaxLength = 2;
			this.elcDestinationCountry.Name = "elcDestinationCountry";
			this.elcDestinationCountry.ReadOnly = false;
			this.elcDestinationCountry.Size = new System.Drawing.Size(209, 20);
			this.elcDestinationCountry.TabIndex = 1;
			// 
			// lueTransportChargesMop
			// 
			this.lueTransportChargesMop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpExportHeaderPanel.SetColumnSpan(this.lueTransportChargesMop, 3);
			this.lueTransportChargesMop.Location = new System.Drawing.Point(143, 29);
			this.lueTransportChargesMop.Name = "lueTransportChargesMop";
			this.lueTransportChargesMop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueTransportChargesMop.Properties.ShowFooter = false;
			this.lueTransportChargesMop.Size = new System.Drawing.Size(209, 20);
			this.lueTransportChargesMop.TabIndex = 3;
			// 
			// txtTransportIdInland
			// 
			this.txtTransportIdInland.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpExportHeaderPanel.SetColumnSpan(this.txtTransportIdInland, 3);
			this.txtTransportIdInland.EditMask = "[A-Z0-9 ]{1,27}";
			this.txtTransportIdInland.Location = new System.Drawing.Point(143, 55);
			this.txtTransportIdInland.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtTransportIdInland.Name = "txtTransportIdInland";
			this.txtTransportIdInland.Properties.Mask.EditMask = "[A-Z0-9 ]{1,27}";
			this.txtTransportIdInland.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtTransportIdInland.Properties.Mask.ShowPlaceHolders = false;
			this.txtTransportIdInland.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regExProvider.SetRegExMask(this.txtTransportIdInland, "TransportID");
			this.txtTransportIdInland.SelectAllOnEnter = false;
			this.txtTransportIdInland.ShowPlaceHolders = false;
			this.txtTransportIdInland.Size = new System.Drawing.Size(209, 20);
			this.txtTransportIdInland.TabIndex = 5;
			this.txtTransportIdInland.TextBehavior.CueBannerText = null;
			this.txtTransportIdInland.UseMaskAsDisplayFormat = true;
			// 
			// dteGoodsArrivalInland
			// 
			this.dteGoodsArrivalInland.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dteGoodsArrivalInland.EditValue = null;
			this.dteGoodsArrivalInland.Location = new System.Drawing.Point(143, 81);
			this.dteGoodsArrivalInland.Name = "dteGoodsArrivalInland";
			this.dteGoodsArrivalInland.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteGoodsArrivalInland.Properties.DisplayFormat.FormatString = "g";
			this.dteGoodsArrivalInland.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dteGoodsArrivalInland.Properties.EditFormat.FormatString = "g";
			this.dteGoodsArrivalInland.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dteGoodsArrivalInland.Properties.Mask.EditMask = "g";
			this.dteGoodsArrivalInland.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tlpExportHeaderPanel.SetRowSpan(this.dteGoodsArrivalInland, 3);
			this.dteGoodsArrivalInland.Size = new System.Drawing.Size(102, 20);
			this.dteGoodsArrivalInland.TabIndex = 7;
			// 
			// dteGoodsDepartureDate
			// 
			this.dteGoodsDepartureDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dteGoodsDepartureDate.EditValue = null;
			this.dteGoodsDepartureDate.Location = new System.Drawing.Point(143, 133);
			this.dteGoodsDepartureDate.Name = "dteGoodsDepartureDate";
			this.dteGoodsDepartureDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteGoodsDepartureDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteGoodsDepartureDate.Size = new System.Drawing.Size(102, 20);
			this.dteGoodsDepartureDate.TabIndex = 11;
			// 
			// dteGoodsDepartureInland
			// 
			this.dteGoodsDepartureInland.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dteGoodsDepartureInland.EditValue = null;
			this.dteGoodsDepartureInland.Location = new System.Drawing.Point(143, 107);
			this.dteGoodsDepartureInland.Name = "dteGoodsDepartureInland";
			this.dteGoodsDepartureInland.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteGoodsDepartureInland.Properties.DisplayFormat.FormatString = "g";
			this.dteGoodsDepartureInland.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dteGoodsDepartureInland.Properties.EditFormat.FormatString = "g";
			this.dteGoodsDepartureInland.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dteGoodsDepartureInland.Properties.Mask.EditMask = "g";
			this.dteGoodsDepartureInland.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dteGoodsDepartureInland.Size = new System.Drawing.Size(102, 20);
			this.dteGoodsDepartureInland.TabIndex = 9;
			// 
			// lblGoodsDepartureInland
			// 
			this.lblGoodsDepartureInland.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblGoodsDepartureInland.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblGoodsDepartureInland.Location = new System.Drawing.Point(18, 110);
			this.lblGoodsDepartureInland.Name = "lblGoodsDepartureInland";
			this.lblGoodsDepartureInland.Size = new System.Drawing.Size(119, 13);
			this.lblGoodsDepartureInland.TabIndex = 8;
			this.lblGoodsDepartureInland.Text = "Goods Departure Inland:";
			// 
			// lblRegisteredConsignor
			// 
			this.lblRegisteredConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblRegisteredConsignor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblRegisteredConsignor.Location = new System.Drawing.Point(7, 188);
			this.lblRegisteredConsignor.Name = "lblRegisteredConsignor";
			this.lblRegisteredConsignor.Size = new System.Drawing.Size(130, 13);
			this.lblRegisteredConsignor.TabIndex = 14;
			this.lblRegisteredConsignor.Text = "Registered Consignor [44]:";
			// 
			// txtRegisteredConsignor
			// 
			this.txtRegisteredConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpExportHeaderPanel.SetColumnSpan(this.txtRegisteredConsignor, 2);
			this.txtRegisteredConsignor.EditMask = "[A-Z0-9]{12}";
			this.txtRegisteredConsignor.Location = new System.Drawing.Point(143, 185);
			this.txtRegisteredConsignor.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtRegisteredConsignor.Name = "txtRegisteredConsignor";
			this.txtRegisteredConsignor.Properties.Mask.EditMask = "[A-Z0-9]{12}";
			this.txtRegisteredConsignor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtRegisteredConsignor.Properties.Mask.ShowPlaceHolders = false;
			this.txtRegisteredConsignor.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regExProvider.SetRegExMask(this.txtRegisteredConsignor, "RegisteredConsignor");
			this.txtRegisteredConsignor.SelectAllOnEnter = false;
			this.txtRegisteredConsignor.ShowPlaceHolders = false;
			this.txtRegisteredConsignor.Size = new System.Drawing.Size(184, 20);
			this.txtRegisteredConsignor.TabIndex = 15;
			this.txtRegisteredConsignor.TextBehavior.CueBannerText = null;
			this.txtRegisteredConsignor.UseMaskAsDisplayFormat = true;
			// 
			// pnlSeals
			// 
			this.pnlSeals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpExportHeaderPanel.SetColumnSpan(this.pnlSeals, 2);
			this.pnlSeals.Location = new System.Drawing.Point(333, 97);
			this.pnlSeals.Name = "pnlSeals";
			this.tlpExportHeaderPanel.SetRowSpan(this.pnlSeals, 5);
			this.pnlSeals.Size = new System.Drawing.Size(164, 108);
			this.pnlSeals.TabIndex = 17;
			// 
			// pnlRouting
			// 
			this.pnlRouting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRouting.Location = new System.Drawing.Point(358, 3);
			this.pnlRouting.Name = "pnlRouting";
			this.tlpExportHeaderPanel.SetRowSpan(this.pnlRouting, 4);
			this.pnlRouting.Size = new System.Drawing.Size(139, 82);
			this.pnlRouting.TabIndex = 16;
			// 
			// beOfficeOfExit
			// 
			this.beOfficeOfExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.beOfficeOfExit.EditMask = "[A-Z][A-Z][A-Z0-9]{6}";
			this.beOfficeOfExit.Location = new System.Drawing.Point(143, 159);
			this.beOfficeOfExit.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beOfficeOfExit.Name = "beOfficeOfExit";
			this.beOfficeOfExit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beOfficeOfExit.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{6}";
			this.beOfficeOfExit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beOfficeOfExit.Properties.Mask.ShowPlaceHolders = false;
			this.beOfficeOfExit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.regExProvider.SetRegExMask(this.beOfficeOfExit, "EuCustomsOffice");
			this.beOfficeOfExit.ShowPlaceHolders = false;
			this.beOfficeOfExit.Size = new System.Drawing.Size(102, 20);
			this.beOfficeOfExit.TabIndex = 13;
			this.beOfficeOfExit.TextBehavior.CueBannerText = null;
			this.beOfficeOfExit.UseMaskAsDisplayFormat = true;
			// 
			// cbmDeclaration
			// 
			this.cbmDeclaration.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
			dateConverter1.FormatString = "g";
			dateConverter2.FormatString = "g";
			listConverter1.ListSource = null;
			this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteGoodsArrivalInland, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "SadHeader.GoodsArrivalInland", dateConverter1));
			this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteGoodsDepartureInland, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "SadHeader.GoodsDepartureInland", dateConverter2));
			this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteGoodsDepartureDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "SadHeader.GoodsDepartureDate", dateConverter3));
			this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRegisteredConsignor, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "SadHeader.RegisteredConsignorEori", defaultConverter1));
			this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportIdInland, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "SadHeader.TransportIdentityInland", defaultConverter2));
			this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueTransportChargesMop, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "SadHeader.MethodOfPayment", listConverter1));
			// 
			// ExportHeaderPanelView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpExportHeaderPanel);
			this.Name = "ExportHeaderPanelView";
			this.Size = new System.Drawing.Size(512, 240);
			this.tlpExportHeaderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lueTransportChargesMop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTransportIdInland.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsArrivalInland.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsArrivalInland.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureInland.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteGoodsDepartureInland.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegisteredConsignor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beOfficeOfExit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpExportHeaderPanel;
		private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
		internal DevExpress.XtraEditors.LabelControl lblTransportCharges;
		internal DevExpress.XtraEditors.LabelControl lblTransportInland;
		internal DevExpress.XtraEditors.LabelControl lblGoodsArrivalInland;
		internal DevExpress.XtraEditors.LabelControl lblGoodsDepartureDate;
		private DevExpress.XtraEditors.LabelControl lblOfficeOfExit;
		private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestinationCountry;
		internal DevExpress.XtraEditors.LookUpEdit lueTransportChargesMop;
		internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportIdInland;
		internal DevExpress.XtraEditors.DateEdit dteGoodsArrivalInland;
		internal DevExpress.XtraEditors.DateEdit dteGoodsDepartureDate;
		internal DevExpress.XtraEditors.DateEdit dteGoodsDepartureInland;
		internal DevExpress.XtraEditors.LabelControl lblGoodsDepartureInland;
		private DevExpress.XtraEditors.LabelControl lblRegisteredConsignor;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRegisteredConsignor;
		internal System.Windows.Forms.Panel pnlSeals;
		internal System.Windows.Forms.Panel pnlRouting;
		private FensaFen.UI.WinForms.ControlBindingManager cbmDeclaration;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beOfficeOfExit;
	}
}
