namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    partial class ScheduledReportView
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
            this.lblSearchResultColumnChooser = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclarationReportColumnChooser = new DevExpress.XtraEditors.LabelControl();
            this.pnlSecondaryColumnChooserPanel = new System.Windows.Forms.Panel();
            this.pnlSearchResultsColumnChooserPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlScheduleReportGridPanel = new System.Windows.Forms.Panel();
            this.grpOutputConfiguration = new System.Windows.Forms.GroupBox();
            this.tlpEmailSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblRecipients = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailAttachmentName = new DevExpress.XtraEditors.TextEdit();
            this.dtpExpiryDate = new DevExpress.XtraEditors.DateEdit();
            this.txtEmailSubject = new DevExpress.XtraEditors.TextEdit();
            this.lblFrequency = new DevExpress.XtraEditors.LabelControl();
            this.dtpStartDate = new DevExpress.XtraEditors.DateEdit();
            this.txtEmailRecipients = new DevExpress.XtraEditors.TextEdit();
            this.lblEmailCsv = new DevExpress.XtraEditors.LabelControl();
            this.memEmailBodyText = new DevExpress.XtraEditors.MemoEdit();
            this.radWeeklyMonthly = new DevExpress.XtraEditors.RadioGroup();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailBodyText = new DevExpress.XtraEditors.LabelControl();
            this.chkCompressFile = new DevExpress.XtraEditors.CheckEdit();
            this.chkOutputToFileSystem = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendAsEmail = new DevExpress.XtraEditors.CheckEdit();
            this.lblExpiryDate = new DevExpress.XtraEditors.LabelControl();
            this.btnOutputToFileInformation = new DevExpress.XtraEditors.SimpleButton();
            this.lblOutputToFileSystemIabel = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpOutputConfiguration.SuspendLayout();
            this.tlpEmailSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAttachmentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailRecipients.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memEmailBodyText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWeeklyMonthly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompressFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputToFileSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendAsEmail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearchResultColumnChooser
            // 
            this.lblSearchResultColumnChooser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchResultColumnChooser.Location = new System.Drawing.Point(33, 315);
            this.lblSearchResultColumnChooser.Name = "lblSearchResultColumnChooser";
            this.lblSearchResultColumnChooser.Size = new System.Drawing.Size(151, 13);
            this.lblSearchResultColumnChooser.TabIndex = 1;
            this.lblSearchResultColumnChooser.Text = "Search Result Column Chooser:";
            // 
            // lblDeclarationReportColumnChooser
            // 
            this.lblDeclarationReportColumnChooser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationReportColumnChooser.Location = new System.Drawing.Point(478, 315);
            this.lblDeclarationReportColumnChooser.Name = "lblDeclarationReportColumnChooser";
            this.lblDeclarationReportColumnChooser.Size = new System.Drawing.Size(136, 13);
            this.lblDeclarationReportColumnChooser.TabIndex = 3;
            this.lblDeclarationReportColumnChooser.Text = "Secondary Column Chooser:";
            this.lblDeclarationReportColumnChooser.Visible = false;
            // 
            // pnlSecondaryColumnChooserPanel
            // 
            this.pnlSecondaryColumnChooserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSecondaryColumnChooserPanel.Location = new System.Drawing.Point(617, 312);
            this.pnlSecondaryColumnChooserPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSecondaryColumnChooserPanel.Name = "pnlSecondaryColumnChooserPanel";
            this.pnlSecondaryColumnChooserPanel.Size = new System.Drawing.Size(230, 128);
            this.pnlSecondaryColumnChooserPanel.TabIndex = 4;
            // 
            // pnlSearchResultsColumnChooserPanel
            // 
            this.pnlSearchResultsColumnChooserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchResultsColumnChooserPanel.Location = new System.Drawing.Point(187, 312);
            this.pnlSearchResultsColumnChooserPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearchResultsColumnChooserPanel.Name = "pnlSearchResultsColumnChooserPanel";
            this.pnlSearchResultsColumnChooserPanel.Size = new System.Drawing.Size(230, 128);
            this.pnlSearchResultsColumnChooserPanel.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSecondaryColumnChooserPanel, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDeclarationReportColumnChooser, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSearchResultColumnChooser, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlScheduleReportGridPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlSearchResultsColumnChooserPanel, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.grpOutputConfiguration, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 278F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(864, 726);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlScheduleReportGridPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlScheduleReportGridPanel, 6);
            this.pnlScheduleReportGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScheduleReportGridPanel.Location = new System.Drawing.Point(0, 0);
            this.pnlScheduleReportGridPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScheduleReportGridPanel.Name = "pnlScheduleReportGridPanel";
            this.pnlScheduleReportGridPanel.Size = new System.Drawing.Size(864, 304);
            this.pnlScheduleReportGridPanel.TabIndex = 0;
            // 
            // grpOutputConfiguration
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grpOutputConfiguration, 6);
            this.grpOutputConfiguration.Controls.Add(this.tlpEmailSettings);
            this.grpOutputConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutputConfiguration.Location = new System.Drawing.Point(3, 451);
            this.grpOutputConfiguration.Name = "grpOutputConfiguration";
            this.grpOutputConfiguration.Size = new System.Drawing.Size(858, 272);
            this.grpOutputConfiguration.TabIndex = 5;
            this.grpOutputConfiguration.TabStop = false;
            this.grpOutputConfiguration.Text = "Report Output Settings";
            // 
            // tlpEmailSettings
            // 
            this.tlpEmailSettings.ColumnCount = 11;
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tlpEmailSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpEmailSettings.Controls.Add(this.lblRecipients, 0, 6);
            this.tlpEmailSettings.Controls.Add(this.lblLine2, 0, 3);
            this.tlpEmailSettings.Controls.Add(this.txtEmailAttachmentName, 1, 4);
            this.tlpEmailSettings.Controls.Add(this.dtpExpiryDate, 9, 0);
            this.tlpEmailSettings.Controls.Add(this.txtEmailSubject, 1, 7);
            this.tlpEmailSettings.Controls.Add(this.lblFrequency, 0, 1);
            this.tlpEmailSettings.Controls.Add(this.dtpStartDate, 1, 0);
            this.tlpEmailSettings.Controls.Add(this.txtEmailRecipients, 1, 6);
            this.tlpEmailSettings.Controls.Add(this.lblEmailCsv, 5, 4);
            this.tlpEmailSettings.Controls.Add(this.memEmailBodyText, 6, 7);
            this.tlpEmailSettings.Controls.Add(this.radWeeklyMonthly, 1, 1);
            this.tlpEmailSettings.Controls.Add(this.lblStartDate, 0, 0);
            this.tlpEmailSettings.Controls.Add(this.lblSubject, 0, 7);
            this.tlpEmailSettings.Controls.Add(this.lblFileName, 0, 4);
            this.tlpEmailSettings.Controls.Add(this.lblEmailBodyText, 5, 7);
            this.tlpEmailSettings.Controls.Add(this.chkCompressFile, 1, 5);
            this.tlpEmailSettings.Controls.Add(this.chkOutputToFileSystem, 6, 4);
            this.tlpEmailSettings.Controls.Add(this.chkSendAsEmail, 7, 4);
            this.tlpEmailSettings.Controls.Add(this.lblExpiryDate, 6, 0);
            this.tlpEmailSettings.Controls.Add(this.btnOutputToFileInformation, 10, 5);
            this.tlpEmailSettings.Controls.Add(this.lblOutputToFileSystemIabel, 6, 5);
            this.tlpEmailSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEmailSettings.Location = new System.Drawing.Point(3, 16);
            this.tlpEmailSettings.Name = "tlpEmailSettings";
            this.tlpEmailSettings.RowCount = 9;
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpEmailSettings.Size = new System.Drawing.Size(852, 253);
            this.tlpEmailSettings.TabIndex = 0;
            // 
            // lblRecipients
            // 
            this.lblRecipients.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecipients.Location = new System.Drawing.Point(26, 151);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.Size = new System.Drawing.Size(61, 13);
            this.lblRecipients.TabIndex = 13;
            this.lblRecipients.Text = "Recipient(s):";
            this.lblRecipients.Visible = false;
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpEmailSettings.SetColumnSpan(this.lblLine2, 12);
            this.lblLine2.LineColor = System.Drawing.Color.Black;
            this.lblLine2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lblLine2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lblLine2.LineVisible = true;
            this.lblLine2.Location = new System.Drawing.Point(3, 84);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(846, 3);
            this.lblLine2.TabIndex = 6;
            // 
            // txtEmailAttachmentName
            // 
            this.tlpEmailSettings.SetColumnSpan(this.txtEmailAttachmentName, 4);
            this.txtEmailAttachmentName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmailAttachmentName.Location = new System.Drawing.Point(93, 93);
            this.txtEmailAttachmentName.Name = "txtEmailAttachmentName";
            this.txtEmailAttachmentName.Properties.Mask.EditMask = "[0-9a-zA-Z_\\-. ]{1,100}";
            this.txtEmailAttachmentName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEmailAttachmentName.Properties.MaxLength = 100;
            this.txtEmailAttachmentName.Size = new System.Drawing.Size(245, 20);
            this.txtEmailAttachmentName.TabIndex = 8;
            this.txtEmailAttachmentName.ToolTip = "When output, the file name you select will be prefixed with the date and suffixed with the report type";
            // 
            // dtpExpiryDate
            // 
            this.tlpEmailSettings.SetColumnSpan(this.dtpExpiryDate, 2);
            this.dtpExpiryDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpExpiryDate.EditValue = null;
            this.dtpExpiryDate.Location = new System.Drawing.Point(703, 3);
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpExpiryDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpExpiryDate.Size = new System.Drawing.Size(146, 20);
            this.dtpExpiryDate.TabIndex = 3;
            // 
            // txtEmailSubject
            // 
            this.tlpEmailSettings.SetColumnSpan(this.txtEmailSubject, 4);
            this.txtEmailSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmailSubject.Location = new System.Drawing.Point(93, 174);
            this.txtEmailSubject.Name = "txtEmailSubject";
            this.txtEmailSubject.Properties.MaxLength = 200;
            this.txtEmailSubject.Size = new System.Drawing.Size(245, 20);
            this.txtEmailSubject.TabIndex = 18;
            this.txtEmailSubject.Visible = false;
            // 
            // lblFrequency
            // 
            this.lblFrequency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFrequency.Location = new System.Drawing.Point(32, 34);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(55, 13);
            this.lblFrequency.TabIndex = 4;
            this.lblFrequency.Text = "Frequency:";
            // 
            // dtpStartDate
            // 
            this.tlpEmailSettings.SetColumnSpan(this.dtpStartDate, 3);
            this.dtpStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpStartDate.EditValue = null;
            this.dtpStartDate.Location = new System.Drawing.Point(93, 3);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpStartDate.Properties.Mask.EditMask = "g";
            this.dtpStartDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartDate.Size = new System.Drawing.Size(140, 20);
            this.dtpStartDate.TabIndex = 1;
            // 
            // txtEmailRecipients
            // 
            this.tlpEmailSettings.SetColumnSpan(this.txtEmailRecipients, 4);
            this.txtEmailRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmailRecipients.Location = new System.Drawing.Point(93, 147);
            this.txtEmailRecipients.Name = "txtEmailRecipients";
            this.txtEmailRecipients.Size = new System.Drawing.Size(245, 20);
            this.txtEmailRecipients.TabIndex = 16;
            this.txtEmailRecipients.Visible = false;
            // 
            // lblEmailCsv
            // 
            this.lblEmailCsv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmailCsv.Location = new System.Drawing.Point(344, 97);
            this.lblEmailCsv.Name = "lblEmailCsv";
            this.lblEmailCsv.Size = new System.Drawing.Size(20, 13);
            this.lblEmailCsv.TabIndex = 9;
            this.lblEmailCsv.Text = ".csv";
            // 
            // memEmailBodyText
            // 
            this.tlpEmailSettings.SetColumnSpan(this.memEmailBodyText, 5);
            this.memEmailBodyText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memEmailBodyText.Location = new System.Drawing.Point(425, 174);
            this.memEmailBodyText.Name = "memEmailBodyText";
            this.memEmailBodyText.Properties.MaxLength = 512;
            this.tlpEmailSettings.SetRowSpan(this.memEmailBodyText, 2);
            this.memEmailBodyText.Size = new System.Drawing.Size(424, 76);
            this.memEmailBodyText.TabIndex = 20;
            this.memEmailBodyText.Visible = false;
            // 
            // radWeeklyMonthly
            // 
            this.tlpEmailSettings.SetColumnSpan(this.radWeeklyMonthly, 3);
            this.radWeeklyMonthly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radWeeklyMonthly.Location = new System.Drawing.Point(93, 30);
            this.radWeeklyMonthly.Name = "radWeeklyMonthly";
            this.radWeeklyMonthly.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Weekly"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Monthly")});
            this.radWeeklyMonthly.Size = new System.Drawing.Size(140, 21);
            this.radWeeklyMonthly.TabIndex = 5;
            this.radWeeklyMonthly.SelectedIndexChanged += new System.EventHandler(this.FrequencyChanged);
            this.radWeeklyMonthly.BindingContextChanged += new System.EventHandler(this.FrequencyChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStartDate.Location = new System.Drawing.Point(4, 7);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(83, 13);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Start date / time:";
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSubject.Location = new System.Drawing.Point(47, 178);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(40, 13);
            this.lblSubject.TabIndex = 17;
            this.lblSubject.Text = "Subject:";
            this.lblSubject.Visible = false;
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFileName.Location = new System.Drawing.Point(38, 97);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(49, 13);
            this.lblFileName.TabIndex = 7;
            this.lblFileName.Text = "File name:";
            // 
            // lblEmailBodyText
            // 
            this.lblEmailBodyText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEmailBodyText.Location = new System.Drawing.Point(368, 178);
            this.lblEmailBodyText.Name = "lblEmailBodyText";
            this.lblEmailBodyText.Size = new System.Drawing.Size(51, 13);
            this.lblEmailBodyText.TabIndex = 19;
            this.lblEmailBodyText.Text = "Body text:";
            this.lblEmailBodyText.Visible = false;
            // 
            // chkCompressFile
            // 
            this.chkCompressFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEmailSettings.SetColumnSpan(this.chkCompressFile, 4);
            this.chkCompressFile.Location = new System.Drawing.Point(93, 121);
            this.chkCompressFile.Name = "chkCompressFile";
            this.chkCompressFile.Properties.Caption = "Compress file (output as a zip file)";
            this.chkCompressFile.Size = new System.Drawing.Size(245, 19);
            this.chkCompressFile.TabIndex = 12;
            // 
            // chkOutputToFileSystem
            // 
            this.chkOutputToFileSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOutputToFileSystem.Location = new System.Drawing.Point(425, 94);
            this.chkOutputToFileSystem.Name = "chkOutputToFileSystem";
            this.chkOutputToFileSystem.Properties.Caption = "Output to file system";
            this.chkOutputToFileSystem.Size = new System.Drawing.Size(128, 19);
            this.chkOutputToFileSystem.TabIndex = 10;
            this.chkOutputToFileSystem.CheckedChanged += new System.EventHandler(this.OutputToFileSystemCheckChanged);
            // 
            // chkSendAsEmail
            // 
            this.chkSendAsEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpEmailSettings.SetColumnSpan(this.chkSendAsEmail, 3);
            this.chkSendAsEmail.Location = new System.Drawing.Point(559, 94);
            this.chkSendAsEmail.Name = "chkSendAsEmail";
            this.chkSendAsEmail.Properties.Caption = "Send as email attachment";
            this.chkSendAsEmail.Size = new System.Drawing.Size(259, 19);
            this.chkSendAsEmail.TabIndex = 11;
            this.chkSendAsEmail.CheckedChanged += new System.EventHandler(this.OnSendAsEmailAttachmentCheckChanged);
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpEmailSettings.SetColumnSpan(this.lblExpiryDate, 3);
            this.lblExpiryDate.Location = new System.Drawing.Point(638, 7);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(59, 13);
            this.lblExpiryDate.TabIndex = 2;
            this.lblExpiryDate.Text = "Expiry date:";
            // 
            // btnOutputToFileInformation
            // 
            this.btnOutputToFileInformation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOutputToFileInformation.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.btnOutputToFileInformation.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnOutputToFileInformation.Appearance.Options.UseBackColor = true;
            this.btnOutputToFileInformation.Appearance.Options.UseBorderColor = true;
            this.btnOutputToFileInformation.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOutputToFileInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOutputToFileInformation.Image = global::CYRETIX.Sequoia.Client.Crm.Properties.Resources.information;
            this.btnOutputToFileInformation.Location = new System.Drawing.Point(824, 120);
            this.btnOutputToFileInformation.Name = "btnOutputToFileInformation";
            this.btnOutputToFileInformation.Size = new System.Drawing.Size(25, 21);
            this.btnOutputToFileInformation.TabIndex = 15;
            this.btnOutputToFileInformation.Text = "simpleButton1";
            this.btnOutputToFileInformation.Visible = false;
            // 
            // lblOutputToFileSystemIabel
            // 
            this.lblOutputToFileSystemIabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOutputToFileSystemIabel.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.tlpEmailSettings.SetColumnSpan(this.lblOutputToFileSystemIabel, 4);
            this.lblOutputToFileSystemIabel.Location = new System.Drawing.Point(553, 124);
            this.lblOutputToFileSystemIabel.Name = "lblOutputToFileSystemIabel";
            this.lblOutputToFileSystemIabel.Size = new System.Drawing.Size(265, 13);
            this.lblOutputToFileSystemIabel.TabIndex = 14;
            this.lblOutputToFileSystemIabel.Text = "You will be notified when the file is ready for download.";
            this.lblOutputToFileSystemIabel.Visible = false;
            // 
            // ScheduledReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ScheduledReportView";
            this.Size = new System.Drawing.Size(880, 742);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpOutputConfiguration.ResumeLayout(false);
            this.tlpEmailSettings.ResumeLayout(false);
            this.tlpEmailSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAttachmentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailRecipients.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memEmailBodyText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWeeklyMonthly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompressFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputToFileSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendAsEmail.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSearchResultColumnChooser;
        private DevExpress.XtraEditors.LabelControl lblDeclarationReportColumnChooser;
        private System.Windows.Forms.Panel pnlSearchResultsColumnChooserPanel;
        private System.Windows.Forms.Panel pnlSecondaryColumnChooserPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlScheduleReportGridPanel;
        private System.Windows.Forms.TableLayoutPanel tlpEmailSettings;
        private DevExpress.XtraEditors.TextEdit txtEmailAttachmentName;
        private DevExpress.XtraEditors.DateEdit dtpExpiryDate;
        private DevExpress.XtraEditors.TextEdit txtEmailSubject;
        private DevExpress.XtraEditors.LabelControl lblRecipients;
        private DevExpress.XtraEditors.LabelControl lblSubject;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private DevExpress.XtraEditors.LabelControl lblFrequency;
        private DevExpress.XtraEditors.LabelControl lblExpiryDate;
        private DevExpress.XtraEditors.DateEdit dtpStartDate;
        private DevExpress.XtraEditors.TextEdit txtEmailRecipients;
        private DevExpress.XtraEditors.LabelControl lblEmailCsv;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.LabelControl lblEmailBodyText;
        private DevExpress.XtraEditors.MemoEdit memEmailBodyText;
        private DevExpress.XtraEditors.RadioGroup radWeeklyMonthly;
        private System.Windows.Forms.GroupBox grpOutputConfiguration;
        private DevExpress.XtraEditors.LabelControl lblLine2;
        private DevExpress.XtraEditors.CheckEdit chkCompressFile;
        private DevExpress.XtraEditors.CheckEdit chkOutputToFileSystem;
        private DevExpress.XtraEditors.CheckEdit chkSendAsEmail;
        private DevExpress.XtraEditors.SimpleButton btnOutputToFileInformation;
        private DevExpress.XtraEditors.LabelControl lblOutputToFileSystemIabel;
    }
}
