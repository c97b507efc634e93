namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
  partial class BarCodeLabelView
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
      if(disposing && (components != null))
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCodeLabelView));
      FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(int), FensaFen.UI.Editability.Optional);
      FensaFen.UI.NumericConverter numericConverter2 = new FensaFen.UI.NumericConverter(typeof(int), FensaFen.UI.Editability.Optional);
      this.barManager = new DevExpress.XtraBars.BarManager();
      this.barMenu = new DevExpress.XtraBars.Bar();
      this.btnSaveAndClose = new DevExpress.XtraBars.BarButtonItem();
      this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.pnlLabelBackground = new System.Windows.Forms.Panel();
      this.tlpBarcodeLayout = new System.Windows.Forms.TableLayoutPanel();
      this.grpAdditionalInformation = new System.Windows.Forms.GroupBox();
      this.memAdditionalInformation = new DevExpress.XtraEditors.MemoEdit();
      this.grpAirline = new System.Windows.Forms.GroupBox();
      this.lblAirline = new System.Windows.Forms.Label();
      this.grpDestination = new System.Windows.Forms.GroupBox();
      this.lblDestination = new System.Windows.Forms.Label();
      this.grpTotalPieces = new System.Windows.Forms.GroupBox();
      this.lblTotalNumberOfPieces = new System.Windows.Forms.Label();
      this.grpAirWaybillNumber = new System.Windows.Forms.GroupBox();
      this.lblAirWaybillNumber = new System.Windows.Forms.Label();
      this.imgBarcode = new System.Windows.Forms.PictureBox();
      this.repReportStartPosition = new CYRETIX.Sequoia.Controls.WinForms.ReportPositionControl();
      this.nudNumberOfLabels = new System.Windows.Forms.NumericUpDown();
      this.nudNumberOfCopies = new System.Windows.Forms.NumericUpDown();
      this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
      this.lblNumberOfLabels = new System.Windows.Forms.Label();
      this.lblStartingPosition = new System.Windows.Forms.Label();
      this.lblNumberOfCopies = new System.Windows.Forms.Label();
      this.lblStatus = new System.Windows.Forms.Label();
      this.cbmBarcodeLabel = new FensaFen.UI.WinForms.ControlBindingManager();
      this.chkThermalPrinter = new System.Windows.Forms.CheckBox();
      this.pnlNumberOfLabels = new System.Windows.Forms.Panel();
      this.pnlStartingPosition = new System.Windows.Forms.Panel();
      this.pnlNumberOfCopies = new System.Windows.Forms.Panel();
      this.flpPrintControls = new System.Windows.Forms.FlowLayoutPanel();
      this.pnlPrint = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.pnlLabelBackground.SuspendLayout();
      this.tlpBarcodeLayout.SuspendLayout();
      this.grpAdditionalInformation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.memAdditionalInformation.Properties)).BeginInit();
      this.grpAirline.SuspendLayout();
      this.grpDestination.SuspendLayout();
      this.grpTotalPieces.SuspendLayout();
      this.grpAirWaybillNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgBarcode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfLabels)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfCopies)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmBarcodeLabel)).BeginInit();
      this.pnlNumberOfLabels.SuspendLayout();
      this.pnlStartingPosition.SuspendLayout();
      this.pnlNumberOfCopies.SuspendLayout();
      this.flpPrintControls.SuspendLayout();
      this.pnlPrint.SuspendLayout();
      this.SuspendLayout();
      // 
      // barManager
      // 
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMenu});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSaveAndClose,
            this.btnDelete});
      this.barManager.MaxItemId = 3;
      // 
      // barMenu
      // 
      this.barMenu.BarName = "Main menu";
      this.barMenu.DockCol = 0;
      this.barMenu.DockRow = 0;
      this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
      this.barMenu.OptionsBar.AllowQuickCustomization = false;
      this.barMenu.OptionsBar.DisableCustomization = true;
      this.barMenu.OptionsBar.DrawDragBorder = false;
      this.barMenu.OptionsBar.RotateWhenVertical = false;
      this.barMenu.OptionsBar.UseWholeRow = true;
      this.barMenu.Text = "Main menu";
      // 
      // btnSaveAndClose
      // 
      this.btnSaveAndClose.Caption = "&Save && Close";
      this.btnSaveAndClose.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSaveAndClose.Glyph")));
      this.btnSaveAndClose.Id = 0;
      this.btnSaveAndClose.Name = "btnSaveAndClose";
      this.btnSaveAndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // btnDelete
      // 
      this.btnDelete.Caption = "&Delete";
      this.btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
      this.btnDelete.Id = 2;
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(740, 31);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 499);
      this.barDockControlBottom.Size = new System.Drawing.Size(740, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 468);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(740, 31);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 468);
      // 
      // pnlLabelBackground
      // 
      this.pnlLabelBackground.BackColor = System.Drawing.Color.White;
      this.pnlLabelBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlLabelBackground.Controls.Add(this.tlpBarcodeLayout);
      this.pnlLabelBackground.Location = new System.Drawing.Point(13, 40);
      this.pnlLabelBackground.Name = "pnlLabelBackground";
      this.pnlLabelBackground.Size = new System.Drawing.Size(334, 447);
      this.pnlLabelBackground.TabIndex = 0;
      // 
      // tlpBarcodeLayout
      // 
      this.tlpBarcodeLayout.ColumnCount = 2;
      this.tlpBarcodeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpBarcodeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpBarcodeLayout.Controls.Add(this.grpAdditionalInformation, 0, 4);
      this.tlpBarcodeLayout.Controls.Add(this.grpAirline, 0, 0);
      this.tlpBarcodeLayout.Controls.Add(this.grpDestination, 0, 3);
      this.tlpBarcodeLayout.Controls.Add(this.grpTotalPieces, 1, 3);
      this.tlpBarcodeLayout.Controls.Add(this.grpAirWaybillNumber, 0, 2);
      this.tlpBarcodeLayout.Controls.Add(this.imgBarcode, 0, 1);
      this.tlpBarcodeLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpBarcodeLayout.Location = new System.Drawing.Point(0, 0);
      this.tlpBarcodeLayout.Name = "tlpBarcodeLayout";
      this.tlpBarcodeLayout.RowCount = 5;
      this.tlpBarcodeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
      this.tlpBarcodeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tlpBarcodeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
      this.tlpBarcodeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
      this.tlpBarcodeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42F));
      this.tlpBarcodeLayout.Size = new System.Drawing.Size(332, 445);
      this.tlpBarcodeLayout.TabIndex = 0;
      // 
      // grpAdditionalInformation
      // 
      this.tlpBarcodeLayout.SetColumnSpan(this.grpAdditionalInformation, 2);
      this.grpAdditionalInformation.Controls.Add(this.memAdditionalInformation);
      this.grpAdditionalInformation.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpAdditionalInformation.Location = new System.Drawing.Point(1, 256);
      this.grpAdditionalInformation.Margin = new System.Windows.Forms.Padding(1);
      this.grpAdditionalInformation.Name = "grpAdditionalInformation";
      this.grpAdditionalInformation.Size = new System.Drawing.Size(330, 188);
      this.grpAdditionalInformation.TabIndex = 4;
      this.grpAdditionalInformation.TabStop = false;
      this.grpAdditionalInformation.Text = "Additional Information";
      // 
      // memAdditionalInformation
      // 
      this.memAdditionalInformation.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memAdditionalInformation.Location = new System.Drawing.Point(3, 16);
      this.memAdditionalInformation.MenuManager = this.barManager;
      this.memAdditionalInformation.Name = "memAdditionalInformation";
      this.memAdditionalInformation.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.memAdditionalInformation.Size = new System.Drawing.Size(324, 169);
      this.memAdditionalInformation.TabIndex = 0;
      // 
      // grpAirline
      // 
      this.tlpBarcodeLayout.SetColumnSpan(this.grpAirline, 2);
      this.grpAirline.Controls.Add(this.lblAirline);
      this.grpAirline.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpAirline.Location = new System.Drawing.Point(1, 1);
      this.grpAirline.Margin = new System.Windows.Forms.Padding(1);
      this.grpAirline.Name = "grpAirline";
      this.grpAirline.Size = new System.Drawing.Size(330, 46);
      this.grpAirline.TabIndex = 0;
      this.grpAirline.TabStop = false;
      this.grpAirline.Text = "Airline";
      // 
      // lblAirline
      // 
      this.lblAirline.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAirline.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAirline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(85)))), ((int)(((byte)(122)))));
      this.lblAirline.Location = new System.Drawing.Point(3, 16);
      this.lblAirline.Margin = new System.Windows.Forms.Padding(0);
      this.lblAirline.Name = "lblAirline";
      this.lblAirline.Size = new System.Drawing.Size(324, 27);
      this.lblAirline.TabIndex = 0;
      this.lblAirline.Text = "Example Air";
      this.lblAirline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // grpDestination
      // 
      this.grpDestination.Controls.Add(this.lblDestination);
      this.grpDestination.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpDestination.Location = new System.Drawing.Point(1, 208);
      this.grpDestination.Margin = new System.Windows.Forms.Padding(1);
      this.grpDestination.Name = "grpDestination";
      this.grpDestination.Size = new System.Drawing.Size(164, 46);
      this.grpDestination.TabIndex = 2;
      this.grpDestination.TabStop = false;
      this.grpDestination.Text = "Destination";
      // 
      // lblDestination
      // 
      this.lblDestination.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDestination.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDestination.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(85)))), ((int)(((byte)(122)))));
      this.lblDestination.Location = new System.Drawing.Point(3, 16);
      this.lblDestination.Margin = new System.Windows.Forms.Padding(0);
      this.lblDestination.Name = "lblDestination";
      this.lblDestination.Size = new System.Drawing.Size(158, 27);
      this.lblDestination.TabIndex = 0;
      this.lblDestination.Text = "JFK";
      this.lblDestination.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // grpTotalPieces
      // 
      this.grpTotalPieces.Controls.Add(this.lblTotalNumberOfPieces);
      this.grpTotalPieces.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpTotalPieces.Location = new System.Drawing.Point(167, 208);
      this.grpTotalPieces.Margin = new System.Windows.Forms.Padding(1);
      this.grpTotalPieces.Name = "grpTotalPieces";
      this.grpTotalPieces.Size = new System.Drawing.Size(164, 46);
      this.grpTotalPieces.TabIndex = 3;
      this.grpTotalPieces.TabStop = false;
      this.grpTotalPieces.Text = "Total Number of Pieces";
      // 
      // lblTotalNumberOfPieces
      // 
      this.lblTotalNumberOfPieces.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTotalNumberOfPieces.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTotalNumberOfPieces.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(85)))), ((int)(((byte)(122)))));
      this.lblTotalNumberOfPieces.Location = new System.Drawing.Point(3, 16);
      this.lblTotalNumberOfPieces.Margin = new System.Windows.Forms.Padding(0);
      this.lblTotalNumberOfPieces.Name = "lblTotalNumberOfPieces";
      this.lblTotalNumberOfPieces.Size = new System.Drawing.Size(158, 27);
      this.lblTotalNumberOfPieces.TabIndex = 0;
      this.lblTotalNumberOfPieces.Text = "7";
      this.lblTotalNumberOfPieces.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // grpAirWaybillNumber
      // 
      this.tlpBarcodeLayout.SetColumnSpan(this.grpAirWaybillNumber, 2);
      this.grpAirWaybillNumber.Controls.Add(this.lblAirWaybillNumber);
      this.grpAirWaybillNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpAirWaybillNumber.Location = new System.Drawing.Point(1, 160);
      this.grpAirWaybillNumber.Margin = new System.Windows.Forms.Padding(1);
      this.grpAirWaybillNumber.Name = "grpAirWaybillNumber";
      this.grpAirWaybillNumber.Size = new System.Drawing.Size(330, 46);
      this.grpAirWaybillNumber.TabIndex = 1;
      this.grpAirWaybillNumber.TabStop = false;
      this.grpAirWaybillNumber.Text = "Air Waybill Number";
      // 
      // lblAirWaybillNumber
      // 
      this.lblAirWaybillNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAirWaybillNumber.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAirWaybillNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(85)))), ((int)(((byte)(122)))));
      this.lblAirWaybillNumber.Location = new System.Drawing.Point(3, 16);
      this.lblAirWaybillNumber.Margin = new System.Windows.Forms.Padding(0);
      this.lblAirWaybillNumber.Name = "lblAirWaybillNumber";
      this.lblAirWaybillNumber.Size = new System.Drawing.Size(324, 27);
      this.lblAirWaybillNumber.TabIndex = 0;
      this.lblAirWaybillNumber.Text = "057 - 2222 2222";
      this.lblAirWaybillNumber.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // imgBarcode
      // 
      this.imgBarcode.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.tlpBarcodeLayout.SetColumnSpan(this.imgBarcode, 2);
      this.imgBarcode.Location = new System.Drawing.Point(53, 61);
      this.imgBarcode.Margin = new System.Windows.Forms.Padding(1);
      this.imgBarcode.Name = "imgBarcode";
      this.imgBarcode.Size = new System.Drawing.Size(225, 85);
      this.imgBarcode.TabIndex = 4;
      this.imgBarcode.TabStop = false;
      // 
      // repReportStartPosition
      // 
      this.repReportStartPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.repReportStartPosition.Location = new System.Drawing.Point(155, 12);
      this.repReportStartPosition.Name = "repReportStartPosition";
      this.repReportStartPosition.ReportPosition = CYRETIX.Sequoia.Controls.WinForms.Enumerations.ReportPositionEnum.TopLeft;
      this.repReportStartPosition.Size = new System.Drawing.Size(115, 125);
      this.repReportStartPosition.TabIndex = 2;
      // 
      // nudNumberOfLabels
      // 
      this.nudNumberOfLabels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.nudNumberOfLabels.Location = new System.Drawing.Point(178, 14);
      this.nudNumberOfLabels.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.nudNumberOfLabels.Name = "nudNumberOfLabels";
      this.nudNumberOfLabels.Size = new System.Drawing.Size(92, 20);
      this.nudNumberOfLabels.TabIndex = 1;
      this.nudNumberOfLabels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // nudNumberOfCopies
      // 
      this.nudNumberOfCopies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.nudNumberOfCopies.Location = new System.Drawing.Point(178, 3);
      this.nudNumberOfCopies.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.nudNumberOfCopies.Name = "nudNumberOfCopies";
      this.nudNumberOfCopies.Size = new System.Drawing.Size(92, 20);
      this.nudNumberOfCopies.TabIndex = 3;
      this.nudNumberOfCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // btnPrint
      // 
      this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
      this.btnPrint.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
      this.btnPrint.Location = new System.Drawing.Point(582, 404);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(87, 83);
      this.btnPrint.TabIndex = 4;
      this.btnPrint.Text = "Print";
      // 
      // lblNumberOfLabels
      // 
      this.lblNumberOfLabels.Location = new System.Drawing.Point(3, 16);
      this.lblNumberOfLabels.Name = "lblNumberOfLabels";
      this.lblNumberOfLabels.Size = new System.Drawing.Size(144, 18);
      this.lblNumberOfLabels.TabIndex = 1;
      this.lblNumberOfLabels.Text = "Number of labels to print";
      this.lblNumberOfLabels.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblStartingPosition
      // 
      this.lblStartingPosition.Location = new System.Drawing.Point(36, 50);
      this.lblStartingPosition.Name = "lblStartingPosition";
      this.lblStartingPosition.Size = new System.Drawing.Size(111, 13);
      this.lblStartingPosition.TabIndex = 3;
      this.lblStartingPosition.Text = "Starting position";
      this.lblStartingPosition.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblNumberOfCopies
      // 
      this.lblNumberOfCopies.Location = new System.Drawing.Point(6, 2);
      this.lblNumberOfCopies.Name = "lblNumberOfCopies";
      this.lblNumberOfCopies.Size = new System.Drawing.Size(141, 13);
      this.lblNumberOfCopies.TabIndex = 5;
      this.lblNumberOfCopies.Text = "Number of copies";
      this.lblNumberOfCopies.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblStatus
      // 
      this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatus.AutoSize = true;
      this.lblStatus.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(85)))), ((int)(((byte)(122)))));
      this.lblStatus.Location = new System.Drawing.Point(456, 40);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(213, 26);
      this.lblStatus.TabIndex = 20;
      this.lblStatus.Text = "Barcoded labels printed";
      this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cbmBarcodeLabel
      // 
      this.cbmBarcodeLabel.BoundType = typeof(BarCodeLabelViewObject);
      this.cbmBarcodeLabel.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudNumberOfCopies, typeof(BarCodeLabelViewObject), "NumberOfCopies", numericConverter1));
      this.cbmBarcodeLabel.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudNumberOfLabels, typeof(BarCodeLabelViewObject), "NumberOfLabelsToPrint", numericConverter2));
      this.cbmBarcodeLabel.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkThermalPrinter, typeof(BarCodeLabelViewObject), "PrintToThermalPrinter"));
      // 
      // chkThermalPrinter
      // 
      this.chkThermalPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.chkThermalPrinter.AutoSize = true;
      this.chkThermalPrinter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkThermalPrinter.Location = new System.Drawing.Point(137, 0);
      this.chkThermalPrinter.Name = "chkThermalPrinter";
      this.chkThermalPrinter.Size = new System.Drawing.Size(133, 17);
      this.chkThermalPrinter.TabIndex = 0;
      this.chkThermalPrinter.Text = "Print to Thermal Printer";
      this.chkThermalPrinter.UseVisualStyleBackColor = true;
      this.chkThermalPrinter.CheckedChanged += new System.EventHandler(this.chkThermalPrinter_CheckedChanged);
      // 
      // pnlNumberOfLabels
      // 
      this.pnlNumberOfLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlNumberOfLabels.Controls.Add(this.nudNumberOfLabels);
      this.pnlNumberOfLabels.Controls.Add(this.lblNumberOfLabels);
      this.pnlNumberOfLabels.Location = new System.Drawing.Point(3, 29);
      this.pnlNumberOfLabels.Name = "pnlNumberOfLabels";
      this.pnlNumberOfLabels.Size = new System.Drawing.Size(307, 51);
      this.pnlNumberOfLabels.TabIndex = 30;
      // 
      // pnlStartingPosition
      // 
      this.pnlStartingPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlStartingPosition.Controls.Add(this.repReportStartPosition);
      this.pnlStartingPosition.Controls.Add(this.lblStartingPosition);
      this.pnlStartingPosition.Location = new System.Drawing.Point(3, 86);
      this.pnlStartingPosition.Name = "pnlStartingPosition";
      this.pnlStartingPosition.Size = new System.Drawing.Size(307, 140);
      this.pnlStartingPosition.TabIndex = 31;
      // 
      // pnlNumberOfCopies
      // 
      this.pnlNumberOfCopies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlNumberOfCopies.Controls.Add(this.nudNumberOfCopies);
      this.pnlNumberOfCopies.Controls.Add(this.lblNumberOfCopies);
      this.pnlNumberOfCopies.Location = new System.Drawing.Point(3, 232);
      this.pnlNumberOfCopies.Name = "pnlNumberOfCopies";
      this.pnlNumberOfCopies.Size = new System.Drawing.Size(307, 33);
      this.pnlNumberOfCopies.TabIndex = 32;
      // 
      // flpPrintControls
      // 
      this.flpPrintControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.flpPrintControls.Controls.Add(this.pnlPrint);
      this.flpPrintControls.Controls.Add(this.pnlNumberOfLabels);
      this.flpPrintControls.Controls.Add(this.pnlStartingPosition);
      this.flpPrintControls.Controls.Add(this.pnlNumberOfCopies);
      this.flpPrintControls.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flpPrintControls.Location = new System.Drawing.Point(348, 93);
      this.flpPrintControls.Name = "flpPrintControls";
      this.flpPrintControls.Size = new System.Drawing.Size(321, 305);
      this.flpPrintControls.TabIndex = 33;
      // 
      // pnlPrint
      // 
      this.pnlPrint.Controls.Add(this.chkThermalPrinter);
      this.pnlPrint.Location = new System.Drawing.Point(3, 3);
      this.pnlPrint.Name = "pnlPrint";
      this.pnlPrint.Size = new System.Drawing.Size(307, 20);
      this.pnlPrint.TabIndex = 38;
      // 
      // BarCodeLabelView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.flpPrintControls);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.pnlLabelBackground);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "BarCodeLabelView";
      this.Size = new System.Drawing.Size(740, 499);
      this.SizeChanged += new System.EventHandler(this.BarCodeLabelView_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.pnlLabelBackground.ResumeLayout(false);
      this.tlpBarcodeLayout.ResumeLayout(false);
      this.grpAdditionalInformation.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.memAdditionalInformation.Properties)).EndInit();
      this.grpAirline.ResumeLayout(false);
      this.grpDestination.ResumeLayout(false);
      this.grpTotalPieces.ResumeLayout(false);
      this.grpAirWaybillNumber.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgBarcode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfLabels)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfCopies)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbmBarcodeLabel)).EndInit();
      this.pnlNumberOfLabels.ResumeLayout(false);
      this.pnlStartingPosition.ResumeLayout(false);
      this.pnlNumberOfCopies.ResumeLayout(false);
      this.flpPrintControls.ResumeLayout(false);
      this.pnlPrint.ResumeLayout(false);
      this.pnlPrint.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar barMenu;
    private DevExpress.XtraBars.BarButtonItem btnSaveAndClose;
    private DevExpress.XtraBars.BarButtonItem btnDelete;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private System.Windows.Forms.Panel pnlLabelBackground;
    private System.Windows.Forms.TableLayoutPanel tlpBarcodeLayout;
    private CYRETIX.Sequoia.Controls.WinForms.ReportPositionControl repReportStartPosition;
    private System.Windows.Forms.GroupBox grpAdditionalInformation;
    private System.Windows.Forms.GroupBox grpAirline;
    private System.Windows.Forms.GroupBox grpDestination;
    private System.Windows.Forms.GroupBox grpTotalPieces;
    private System.Windows.Forms.GroupBox grpAirWaybillNumber;
    private System.Windows.Forms.Label lblAirline;
    private System.Windows.Forms.PictureBox imgBarcode;
    private System.Windows.Forms.Label lblDestination;
    private System.Windows.Forms.Label lblTotalNumberOfPieces;
    private System.Windows.Forms.Label lblAirWaybillNumber;
    private DevExpress.XtraEditors.SimpleButton btnPrint;
    private System.Windows.Forms.NumericUpDown nudNumberOfCopies;
    private System.Windows.Forms.NumericUpDown nudNumberOfLabels;
    private System.Windows.Forms.Label lblNumberOfCopies;
    private System.Windows.Forms.Label lblStartingPosition;
    private System.Windows.Forms.Label lblNumberOfLabels;
    private DevExpress.XtraEditors.MemoEdit memAdditionalInformation;
    private System.Windows.Forms.Label lblStatus;
    private FensaFen.UI.WinForms.ControlBindingManager cbmBarcodeLabel;
    private System.Windows.Forms.CheckBox chkThermalPrinter;
    private System.Windows.Forms.FlowLayoutPanel flpPrintControls;
    private System.Windows.Forms.Panel pnlNumberOfLabels;
    private System.Windows.Forms.Panel pnlStartingPosition;
    private System.Windows.Forms.Panel pnlNumberOfCopies;
    private System.Windows.Forms.Panel pnlPrint;
  }
}
