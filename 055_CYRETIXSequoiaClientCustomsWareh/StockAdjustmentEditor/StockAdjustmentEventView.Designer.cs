namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor
{
    partial class StockAdjustmentEventView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericConverter numericConverter2 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericConverter numericConverter3 = new FensaFen.UI.NumericConverter(typeof(decimal?), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericConverter numericConverter4 = new FensaFen.UI.NumericConverter(typeof(decimal?), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericConverter numericConverter5 = new FensaFen.UI.NumericConverter(typeof(decimal?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericConverter numericConverter6 = new FensaFen.UI.NumericConverter(typeof(decimal?), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericConverter numericConverter7 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Optional);
            FensaFen.UI.NumericConverter numericConverter8 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.bmStockAdjustment = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.txtOriginalQuantity = new DevExpress.XtraEditors.TextEdit();
            this.txtOriginalValue = new DevExpress.XtraEditors.TextEdit();
            this.txtOriginalNetMass = new DevExpress.XtraEditors.TextEdit();
            this.txtOrignalGrossMass = new DevExpress.XtraEditors.TextEdit();
            this.lblOriginal = new DevExpress.XtraEditors.LabelControl();
            this.lblRemaining = new DevExpress.XtraEditors.LabelControl();
            this.txtQuantityRemaining = new DevExpress.XtraEditors.TextEdit();
            this.txtValueRemaining = new DevExpress.XtraEditors.TextEdit();
            this.txtNetMassRemaining = new DevExpress.XtraEditors.TextEdit();
            this.txtGrossMassRemaining = new DevExpress.XtraEditors.TextEdit();
            this.memNotes = new DevExpress.XtraEditors.MemoEdit();
            this.cbmStockAdjustment = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtBoundStockNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtBoundWarehouseId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblStockNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseId = new DevExpress.XtraEditors.LabelControl();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.dtbStockAdjustment = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            ((System.ComponentModel.ISupportInitialize)(this.bmStockAdjustment)).BeginInit();
            this.tlpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrignalGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityRemaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueRemaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMassRemaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMassRemaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoundStockNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoundWarehouseId.Properties)).BeginInit();
            this.tlpHeaderPanel.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmStockAdjustment
            // 
            this.bmStockAdjustment.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmStockAdjustment.DockControls.Add(this.barDockControlTop);
            this.bmStockAdjustment.DockControls.Add(this.barDockControlBottom);
            this.bmStockAdjustment.DockControls.Add(this.barDockControlLeft);
            this.bmStockAdjustment.DockControls.Add(this.barDockControlRight);
            this.bmStockAdjustment.Form = this;
            this.bmStockAdjustment.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave});
            this.bmStockAdjustment.MaxItemId = 1;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.disk;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(588, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 395);
            this.barDockControlBottom.Size = new System.Drawing.Size(588, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 369);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(588, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 369);
            // 
            // tlpDetails
            // 
            this.tlpDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpDetails.ColumnCount = 4;
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDetails.Controls.Add(this.lblQuantity, 0, 1);
            this.tlpDetails.Controls.Add(this.lblValue, 0, 2);
            this.tlpDetails.Controls.Add(this.lblNetMass, 0, 3);
            this.tlpDetails.Controls.Add(this.lblGrossMass, 0, 4);
            this.tlpDetails.Controls.Add(this.lblNotes, 0, 5);
            this.tlpDetails.Controls.Add(this.txtOriginalQuantity, 1, 1);
            this.tlpDetails.Controls.Add(this.txtOriginalValue, 1, 2);
            this.tlpDetails.Controls.Add(this.txtOriginalNetMass, 1, 3);
            this.tlpDetails.Controls.Add(this.txtOrignalGrossMass, 1, 4);
            this.tlpDetails.Controls.Add(this.lblOriginal, 1, 0);
            this.tlpDetails.Controls.Add(this.lblRemaining, 3, 0);
            this.tlpDetails.Controls.Add(this.txtQuantityRemaining, 3, 1);
            this.tlpDetails.Controls.Add(this.txtValueRemaining, 3, 2);
            this.tlpDetails.Controls.Add(this.txtNetMassRemaining, 3, 3);
            this.tlpDetails.Controls.Add(this.txtGrossMassRemaining, 3, 4);
            this.tlpDetails.Controls.Add(this.memNotes, 1, 5);
            this.tlpDetails.Location = new System.Drawing.Point(8, 144);
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 8;
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetails.Size = new System.Drawing.Size(572, 240);
            this.tlpDetails.TabIndex = 1;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuantity.Location = new System.Drawing.Point(51, 34);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblQuantity.TabIndex = 3;
            this.lblQuantity.Text = "Quantity:";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblValue.Location = new System.Drawing.Point(67, 61);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = "Value:";
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNetMass.Location = new System.Drawing.Point(49, 88);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(48, 13);
            this.lblNetMass.TabIndex = 9;
            this.lblNetMass.Text = "Net Mass:";
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossMass.Location = new System.Drawing.Point(39, 115);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(58, 13);
            this.lblGrossMass.TabIndex = 12;
            this.lblGrossMass.Text = "Gross Mass:";
            // 
            // lblNotes
            // 
            this.lblNotes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNotes.Location = new System.Drawing.Point(65, 142);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(32, 13);
            this.lblNotes.TabIndex = 15;
            this.lblNotes.Text = "Notes:";
            // 
            // txtOriginalQuantity
            // 
            this.txtOriginalQuantity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtOriginalQuantity.Location = new System.Drawing.Point(251, 30);
            this.txtOriginalQuantity.Name = "txtOriginalQuantity";
            this.txtOriginalQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantity.Size = new System.Drawing.Size(72, 20);
            this.txtOriginalQuantity.TabIndex = 4;
            this.txtOriginalQuantity.TabStop = false;
            // 
            // txtOriginalValue
            // 
            this.txtOriginalValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtOriginalValue.Location = new System.Drawing.Point(103, 57);
            this.txtOriginalValue.Name = "txtOriginalValue";
            this.txtOriginalValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalValue.Size = new System.Drawing.Size(220, 20);
            this.txtOriginalValue.TabIndex = 7;
            this.txtOriginalValue.TabStop = false;
            // 
            // txtOriginalNetMass
            // 
            this.txtOriginalNetMass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtOriginalNetMass.Location = new System.Drawing.Point(103, 84);
            this.txtOriginalNetMass.Name = "txtOriginalNetMass";
            this.txtOriginalNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalNetMass.Size = new System.Drawing.Size(220, 20);
            this.txtOriginalNetMass.TabIndex = 10;
            this.txtOriginalNetMass.TabStop = false;
            // 
            // txtOrignalGrossMass
            // 
            this.txtOrignalGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtOrignalGrossMass.Location = new System.Drawing.Point(103, 111);
            this.txtOrignalGrossMass.Name = "txtOrignalGrossMass";
            this.txtOrignalGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOrignalGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOrignalGrossMass.Size = new System.Drawing.Size(220, 20);
            this.txtOrignalGrossMass.TabIndex = 13;
            this.txtOrignalGrossMass.TabStop = false;
            // 
            // lblOriginal
            // 
            this.lblOriginal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOriginal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOriginal.Location = new System.Drawing.Point(287, 7);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Size = new System.Drawing.Size(36, 13);
            this.lblOriginal.TabIndex = 1;
            this.lblOriginal.Text = "Original";
            // 
            // lblRemaining
            // 
            this.lblRemaining.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemaining.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemaining.Location = new System.Drawing.Point(520, 7);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(49, 13);
            this.lblRemaining.TabIndex = 2;
            this.lblRemaining.Text = "Remaining";
            // 
            // txtQuantityRemaining
            // 
            this.txtQuantityRemaining.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtQuantityRemaining.Location = new System.Drawing.Point(497, 30);
            this.txtQuantityRemaining.Name = "txtQuantityRemaining";
            this.txtQuantityRemaining.Properties.Appearance.Options.UseTextOptions = true;
            this.txtQuantityRemaining.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemaining.Size = new System.Drawing.Size(72, 20);
            this.txtQuantityRemaining.TabIndex = 5;
            // 
            // txtValueRemaining
            // 
            this.txtValueRemaining.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtValueRemaining.Location = new System.Drawing.Point(349, 57);
            this.txtValueRemaining.Name = "txtValueRemaining";
            this.txtValueRemaining.Properties.Appearance.Options.UseTextOptions = true;
            this.txtValueRemaining.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValueRemaining.Size = new System.Drawing.Size(220, 20);
            this.txtValueRemaining.TabIndex = 8;
            // 
            // txtNetMassRemaining
            // 
            this.txtNetMassRemaining.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNetMassRemaining.Location = new System.Drawing.Point(349, 84);
            this.txtNetMassRemaining.Name = "txtNetMassRemaining";
            this.txtNetMassRemaining.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMassRemaining.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMassRemaining.Size = new System.Drawing.Size(220, 20);
            this.txtNetMassRemaining.TabIndex = 11;
            // 
            // txtGrossMassRemaining
            // 
            this.txtGrossMassRemaining.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtGrossMassRemaining.Location = new System.Drawing.Point(349, 111);
            this.txtGrossMassRemaining.Name = "txtGrossMassRemaining";
            this.txtGrossMassRemaining.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMassRemaining.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMassRemaining.Size = new System.Drawing.Size(220, 20);
            this.txtGrossMassRemaining.TabIndex = 14;
            // 
            // memNotes
            // 
            this.tlpDetails.SetColumnSpan(this.memNotes, 3);
            this.memNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memNotes.Location = new System.Drawing.Point(103, 138);
            this.memNotes.MenuManager = this.bmStockAdjustment;
            this.memNotes.Name = "memNotes";
            this.tlpDetails.SetRowSpan(this.memNotes, 3);
            this.memNotes.Size = new System.Drawing.Size(466, 99);
            this.memNotes.TabIndex = 16;
            // 
            // cbmStockAdjustment
            // 
            this.cbmStockAdjustment.BoundType = typeof(StockAdjustmentEventViewObject);
            numericConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            numericConverter1.FormatString = "F";
            numericConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            numericConverter2.FormatString = "F";
            numericConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            numericConverter3.FormatString = "F";
            numericConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            numericConverter4.FormatString = "F";
            numericConverter5.FormatString = "F";
            numericConverter6.FormatString = "F";
            numericConverter7.FormatString = "F";
            numericConverter8.FormatString = "F";
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginalQuantity, typeof(StockAdjustmentEventViewObject), "OriginalQuantity", numericConverter1));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginalValue, typeof(StockAdjustmentEventViewObject), "OriginalValue", numericConverter2));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginalNetMass, typeof(StockAdjustmentEventViewObject), "OriginalNetMass", numericConverter3));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOrignalGrossMass, typeof(StockAdjustmentEventViewObject), "OriginalGrossMass", numericConverter4));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNetMassRemaining, typeof(StockAdjustmentEventViewObject), "NetMass", numericConverter5));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossMassRemaining, typeof(StockAdjustmentEventViewObject), "GrossMass", numericConverter6));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtQuantityRemaining, typeof(StockAdjustmentEventViewObject), "Quantity", numericConverter7));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtValueRemaining, typeof(StockAdjustmentEventViewObject), "Value", numericConverter8));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memNotes, typeof(StockAdjustmentEventViewObject), "Notes"));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBoundStockNumber, typeof(StockAdjustmentEventViewObject), "StockNumber", defaultConverter1));
            this.cbmStockAdjustment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtBoundWarehouseId, typeof(StockAdjustmentEventViewObject), "WarehouseSite", defaultConverter2));
            // 
            // txtBoundStockNumber
            // 
            this.txtBoundStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBoundStockNumber.EditMask = "";
            this.txtBoundStockNumber.EditValue = "W00/000000-L00000000";
            this.txtBoundStockNumber.Location = new System.Drawing.Point(103, 12);
            this.txtBoundStockNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtBoundStockNumber.Name = "txtBoundStockNumber";
            this.txtBoundStockNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtBoundStockNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtBoundStockNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoundStockNumber.Properties.Appearance.Options.UseFont = true;
            this.txtBoundStockNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtBoundStockNumber.SelectAllOnEnter = false;
            this.txtBoundStockNumber.ShowPlaceHolders = true;
            this.txtBoundStockNumber.Size = new System.Drawing.Size(224, 24);
            this.txtBoundStockNumber.TabIndex = 1;
            this.txtBoundStockNumber.TextBehavior.CueBannerText = null;
            this.txtBoundStockNumber.UseMaskAsDisplayFormat = false;
            // 
            // txtBoundWarehouseId
            // 
            this.txtBoundWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBoundWarehouseId.EditMask = "";
            this.txtBoundWarehouseId.EditValue = "A0000000GB";
            this.txtBoundWarehouseId.Location = new System.Drawing.Point(453, 12);
            this.txtBoundWarehouseId.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtBoundWarehouseId.Name = "txtBoundWarehouseId";
            this.txtBoundWarehouseId.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtBoundWarehouseId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtBoundWarehouseId.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoundWarehouseId.Properties.Appearance.Options.UseFont = true;
            this.txtBoundWarehouseId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtBoundWarehouseId.SelectAllOnEnter = false;
            this.txtBoundWarehouseId.ShowPlaceHolders = true;
            this.txtBoundWarehouseId.Size = new System.Drawing.Size(114, 24);
            this.txtBoundWarehouseId.TabIndex = 3;
            this.txtBoundWarehouseId.TextBehavior.CueBannerText = null;
            this.txtBoundWarehouseId.UseMaskAsDisplayFormat = false;
            // 
            // tlpHeaderPanel
            // 
            this.tlpHeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderPanel.ColumnCount = 4;
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderPanel.Controls.Add(this.txtBoundWarehouseId, 3, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblStockNumber, 0, 0);
            this.tlpHeaderPanel.Controls.Add(this.lblWarehouseId, 2, 0);
            this.tlpHeaderPanel.Controls.Add(this.txtBoundStockNumber, 1, 0);
            this.tlpHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderPanel.Name = "tlpHeaderPanel";
            this.tlpHeaderPanel.RowCount = 1;
            this.tlpHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHeaderPanel.Size = new System.Drawing.Size(570, 48);
            this.tlpHeaderPanel.TabIndex = 0;
            // 
            // lblStockNumber
            // 
            this.lblStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStockNumber.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblStockNumber.Appearance.Options.UseForeColor = true;
            this.lblStockNumber.Location = new System.Drawing.Point(27, 17);
            this.lblStockNumber.Name = "lblStockNumber";
            this.lblStockNumber.Size = new System.Drawing.Size(70, 13);
            this.lblStockNumber.TabIndex = 0;
            this.lblStockNumber.Text = "Stock Number:";
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblWarehouseId.Appearance.Options.UseForeColor = true;
            this.lblWarehouseId.Location = new System.Drawing.Point(351, 17);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(96, 13);
            this.lblWarehouseId.TabIndex = 2;
            this.lblWarehouseId.Text = "Warehouse ID [49]:";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.tlpHeaderPanel);
            this.pnlHeader.Location = new System.Drawing.Point(7, 89);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(572, 50);
            this.pnlHeader.TabIndex = 11;
            // 
            // dtbStockAdjustment
            // 
            this.dtbStockAdjustment.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dtbStockAdjustment.Description = "Enter the values required to adjust the stock with notes if appropriate";
            this.dtbStockAdjustment.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbStockAdjustment.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dtbStockAdjustment.Location = new System.Drawing.Point(0, 26);
            this.dtbStockAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.dtbStockAdjustment.Name = "dtbStockAdjustment";
            this.dtbStockAdjustment.Size = new System.Drawing.Size(588, 54);
            this.dtbStockAdjustment.TabIndex = 16;
            this.dtbStockAdjustment.TabStop = false;
            this.dtbStockAdjustment.Title = "Stock Adjustment";
            // 
            // StockAdjustmentEventView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtbStockAdjustment);
            this.Controls.Add(this.tlpDetails);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StockAdjustmentEventView";
            this.Size = new System.Drawing.Size(588, 395);
            ((System.ComponentModel.ISupportInitialize)(this.bmStockAdjustment)).EndInit();
            this.tlpDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrignalGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityRemaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueRemaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMassRemaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMassRemaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoundStockNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoundWarehouseId.Properties)).EndInit();
            this.tlpHeaderPanel.ResumeLayout(false);
            this.tlpHeaderPanel.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.BarManager bmStockAdjustment;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.TableLayoutPanel tlpDetails;
        private DevExpress.XtraEditors.LabelControl lblQuantity;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraEditors.LabelControl lblNetMass;
        private DevExpress.XtraEditors.LabelControl lblGrossMass;
        private DevExpress.XtraEditors.LabelControl lblNotes;
        private DevExpress.XtraEditors.TextEdit txtOriginalQuantity;
        private DevExpress.XtraEditors.TextEdit txtQuantityRemaining;
        private DevExpress.XtraEditors.TextEdit txtOriginalValue;
        private DevExpress.XtraEditors.TextEdit txtValueRemaining;
        private DevExpress.XtraEditors.TextEdit txtOriginalNetMass;
        private DevExpress.XtraEditors.TextEdit txtOrignalGrossMass;
        private FensaFen.UI.WinForms.ControlBindingManager cbmStockAdjustment;
        private DevExpress.XtraEditors.LabelControl lblOriginal;
        private DevExpress.XtraEditors.LabelControl lblRemaining;
        private DevExpress.XtraEditors.TextEdit txtNetMassRemaining;
        private DevExpress.XtraEditors.TextEdit txtGrossMassRemaining;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderPanel;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtBoundWarehouseId;
        private DevExpress.XtraEditors.LabelControl lblStockNumber;
        private DevExpress.XtraEditors.LabelControl lblWarehouseId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtBoundStockNumber;
        private System.Windows.Forms.Panel pnlHeader;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbStockAdjustment;
        private DevExpress.XtraEditors.MemoEdit memNotes;
    }
}
