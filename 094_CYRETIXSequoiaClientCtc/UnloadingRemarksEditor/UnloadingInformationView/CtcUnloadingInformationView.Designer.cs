namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.UnloadingInformationView
{
    partial class CtcUnloadingInfomationView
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
            this.lblUnloadingDate = new DevExpress.XtraEditors.LabelControl();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.beDestinationTrader = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPartyId = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomsOfficeOfDestination = new DevExpress.XtraEditors.LabelControl();
            this.beCustomsOfficeOfDestination = new DevExpress.XtraEditors.ButtonEdit();
            this.dptUnlaodingDateTime = new DevExpress.XtraEditors.DateEdit();
            this.txtDestinationTraderName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblPartyName = new DevExpress.XtraEditors.LabelControl();
            this.lblStateOfSeals = new DevExpress.XtraEditors.LabelControl();
            this.rgStateOfSeals = new DevExpress.XtraEditors.RadioGroup();
            this.chkUnloadingComplete = new DevExpress.XtraEditors.CheckEdit();
            this.lblUnloadingResults = new DevExpress.XtraEditors.LabelControl();
            this.rgUnloadingResults = new DevExpress.XtraEditors.RadioGroup();
            this.lblRemarks = new DevExpress.XtraEditors.LabelControl();
            this.lblOtherThingsToReport = new DevExpress.XtraEditors.LabelControl();
            this.meRemarks = new DevExpress.XtraEditors.MemoEdit();
            this.meOtherThingsToReport = new DevExpress.XtraEditors.MemoEdit();
            this.lblExpectedGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.pnlActualTransportEquipmentPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlExpectedDepartureTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlActualDepartureTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlExpectedSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlActualSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlExpectedTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlActualTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlExpectedAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlActualAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlExpectedTransportEquipmentPlaceHolder = new System.Windows.Forms.Panel();
            this.lblExpected = new DevExpress.XtraEditors.LabelControl();
            this.tlpActual = new System.Windows.Forms.TableLayoutPanel();
            this.txtActualUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblActualUCR = new DevExpress.XtraEditors.LabelControl();
            this.txtActualGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblActualGrossmass = new DevExpress.XtraEditors.LabelControl();
            this.lblActual = new DevExpress.XtraEditors.LabelControl();
            this.tlpExpected = new System.Windows.Forms.TableLayoutPanel();
            this.lblExpectedUCR = new DevExpress.XtraEditors.LabelControl();
            this.txtExpectedUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtExpectedGrossmass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpRemarks = new System.Windows.Forms.TableLayoutPanel();
            this.grpConsignmentData = new System.Windows.Forms.GroupBox();
            this.pnlActualRoutingCountriesPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpGrids = new System.Windows.Forms.TableLayoutPanel();
            this.pnlExpectedRoutingCountriesPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationTrader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptUnlaodingDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptUnlaodingDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationTraderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgStateOfSeals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnloadingComplete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnloadingResults.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meOtherThingsToReport.Properties)).BeginInit();
            this.tlpActual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualGrossMass.Properties)).BeginInit();
            this.tlpExpected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedGrossmass.Properties)).BeginInit();
            this.tlpRemarks.SuspendLayout();
            this.grpConsignmentData.SuspendLayout();
            this.tlpGrids.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUnloadingDate
            // 
            this.lblUnloadingDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnloadingDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUnloadingDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUnloadingDate.Location = new System.Drawing.Point(3, 7);
            this.lblUnloadingDate.Name = "lblUnloadingDate";
            this.lblUnloadingDate.Size = new System.Drawing.Size(141, 13);
            this.lblUnloadingDate.TabIndex = 0;
            this.lblUnloadingDate.Tag = "";
            this.lblUnloadingDate.Text = "Unloading date";
            // 
            // tlpHeader
            // 
            this.tlpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.ColumnCount = 10;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 517F));
            this.tlpHeader.Controls.Add(this.lblUnloadingDate, 0, 0);
            this.tlpHeader.Controls.Add(this.lblPartyType, 0, 4);
            this.tlpHeader.Controls.Add(this.beDestinationTrader, 1, 4);
            this.tlpHeader.Controls.Add(this.lblPartyId, 1, 3);
            this.tlpHeader.Controls.Add(this.lblCustomsOfficeOfDestination, 0, 5);
            this.tlpHeader.Controls.Add(this.beCustomsOfficeOfDestination, 1, 5);
            this.tlpHeader.Controls.Add(this.dptUnlaodingDateTime, 1, 0);
            this.tlpHeader.Controls.Add(this.txtDestinationTraderName, 4, 4);
            this.tlpHeader.Controls.Add(this.lblPartyName, 4, 3);
            this.tlpHeader.Controls.Add(this.lblStateOfSeals, 0, 2);
            this.tlpHeader.Controls.Add(this.rgStateOfSeals, 1, 2);
            this.tlpHeader.Controls.Add(this.chkUnloadingComplete, 3, 0);
            this.tlpHeader.Controls.Add(this.lblUnloadingResults, 0, 1);
            this.tlpHeader.Controls.Add(this.rgUnloadingResults, 1, 1);
            this.tlpHeader.Location = new System.Drawing.Point(8, 8);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 6;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.Size = new System.Drawing.Size(750, 163);
            this.tlpHeader.TabIndex = 0;
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPartyType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPartyType.Location = new System.Drawing.Point(3, 112);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(141, 18);
            this.lblPartyType.TabIndex = 9;
            this.lblPartyType.Text = "Trader at destination";
            this.lblPartyType.Click += new System.EventHandler(this.OnTraderAtDestinationClick);
            // 
            // beDestinationTrader
            // 
            this.beDestinationTrader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.SetColumnSpan(this.beDestinationTrader, 3);
            this.beDestinationTrader.Location = new System.Drawing.Point(150, 111);
            this.beDestinationTrader.Name = "beDestinationTrader";
            this.beDestinationTrader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationTrader.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.beDestinationTrader.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationTrader.Properties.Mask.ShowPlaceHolders = false;
            this.beDestinationTrader.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beDestinationTrader.Size = new System.Drawing.Size(135, 20);
            this.beDestinationTrader.TabIndex = 10;
            this.beDestinationTrader.Tag = "";
            this.beDestinationTrader.Validating += new System.ComponentModel.CancelEventHandler(this.OnEoriValidating);
            // 
            // lblPartyId
            // 
            this.lblPartyId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeader.SetColumnSpan(this.lblPartyId, 3);
            this.lblPartyId.Location = new System.Drawing.Point(150, 94);
            this.lblPartyId.Name = "lblPartyId";
            this.lblPartyId.Size = new System.Drawing.Size(135, 11);
            this.lblPartyId.TabIndex = 7;
            this.lblPartyId.Text = "ID";
            // 
            // lblCustomsOfficeOfDestination
            // 
            this.lblCustomsOfficeOfDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomsOfficeOfDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomsOfficeOfDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomsOfficeOfDestination.Location = new System.Drawing.Point(3, 142);
            this.lblCustomsOfficeOfDestination.Name = "lblCustomsOfficeOfDestination";
            this.lblCustomsOfficeOfDestination.Size = new System.Drawing.Size(141, 13);
            this.lblCustomsOfficeOfDestination.TabIndex = 12;
            this.lblCustomsOfficeOfDestination.Tag = "";
            this.lblCustomsOfficeOfDestination.Text = "Customs office of destination";
            // 
            // beCustomsOfficeOfDestination
            // 
            this.beCustomsOfficeOfDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.SetColumnSpan(this.beCustomsOfficeOfDestination, 3);
            this.beCustomsOfficeOfDestination.Location = new System.Drawing.Point(150, 139);
            this.beCustomsOfficeOfDestination.Name = "beCustomsOfficeOfDestination";
            this.beCustomsOfficeOfDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCustomsOfficeOfDestination.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.beCustomsOfficeOfDestination.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCustomsOfficeOfDestination.Properties.Mask.ShowPlaceHolders = false;
            this.beCustomsOfficeOfDestination.Size = new System.Drawing.Size(135, 20);
            this.beCustomsOfficeOfDestination.TabIndex = 13;
            this.beCustomsOfficeOfDestination.Tag = "7/14";
            // 
            // dptUnlaodingDateTime
            // 
            this.dptUnlaodingDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.SetColumnSpan(this.dptUnlaodingDateTime, 2);
            this.dptUnlaodingDateTime.EditValue = null;
            this.dptUnlaodingDateTime.Location = new System.Drawing.Point(150, 3);
            this.dptUnlaodingDateTime.Name = "dptUnlaodingDateTime";
            this.dptUnlaodingDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dptUnlaodingDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dptUnlaodingDateTime.Size = new System.Drawing.Size(85, 20);
            this.dptUnlaodingDateTime.TabIndex = 1;
            // 
            // txtDestinationTraderName
            // 
            this.txtDestinationTraderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.SetColumnSpan(this.txtDestinationTraderName, 4);
            this.txtDestinationTraderName.EditMask = "";
            this.txtDestinationTraderName.Location = new System.Drawing.Point(291, 111);
            this.txtDestinationTraderName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDestinationTraderName.Name = "txtDestinationTraderName";
            this.txtDestinationTraderName.SelectAllOnEnter = false;
            this.txtDestinationTraderName.ShowPlaceHolders = true;
            this.txtDestinationTraderName.Size = new System.Drawing.Size(294, 20);
            this.txtDestinationTraderName.TabIndex = 11;
            this.txtDestinationTraderName.Tag = "";
            this.txtDestinationTraderName.TextBehavior.CueBannerText = null;
            this.txtDestinationTraderName.UseMaskAsDisplayFormat = false;
            this.txtDestinationTraderName.Validating += new System.ComponentModel.CancelEventHandler(this.OnNameValidating);
            // 
            // lblPartyName
            // 
            this.lblPartyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpHeader.SetColumnSpan(this.lblPartyName, 4);
            this.lblPartyName.Location = new System.Drawing.Point(291, 94);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(294, 11);
            this.lblPartyName.TabIndex = 8;
            this.lblPartyName.Text = "Name";
            // 
            // lblStateOfSeals
            // 
            this.lblStateOfSeals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStateOfSeals.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStateOfSeals.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStateOfSeals.Location = new System.Drawing.Point(3, 61);
            this.lblStateOfSeals.Name = "lblStateOfSeals";
            this.lblStateOfSeals.Size = new System.Drawing.Size(141, 13);
            this.lblStateOfSeals.TabIndex = 5;
            this.lblStateOfSeals.Tag = "";
            this.lblStateOfSeals.Text = "State of Seals";
            // 
            // rgStateOfSeals
            // 
            this.rgStateOfSeals.AutoSizeInLayoutControl = true;
            this.tlpHeader.SetColumnSpan(this.rgStateOfSeals, 3);
            this.rgStateOfSeals.Location = new System.Drawing.Point(150, 57);
            this.rgStateOfSeals.Name = "rgStateOfSeals";
            this.rgStateOfSeals.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgStateOfSeals.Properties.Appearance.Options.UseBackColor = true;
            this.rgStateOfSeals.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgStateOfSeals.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "OK"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Not OK")});
            this.rgStateOfSeals.Size = new System.Drawing.Size(111, 20);
            this.rgStateOfSeals.TabIndex = 6;
            this.rgStateOfSeals.TabStop = false;
            this.rgStateOfSeals.SelectedIndexChanged += new System.EventHandler(this.OnStateOfSealsChanged);
            // 
            // chkUnloadingComplete
            // 
            this.chkUnloadingComplete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpHeader.SetColumnSpan(this.chkUnloadingComplete, 2);
            this.chkUnloadingComplete.Location = new System.Drawing.Point(250, 4);
            this.chkUnloadingComplete.Name = "chkUnloadingComplete";
            this.chkUnloadingComplete.Properties.Caption = "Unloading complete";
            this.chkUnloadingComplete.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkUnloadingComplete.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.chkUnloadingComplete.Size = new System.Drawing.Size(120, 19);
            this.chkUnloadingComplete.TabIndex = 2;
            // 
            // lblUnloadingResults
            // 
            this.lblUnloadingResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnloadingResults.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUnloadingResults.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUnloadingResults.Location = new System.Drawing.Point(3, 34);
            this.lblUnloadingResults.Name = "lblUnloadingResults";
            this.lblUnloadingResults.Size = new System.Drawing.Size(141, 13);
            this.lblUnloadingResults.TabIndex = 3;
            this.lblUnloadingResults.Tag = "";
            this.lblUnloadingResults.Text = "Unloading results";
            // 
            // rgUnloadingResults
            // 
            this.rgUnloadingResults.AutoSizeInLayoutControl = true;
            this.tlpHeader.SetColumnSpan(this.rgUnloadingResults, 4);
            this.rgUnloadingResults.Location = new System.Drawing.Point(150, 30);
            this.rgUnloadingResults.Name = "rgUnloadingResults";
            this.rgUnloadingResults.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUnloadingResults.Properties.Appearance.Options.UseBackColor = true;
            this.rgUnloadingResults.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUnloadingResults.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satisfactory"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Unsatisfactory")});
            this.rgUnloadingResults.Size = new System.Drawing.Size(189, 20);
            this.rgUnloadingResults.TabIndex = 4;
            this.rgUnloadingResults.TabStop = false;
            this.rgUnloadingResults.SelectedIndexChanged += new System.EventHandler(this.OnUnloadingResultsChanged);
            // 
            // lblRemarks
            // 
            this.lblRemarks.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemarks.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemarks.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblRemarks.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemarks.Location = new System.Drawing.Point(26, 7);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(118, 13);
            this.lblRemarks.TabIndex = 0;
            this.lblRemarks.Tag = "";
            this.lblRemarks.Text = "Remarks";
            // 
            // lblOtherThingsToReport
            // 
            this.lblOtherThingsToReport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOtherThingsToReport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOtherThingsToReport.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblOtherThingsToReport.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOtherThingsToReport.Location = new System.Drawing.Point(394, 7);
            this.lblOtherThingsToReport.Name = "lblOtherThingsToReport";
            this.lblOtherThingsToReport.Size = new System.Drawing.Size(108, 13);
            this.lblOtherThingsToReport.TabIndex = 2;
            this.lblOtherThingsToReport.Tag = "";
            this.lblOtherThingsToReport.Text = "Other things to report";
            // 
            // meRemarks
            // 
            this.meRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meRemarks.Location = new System.Drawing.Point(150, 3);
            this.meRemarks.Name = "meRemarks";
            this.meRemarks.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.meRemarks.Properties.MaxLength = 512;
            this.tlpRemarks.SetRowSpan(this.meRemarks, 2);
            this.meRemarks.Size = new System.Drawing.Size(238, 60);
            this.meRemarks.TabIndex = 1;
            this.meRemarks.Tag = "6/8";
            // 
            // meOtherThingsToReport
            // 
            this.meOtherThingsToReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meOtherThingsToReport.Location = new System.Drawing.Point(508, 3);
            this.meOtherThingsToReport.Name = "meOtherThingsToReport";
            this.meOtherThingsToReport.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.meOtherThingsToReport.Properties.MaxLength = 512;
            this.tlpRemarks.SetRowSpan(this.meOtherThingsToReport, 2);
            this.meOtherThingsToReport.Size = new System.Drawing.Size(239, 60);
            this.meOtherThingsToReport.TabIndex = 3;
            this.meOtherThingsToReport.Tag = "6/8";
            // 
            // lblExpectedGrossMass
            // 
            this.lblExpectedGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpectedGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExpectedGrossMass.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblExpectedGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblExpectedGrossMass.Location = new System.Drawing.Point(3, 29);
            this.lblExpectedGrossMass.Name = "lblExpectedGrossMass";
            this.lblExpectedGrossMass.Size = new System.Drawing.Size(57, 14);
            this.lblExpectedGrossMass.TabIndex = 1;
            this.lblExpectedGrossMass.Tag = "";
            this.lblExpectedGrossMass.Text = "Gross mass";
            // 
            // pnlActualTransportEquipmentPlaceHolder
            // 
            this.pnlActualTransportEquipmentPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActualTransportEquipmentPlaceHolder.Location = new System.Drawing.Point(371, 28);
            this.pnlActualTransportEquipmentPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActualTransportEquipmentPlaceHolder.Name = "pnlActualTransportEquipmentPlaceHolder";
            this.pnlActualTransportEquipmentPlaceHolder.Size = new System.Drawing.Size(363, 27);
            this.pnlActualTransportEquipmentPlaceHolder.TabIndex = 6;
            this.pnlActualTransportEquipmentPlaceHolder.Tag = "";
            // 
            // pnlExpectedDepartureTransportMeansPlaceHolder
            // 
            this.pnlExpectedDepartureTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpectedDepartureTransportMeansPlaceHolder.Location = new System.Drawing.Point(0, 56);
            this.pnlExpectedDepartureTransportMeansPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpectedDepartureTransportMeansPlaceHolder.Name = "pnlExpectedDepartureTransportMeansPlaceHolder";
            this.pnlExpectedDepartureTransportMeansPlaceHolder.Size = new System.Drawing.Size(362, 28);
            this.pnlExpectedDepartureTransportMeansPlaceHolder.TabIndex = 7;
            this.pnlExpectedDepartureTransportMeansPlaceHolder.Tag = "";
            // 
            // pnlActualDepartureTransportMeansPlaceHolder
            // 
            this.pnlActualDepartureTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActualDepartureTransportMeansPlaceHolder.Location = new System.Drawing.Point(371, 56);
            this.pnlActualDepartureTransportMeansPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActualDepartureTransportMeansPlaceHolder.Name = "pnlActualDepartureTransportMeansPlaceHolder";
            this.pnlActualDepartureTransportMeansPlaceHolder.Size = new System.Drawing.Size(363, 28);
            this.pnlActualDepartureTransportMeansPlaceHolder.TabIndex = 8;
            this.pnlActualDepartureTransportMeansPlaceHolder.Tag = "";
            // 
            // pnlExpectedSupportingDocumentsPlaceHolder
            // 
            this.pnlExpectedSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpectedSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(0, 85);
            this.pnlExpectedSupportingDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpectedSupportingDocumentsPlaceHolder.Name = "pnlExpectedSupportingDocumentsPlaceHolder";
            this.pnlExpectedSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(362, 27);
            this.pnlExpectedSupportingDocumentsPlaceHolder.TabIndex = 9;
            this.pnlExpectedSupportingDocumentsPlaceHolder.Tag = "";
            // 
            // pnlActualSupportingDocumentsPlaceHolder
            // 
            this.pnlActualSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActualSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(371, 85);
            this.pnlActualSupportingDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActualSupportingDocumentsPlaceHolder.Name = "pnlActualSupportingDocumentsPlaceHolder";
            this.pnlActualSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(363, 27);
            this.pnlActualSupportingDocumentsPlaceHolder.TabIndex = 10;
            this.pnlActualSupportingDocumentsPlaceHolder.Tag = "";
            // 
            // pnlExpectedTransportDocumentsPlaceHolder
            // 
            this.pnlExpectedTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpectedTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(0, 113);
            this.pnlExpectedTransportDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpectedTransportDocumentsPlaceHolder.Name = "pnlExpectedTransportDocumentsPlaceHolder";
            this.pnlExpectedTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(362, 27);
            this.pnlExpectedTransportDocumentsPlaceHolder.TabIndex = 11;
            this.pnlExpectedTransportDocumentsPlaceHolder.Tag = "";
            // 
            // pnlActualTransportDocumentsPlaceHolder
            // 
            this.pnlActualTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActualTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(371, 113);
            this.pnlActualTransportDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActualTransportDocumentsPlaceHolder.Name = "pnlActualTransportDocumentsPlaceHolder";
            this.pnlActualTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(363, 27);
            this.pnlActualTransportDocumentsPlaceHolder.TabIndex = 12;
            this.pnlActualTransportDocumentsPlaceHolder.Tag = "";
            // 
            // pnlExpectedAdditionalReferencesPlaceHolder
            // 
            this.pnlExpectedAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpectedAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(0, 141);
            this.pnlExpectedAdditionalReferencesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpectedAdditionalReferencesPlaceHolder.Name = "pnlExpectedAdditionalReferencesPlaceHolder";
            this.pnlExpectedAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(362, 28);
            this.pnlExpectedAdditionalReferencesPlaceHolder.TabIndex = 13;
            this.pnlExpectedAdditionalReferencesPlaceHolder.Tag = "";
            // 
            // pnlActualAdditionalReferencesPlaceHolder
            // 
            this.pnlActualAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActualAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(371, 141);
            this.pnlActualAdditionalReferencesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActualAdditionalReferencesPlaceHolder.Name = "pnlActualAdditionalReferencesPlaceHolder";
            this.pnlActualAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(363, 28);
            this.pnlActualAdditionalReferencesPlaceHolder.TabIndex = 14;
            this.pnlActualAdditionalReferencesPlaceHolder.Tag = "";
            // 
            // pnlExpectedTransportEquipmentPlaceHolder
            // 
            this.pnlExpectedTransportEquipmentPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpectedTransportEquipmentPlaceHolder.Location = new System.Drawing.Point(0, 28);
            this.pnlExpectedTransportEquipmentPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpectedTransportEquipmentPlaceHolder.Name = "pnlExpectedTransportEquipmentPlaceHolder";
            this.pnlExpectedTransportEquipmentPlaceHolder.Size = new System.Drawing.Size(362, 27);
            this.pnlExpectedTransportEquipmentPlaceHolder.TabIndex = 5;
            this.pnlExpectedTransportEquipmentPlaceHolder.Tag = "";
            // 
            // lblExpected
            // 
            this.lblExpected.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpected.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblExpected.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExpected.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblExpected.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpExpected.SetColumnSpan(this.lblExpected, 2);
            this.lblExpected.Location = new System.Drawing.Point(3, 3);
            this.lblExpected.Name = "lblExpected";
            this.lblExpected.Size = new System.Drawing.Size(61, 19);
            this.lblExpected.TabIndex = 0;
            this.lblExpected.Tag = "";
            this.lblExpected.Text = "Expected";
            // 
            // tlpActual
            // 
            this.tlpActual.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tlpActual.ColumnCount = 3;
            this.tlpActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpActual.Controls.Add(this.txtActualUcr, 1, 2);
            this.tlpActual.Controls.Add(this.lblActualUCR, 0, 2);
            this.tlpActual.Controls.Add(this.txtActualGrossMass, 1, 1);
            this.tlpActual.Controls.Add(this.lblActualGrossmass, 0, 1);
            this.tlpActual.Controls.Add(this.lblActual, 0, 0);
            this.tlpActual.Location = new System.Drawing.Point(380, 20);
            this.tlpActual.Name = "tlpActual";
            this.tlpActual.RowCount = 3;
            this.tlpActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.85F));
            this.tlpActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.08F));
            this.tlpActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.07F));
            this.tlpActual.Size = new System.Drawing.Size(248, 73);
            this.tlpActual.TabIndex = 1;
            // 
            // txtActualUcr
            // 
            this.txtActualUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpActual.SetColumnSpan(this.txtActualUcr, 2);
            this.txtActualUcr.EditMask = "[A-Z0-9-]{0,22}";
            this.txtActualUcr.Location = new System.Drawing.Point(64, 51);
            this.txtActualUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtActualUcr.Name = "txtActualUcr";
            this.txtActualUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
            this.txtActualUcr.Properties.Mask.IgnoreMaskBlank = false;
            this.txtActualUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtActualUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualUcr.SelectAllOnEnter = true;
            this.txtActualUcr.ShowPlaceHolders = false;
            this.txtActualUcr.Size = new System.Drawing.Size(181, 20);
            this.txtActualUcr.TabIndex = 3;
            this.txtActualUcr.TabStop = false;
            this.txtActualUcr.Tag = "Consignment/UCR";
            this.txtActualUcr.TextBehavior.CueBannerText = null;
            this.txtActualUcr.TextBehavior.SelectAllOnEnter = true;
            this.txtActualUcr.UseMaskAsDisplayFormat = false;
            // 
            // lblActualUCR
            // 
            this.lblActualUCR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActualUCR.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblActualUCR.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblActualUCR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblActualUCR.Location = new System.Drawing.Point(3, 53);
            this.lblActualUCR.Name = "lblActualUCR";
            this.lblActualUCR.Size = new System.Drawing.Size(55, 14);
            this.lblActualUCR.TabIndex = 3;
            this.lblActualUCR.Tag = "";
            this.lblActualUCR.Text = "UCR";
            // 
            // txtActualGrossMass
            // 
            this.txtActualGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtActualGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtActualGrossMass.Location = new System.Drawing.Point(64, 28);
            this.txtActualGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtActualGrossMass.Name = "txtActualGrossMass";
            this.txtActualGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtActualGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtActualGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtActualGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtActualGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtActualGrossMass.SelectAllOnEnter = true;
            this.txtActualGrossMass.ShowPlaceHolders = false;
            this.txtActualGrossMass.Size = new System.Drawing.Size(128, 20);
            this.txtActualGrossMass.TabIndex = 2;
            this.txtActualGrossMass.Tag = "Consignment/grossMass";
            this.txtActualGrossMass.TextBehavior.CueBannerText = null;
            this.txtActualGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtActualGrossMass.UseMaskAsDisplayFormat = false;
            this.txtActualGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblActualGrossmass
            // 
            this.lblActualGrossmass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActualGrossmass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblActualGrossmass.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblActualGrossmass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblActualGrossmass.Location = new System.Drawing.Point(3, 30);
            this.lblActualGrossmass.Name = "lblActualGrossmass";
            this.lblActualGrossmass.Size = new System.Drawing.Size(55, 13);
            this.lblActualGrossmass.TabIndex = 1;
            this.lblActualGrossmass.Tag = "";
            this.lblActualGrossmass.Text = "Gross mass";
            // 
            // lblActual
            // 
            this.lblActual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActual.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblActual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblActual.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblActual.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblActual.Location = new System.Drawing.Point(3, 4);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new System.Drawing.Size(42, 17);
            this.lblActual.TabIndex = 0;
            this.lblActual.Tag = "";
            this.lblActual.Text = "Actual";
            // 
            // tlpExpected
            // 
            this.tlpExpected.ColumnCount = 3;
            this.tlpExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpExpected.Controls.Add(this.lblExpectedUCR, 0, 2);
            this.tlpExpected.Controls.Add(this.lblExpectedGrossMass, 0, 1);
            this.tlpExpected.Controls.Add(this.txtExpectedUcr, 1, 2);
            this.tlpExpected.Controls.Add(this.lblExpected, 0, 0);
            this.tlpExpected.Controls.Add(this.txtExpectedGrossmass, 1, 1);
            this.tlpExpected.Location = new System.Drawing.Point(9, 20);
            this.tlpExpected.Name = "tlpExpected";
            this.tlpExpected.RowCount = 3;
            this.tlpExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.84641F));
            this.tlpExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.08309F));
            this.tlpExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.0705F));
            this.tlpExpected.Size = new System.Drawing.Size(252, 73);
            this.tlpExpected.TabIndex = 0;
            // 
            // lblExpectedUCR
            // 
            this.lblExpectedUCR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExpectedUCR.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExpectedUCR.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblExpectedUCR.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblExpectedUCR.Location = new System.Drawing.Point(3, 53);
            this.lblExpectedUCR.Name = "lblExpectedUCR";
            this.lblExpectedUCR.Size = new System.Drawing.Size(57, 14);
            this.lblExpectedUCR.TabIndex = 2;
            this.lblExpectedUCR.Tag = "";
            this.lblExpectedUCR.Text = "UCR";
            // 
            // txtExpectedUcr
            // 
            this.txtExpectedUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpExpected.SetColumnSpan(this.txtExpectedUcr, 2);
            this.txtExpectedUcr.EditMask = "[A-Z0-9-]{0,22}";
            this.txtExpectedUcr.Location = new System.Drawing.Point(73, 51);
            this.txtExpectedUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExpectedUcr.Name = "txtExpectedUcr";
            this.txtExpectedUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
            this.txtExpectedUcr.Properties.Mask.IgnoreMaskBlank = false;
            this.txtExpectedUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExpectedUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtExpectedUcr.SelectAllOnEnter = true;
            this.txtExpectedUcr.ShowPlaceHolders = false;
            this.txtExpectedUcr.Size = new System.Drawing.Size(177, 20);
            this.txtExpectedUcr.TabIndex = 3;
            this.txtExpectedUcr.TabStop = false;
            this.txtExpectedUcr.Tag = "Consignment/UCR";
            this.txtExpectedUcr.TextBehavior.CueBannerText = null;
            this.txtExpectedUcr.TextBehavior.SelectAllOnEnter = true;
            this.txtExpectedUcr.UseMaskAsDisplayFormat = false;
            // 
            // txtExpectedGrossmass
            // 
            this.txtExpectedGrossmass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpectedGrossmass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtExpectedGrossmass.Location = new System.Drawing.Point(73, 28);
            this.txtExpectedGrossmass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExpectedGrossmass.Name = "txtExpectedGrossmass";
            this.txtExpectedGrossmass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExpectedGrossmass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExpectedGrossmass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtExpectedGrossmass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExpectedGrossmass.Properties.Mask.ShowPlaceHolders = false;
            this.txtExpectedGrossmass.SelectAllOnEnter = true;
            this.txtExpectedGrossmass.ShowPlaceHolders = false;
            this.txtExpectedGrossmass.Size = new System.Drawing.Size(128, 20);
            this.txtExpectedGrossmass.TabIndex = 2;
            this.txtExpectedGrossmass.TabStop = false;
            this.txtExpectedGrossmass.Tag = "Consignment/grossMass";
            this.txtExpectedGrossmass.TextBehavior.CueBannerText = null;
            this.txtExpectedGrossmass.TextBehavior.SelectAllOnEnter = true;
            this.txtExpectedGrossmass.UseMaskAsDisplayFormat = false;
            this.txtExpectedGrossmass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // tlpRemarks
            // 
            this.tlpRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemarks.ColumnCount = 4;
            this.tlpRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tlpRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRemarks.Controls.Add(this.lblRemarks, 0, 0);
            this.tlpRemarks.Controls.Add(this.lblOtherThingsToReport, 2, 0);
            this.tlpRemarks.Controls.Add(this.meRemarks, 1, 0);
            this.tlpRemarks.Controls.Add(this.meOtherThingsToReport, 3, 0);
            this.tlpRemarks.Location = new System.Drawing.Point(8, 169);
            this.tlpRemarks.Name = "tlpRemarks";
            this.tlpRemarks.RowCount = 2;
            this.tlpRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tlpRemarks.Size = new System.Drawing.Size(750, 66);
            this.tlpRemarks.TabIndex = 1;
            // 
            // grpConsignmentData
            // 
            this.grpConsignmentData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConsignmentData.Controls.Add(this.tlpActual);
            this.grpConsignmentData.Controls.Add(this.tlpExpected);
            this.grpConsignmentData.Location = new System.Drawing.Point(8, 236);
            this.grpConsignmentData.Name = "grpConsignmentData";
            this.grpConsignmentData.Size = new System.Drawing.Size(750, 287);
            this.grpConsignmentData.TabIndex = 2;
            this.grpConsignmentData.TabStop = false;
            this.grpConsignmentData.Text = "Consignment Data";
            // 
            // pnlActualRoutingCountriesPlaceHolder
            // 
            this.pnlActualRoutingCountriesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlActualRoutingCountriesPlaceHolder.Location = new System.Drawing.Point(371, 0);
            this.pnlActualRoutingCountriesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActualRoutingCountriesPlaceHolder.Name = "pnlActualRoutingCountriesPlaceHolder";
            this.pnlActualRoutingCountriesPlaceHolder.Size = new System.Drawing.Size(363, 28);
            this.pnlActualRoutingCountriesPlaceHolder.TabIndex = 4;
            this.pnlActualRoutingCountriesPlaceHolder.Tag = "";
            // 
            // tlpGrids
            // 
            this.tlpGrids.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGrids.ColumnCount = 3;
            this.tlpGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpGrids.Controls.Add(this.pnlActualRoutingCountriesPlaceHolder, 2, 0);
            this.tlpGrids.Controls.Add(this.pnlExpectedRoutingCountriesPlaceHolder, 0, 0);
            this.tlpGrids.Controls.Add(this.pnlExpectedTransportEquipmentPlaceHolder, 0, 1);
            this.tlpGrids.Controls.Add(this.pnlExpectedDepartureTransportMeansPlaceHolder, 0, 3);
            this.tlpGrids.Controls.Add(this.pnlExpectedSupportingDocumentsPlaceHolder, 0, 5);
            this.tlpGrids.Controls.Add(this.pnlActualAdditionalReferencesPlaceHolder, 2, 9);
            this.tlpGrids.Controls.Add(this.pnlActualTransportEquipmentPlaceHolder, 2, 1);
            this.tlpGrids.Controls.Add(this.pnlActualTransportDocumentsPlaceHolder, 2, 7);
            this.tlpGrids.Controls.Add(this.pnlExpectedTransportDocumentsPlaceHolder, 0, 7);
            this.tlpGrids.Controls.Add(this.pnlActualSupportingDocumentsPlaceHolder, 2, 5);
            this.tlpGrids.Controls.Add(this.pnlActualDepartureTransportMeansPlaceHolder, 2, 3);
            this.tlpGrids.Controls.Add(this.pnlExpectedAdditionalReferencesPlaceHolder, 0, 9);
            this.tlpGrids.Location = new System.Drawing.Point(17, 337);
            this.tlpGrids.Name = "tlpGrids";
            this.tlpGrids.RowCount = 10;
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGrids.Size = new System.Drawing.Size(734, 169);
            this.tlpGrids.TabIndex = 2;
            // 
            // pnlExpectedRoutingCountriesPlaceHolder
            // 
            this.pnlExpectedRoutingCountriesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExpectedRoutingCountriesPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.pnlExpectedRoutingCountriesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpectedRoutingCountriesPlaceHolder.Name = "pnlExpectedRoutingCountriesPlaceHolder";
            this.pnlExpectedRoutingCountriesPlaceHolder.Size = new System.Drawing.Size(362, 28);
            this.pnlExpectedRoutingCountriesPlaceHolder.TabIndex = 3;
            this.pnlExpectedRoutingCountriesPlaceHolder.Tag = "";
            // 
            // CtcUnloadingInfomationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpGrids);
            this.Controls.Add(this.tlpRemarks);
            this.Controls.Add(this.tlpHeader);
            this.Controls.Add(this.grpConsignmentData);
            this.Name = "CtcUnloadingInfomationView";
            this.Size = new System.Drawing.Size(766, 540);
            this.tlpHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationTrader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptUnlaodingDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptUnlaodingDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationTraderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgStateOfSeals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnloadingComplete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUnloadingResults.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meOtherThingsToReport.Properties)).EndInit();
            this.tlpActual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtActualUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualGrossMass.Properties)).EndInit();
            this.tlpExpected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedGrossmass.Properties)).EndInit();
            this.tlpRemarks.ResumeLayout(false);
            this.grpConsignmentData.ResumeLayout(false);
            this.tlpGrids.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblUnloadingDate;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private DevExpress.XtraEditors.LabelControl lblUnloadingResults;
        private DevExpress.XtraEditors.LabelControl lblPartyId;
        private DevExpress.XtraEditors.LabelControl lblPartyName;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
        private DevExpress.XtraEditors.ButtonEdit beDestinationTrader;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDestinationTraderName;
        private DevExpress.XtraEditors.LabelControl lblCustomsOfficeOfDestination;
        private DevExpress.XtraEditors.ButtonEdit beCustomsOfficeOfDestination;
        private DevExpress.XtraEditors.MemoEdit meRemarks;
        private DevExpress.XtraEditors.LabelControl lblOtherThingsToReport;
        private DevExpress.XtraEditors.MemoEdit meOtherThingsToReport;
        private DevExpress.XtraEditors.LabelControl lblRemarks;
        private DevExpress.XtraEditors.LabelControl lblExpected;
        private DevExpress.XtraEditors.LabelControl lblExpectedGrossMass;
        private System.Windows.Forms.Panel pnlActualTransportEquipmentPlaceHolder;
        private System.Windows.Forms.Panel pnlExpectedDepartureTransportMeansPlaceHolder;
        private System.Windows.Forms.Panel pnlActualDepartureTransportMeansPlaceHolder;
        private System.Windows.Forms.Panel pnlExpectedSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlActualSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlExpectedTransportDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlActualTransportDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlExpectedAdditionalReferencesPlaceHolder;
        private System.Windows.Forms.Panel pnlActualAdditionalReferencesPlaceHolder;
        private System.Windows.Forms.Panel pnlExpectedTransportEquipmentPlaceHolder;
        private System.Windows.Forms.TableLayoutPanel tlpExpected;
        private DevExpress.XtraEditors.DateEdit dptUnlaodingDateTime;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtExpectedGrossmass;
        private DevExpress.XtraEditors.CheckEdit chkUnloadingComplete;
        private DevExpress.XtraEditors.LabelControl lblStateOfSeals;
        private DevExpress.XtraEditors.RadioGroup rgUnloadingResults;
        private DevExpress.XtraEditors.RadioGroup rgStateOfSeals;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtActualGrossMass;
        private System.Windows.Forms.TableLayoutPanel tlpActual;
        private DevExpress.XtraEditors.LabelControl lblActualGrossmass;
        private DevExpress.XtraEditors.LabelControl lblActual;
        private System.Windows.Forms.TableLayoutPanel tlpRemarks;
        private System.Windows.Forms.GroupBox grpConsignmentData;
        private System.Windows.Forms.TableLayoutPanel tlpGrids;
        private System.Windows.Forms.Panel pnlExpectedRoutingCountriesPlaceHolder;
        private System.Windows.Forms.Panel pnlActualRoutingCountriesPlaceHolder;
        private DevExpress.XtraEditors.LabelControl lblExpectedUCR;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtExpectedUcr;
        private DevExpress.XtraEditors.LabelControl lblActualUCR;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtActualUcr;
    }
}
