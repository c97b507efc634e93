namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    partial class OliDeclarationEditorView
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
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Input);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Input);
            FensaFen.UI.DefaultConverter intConverter = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.cbmOliDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDeclarationButtons = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtUcrPart = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEpu = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEntryNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dteEntryDate = new DevExpress.XtraEditors.DateEdit();
            this.dteAcceptance = new DevExpress.XtraEditors.DateEdit();
            this.beAuthorisedTrader = new DevExpress.XtraEditors.ButtonEdit();
            this.txtWarehouseId = new CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls.SequoiaEntityTextbox();
            this.chkIsCfsp = new System.Windows.Forms.CheckBox();
            this.lueDeclarationType = new DevExpress.XtraEditors.LookUpEdit();
            this.cboCpcCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeclarationType = new System.Windows.Forms.Label();
            this.lblUcr = new System.Windows.Forms.Label();
            this.lblWarehouseId = new System.Windows.Forms.Label();
            this.lblEpu = new System.Windows.Forms.Label();
            this.lblAcceptanceDate = new System.Windows.Forms.Label();
            this.lblEntryNumber = new System.Windows.Forms.Label();
            this.lblEntryDate = new System.Windows.Forms.Label();
            this.lblPartNumber = new System.Windows.Forms.Label();
            this.lblAuthorisedTrader = new System.Windows.Forms.Label();
            this.lblCpcCode = new System.Windows.Forms.Label();
            this.lueSite = new DevExpress.XtraEditors.LookUpEdit();
            this.lblWarehouseSite = new System.Windows.Forms.Label();
            this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOliDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcrPart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEntryDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEntryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteAcceptance.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteAcceptance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAuthorisedTrader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCpcCode.Properties)).BeginInit();
            this.tlpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSite.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmOliDeclaration
            // 
            this.cbmOliDeclaration.BoundType = typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject);
            // 
            // dateConverter2
            // 
            dateConverter2.FormatString = "g";
            // 
            // intConverter
            // 
            intConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUcr, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "DeclarationUcr"));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUcrPart, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "DeclarationUcrPartNumber"));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEpu, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "EntryEpuNumber"));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEntryNumber, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "EntryNumber"));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteEntryDate, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "EntryTimeDisplay", dateConverter1));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteAcceptance, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "AcceptanceTimeDisplay", dateConverter2));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beAuthorisedTrader, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "AuthorisedTrader"));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWarehouseId, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "WarehousePremises"));
            this.cbmOliDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkIsCfsp, typeof(CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor.OliDeclarationViewObject), "IsCfsp", intConverter));
            // 
            // txtUcr
            // 
            this.txtUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.txtUcr, 5);
            this.txtUcr.EditMask = "[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}";
            this.txtUcr.Location = new System.Drawing.Point(198, 40);
            this.txtUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcr.MenuManager = this.bmToolbarManager;
            this.txtUcr.Name = "txtUcr";
            this.txtUcr.Properties.AutoHeight = false;
            this.txtUcr.Properties.Mask.EditMask = "[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}";
            this.txtUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtUcr, "DeclarationUcr");
            this.txtUcr.SelectAllOnEnter = false;
            this.txtUcr.ShowPlaceHolders = false;
            this.txtUcr.Size = new System.Drawing.Size(205, 20);
            this.txtUcr.TabIndex = 3;
            this.txtUcr.TextBehavior.CueBannerText = null;
            this.txtUcr.UseMaskAsDisplayFormat = true;
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barDeclarationButtons});
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete});
            this.bmToolbarManager.MaxItemId = 2;
            // 
            // barDeclarationButtons
            // 
            this.barDeclarationButtons.BarName = "Main menu";
            this.barDeclarationButtons.DockCol = 0;
            this.barDeclarationButtons.DockRow = 0;
            this.barDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barDeclarationButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.barDeclarationButtons.OptionsBar.AllowQuickCustomization = false;
            this.barDeclarationButtons.OptionsBar.DisableCustomization = true;
            this.barDeclarationButtons.OptionsBar.DrawDragBorder = false;
            this.barDeclarationButtons.OptionsBar.UseWholeRow = true;
            this.barDeclarationButtons.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationSaveImage;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationDeleteImage;
            this.btnDelete.Id = 1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(611, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 262);
            this.barDockControlBottom.Size = new System.Drawing.Size(611, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 236);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(611, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 236);
            // 
            // txtUcrPart
            // 
            this.txtUcrPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUcrPart.EditMask = "[0-9]{3}";
            this.txtUcrPart.Location = new System.Drawing.Point(469, 40);
            this.txtUcrPart.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcrPart.MenuManager = this.bmToolbarManager;
            this.txtUcrPart.Name = "txtUcrPart";
            this.txtUcrPart.Properties.AutoHeight = false;
            this.txtUcrPart.Properties.Mask.EditMask = "[0-9]{3}";
            this.txtUcrPart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcrPart.Properties.Mask.ShowPlaceHolders = false;
            this.txtUcrPart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUcrPart.SelectAllOnEnter = false;
            this.txtUcrPart.ShowPlaceHolders = false;
            this.txtUcrPart.Size = new System.Drawing.Size(69, 20);
            this.txtUcrPart.TabIndex = 5;
            this.txtUcrPart.TextBehavior.CueBannerText = null;
            this.txtUcrPart.UseMaskAsDisplayFormat = true;
            // 
            // txtEpu
            // 
            this.txtEpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEpu.EditMask = "[0-9]{3}";
            this.txtEpu.Location = new System.Drawing.Point(198, 67);
            this.txtEpu.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEpu.MenuManager = this.bmToolbarManager;
            this.txtEpu.Name = "txtEpu";
            this.txtEpu.Properties.AutoHeight = false;
            this.txtEpu.Properties.Mask.EditMask = "[0-9]{3}";
            this.txtEpu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEpu.Properties.Mask.ShowPlaceHolders = false;
            this.txtEpu.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtEpu, "EpuNumber");
            this.txtEpu.SelectAllOnEnter = false;
            this.txtEpu.ShowPlaceHolders = false;
            this.txtEpu.Size = new System.Drawing.Size(44, 20);
            this.txtEpu.TabIndex = 7;
            this.txtEpu.TextBehavior.CueBannerText = null;
            this.txtEpu.UseMaskAsDisplayFormat = true;
            // 
            // txtEntryNumber
            // 
            this.txtEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNumber.EditMask = "[0-9]{6}[A-Z]";
            this.txtEntryNumber.Location = new System.Drawing.Point(328, 67);
            this.txtEntryNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEntryNumber.MenuManager = this.bmToolbarManager;
            this.txtEntryNumber.Name = "txtEntryNumber";
            this.txtEntryNumber.Properties.AutoHeight = false;
            this.txtEntryNumber.Properties.Mask.EditMask = "[0-9]{6}[A-Z]";
            this.txtEntryNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEntryNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtEntryNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMask.SetRegExMask(this.txtEntryNumber, "EntryNumber");
            this.txtEntryNumber.SelectAllOnEnter = false;
            this.txtEntryNumber.ShowPlaceHolders = false;
            this.txtEntryNumber.Size = new System.Drawing.Size(15, 20);
            this.txtEntryNumber.TabIndex = 9;
            this.txtEntryNumber.TextBehavior.CueBannerText = null;
            this.txtEntryNumber.UseMaskAsDisplayFormat = true;
            // 
            // dteEntryDate
            // 
            this.dteEntryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.dteEntryDate, 2);
            this.dteEntryDate.EditValue = null;
            this.dteEntryDate.Location = new System.Drawing.Point(434, 67);
            this.dteEntryDate.MenuManager = this.bmToolbarManager;
            this.dteEntryDate.Name = "dteEntryDate";
            this.dteEntryDate.Properties.AutoHeight = false;
            this.dteEntryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteEntryDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEntryDate.Size = new System.Drawing.Size(104, 20);
            this.dteEntryDate.TabIndex = 11;
            // 
            // dteAcceptance
            // 
            this.dteAcceptance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.dteAcceptance, 2);
            this.dteAcceptance.EditValue = null;
            this.dteAcceptance.Location = new System.Drawing.Point(198, 94);
            this.dteAcceptance.MenuManager = this.bmToolbarManager;
            this.dteAcceptance.Name = "dteAcceptance";
            this.dteAcceptance.Properties.AutoHeight = false;
            this.dteAcceptance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteAcceptance.Properties.DisplayFormat.FormatString = "g";
            this.dteAcceptance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteAcceptance.Properties.EditFormat.FormatString = "g";
            this.dteAcceptance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteAcceptance.Properties.Mask.EditMask = "g";
            this.dteAcceptance.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteAcceptance.Size = new System.Drawing.Size(124, 20);
            this.dteAcceptance.TabIndex = 13;
            // 
            // beAuthorisedTrader
            // 
            this.beAuthorisedTrader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.beAuthorisedTrader, 8);
            this.beAuthorisedTrader.Location = new System.Drawing.Point(198, 121);
            this.beAuthorisedTrader.MenuManager = this.bmToolbarManager;
            this.beAuthorisedTrader.Name = "beAuthorisedTrader";
            this.beAuthorisedTrader.Properties.AutoHeight = false;
            this.beAuthorisedTrader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAuthorisedTrader.Size = new System.Drawing.Size(340, 20);
            this.beAuthorisedTrader.TabIndex = 15;
            // 
            // txtWarehouseId
            // 
            this.txtWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWarehouseId.BoundEntity = null;
            this.tlpLayout.SetColumnSpan(this.txtWarehouseId, 2);
            this.txtWarehouseId.EditMask = "[A-Z]{1}[A-Z0-9]{7}GB|[YZ]{1}[A-Z0-9]{13}GB|[A-FYZ]{1}[A-Z0-9]{1,14}([A-F|H-Z][A-Z" +
                "]|[A-Z][AC-Z])";
            this.txtWarehouseId.EditValue = "";
            this.txtWarehouseId.Location = new System.Drawing.Point(198, 175);
            this.txtWarehouseId.LookupDescriptor = "Warehouse Premesis ID";
            this.txtWarehouseId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWarehouseId.MenuManager = this.bmToolbarManager;
            this.txtWarehouseId.Name = "txtWarehouseId";
            this.txtWarehouseId.Properties.AutoHeight = false;
            this.txtWarehouseId.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWarehouseId.Properties.Mask.EditMask = "[A-Z]{1}[A-Z0-9]{7}GB|[YZ]{1}[A-Z0-9]{13}GB|[A-FYZ]{1}[A-Z0-9]{1,14}([A-F|H-Z][A" +
                "-Z]|[A-Z][AC-Z])";
            this.txtWarehouseId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWarehouseId.Properties.Mask.ShowPlaceHolders = false;
            this.txtWarehouseId.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtWarehouseId.ShowPlaceHolders = false;
            this.txtWarehouseId.Size = new System.Drawing.Size(124, 20);
            this.txtWarehouseId.TabIndex = 20;
            this.txtWarehouseId.UseMaskAsDisplayFormat = true;
            // 
            // chkIsCfsp
            // 
            this.chkIsCfsp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsCfsp.AutoSize = true;
            this.tlpLayout.SetColumnSpan(this.chkIsCfsp, 2);
            this.chkIsCfsp.Location = new System.Drawing.Point(328, 150);
            this.chkIsCfsp.Name = "chkIsCfsp";
            this.chkIsCfsp.Size = new System.Drawing.Size(55, 17);
            this.chkIsCfsp.TabIndex = 21;
            this.chkIsCfsp.Text = "CFSP";
            this.chkIsCfsp.UseVisualStyleBackColor = true;
            // 
            // lueDeclarationType
            // 
            this.lueDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lueDeclarationType, 2);
            this.lueDeclarationType.Location = new System.Drawing.Point(198, 13);
            this.lueDeclarationType.MenuManager = this.bmToolbarManager;
            this.lueDeclarationType.Name = "lueDeclarationType";
            this.lueDeclarationType.Properties.AutoHeight = false;
            this.lueDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDeclarationType.Size = new System.Drawing.Size(124, 20);
            this.lueDeclarationType.TabIndex = 1;
            // 
            // cboCpcCode
            // 
            this.cboCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.cboCpcCode, 2);
            this.cboCpcCode.Location = new System.Drawing.Point(198, 148);
            this.cboCpcCode.MenuManager = this.bmToolbarManager;
            this.cboCpcCode.Name = "cboCpcCode";
            this.cboCpcCode.Properties.AutoHeight = false;
            this.cboCpcCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboCpcCode.Properties.MaxLength = 7;
            this.regExMask.SetRegExMask(this.cboCpcCode, "Cpc");
            this.cboCpcCode.Size = new System.Drawing.Size(124, 20);
            this.cboCpcCode.TabIndex = 17;
            this.cboCpcCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnCboCpcCodeEditValueChanging);
            // 
            // tlpLayout
            // 
            this.tlpLayout.ColumnCount = 13;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLayout.Controls.Add(this.lblDeclarationType, 1, 1);
            this.tlpLayout.Controls.Add(this.lblUcr, 1, 2);
            this.tlpLayout.Controls.Add(this.lblWarehouseId, 1, 7);
            this.tlpLayout.Controls.Add(this.lblEpu, 1, 3);
            this.tlpLayout.Controls.Add(this.lblAcceptanceDate, 1, 4);
            this.tlpLayout.Controls.Add(this.lueDeclarationType, 2, 1);
            this.tlpLayout.Controls.Add(this.txtUcr, 2, 2);
            this.tlpLayout.Controls.Add(this.txtEpu, 2, 3);
            this.tlpLayout.Controls.Add(this.lblEntryNumber, 3, 3);
            this.tlpLayout.Controls.Add(this.txtEntryNumber, 4, 3);
            this.tlpLayout.Controls.Add(this.txtUcrPart, 9, 2);
            this.tlpLayout.Controls.Add(this.lblEntryDate, 5, 3);
            this.tlpLayout.Controls.Add(this.lblPartNumber, 7, 2);
            this.tlpLayout.Controls.Add(this.dteAcceptance, 2, 4);
            this.tlpLayout.Controls.Add(this.dteEntryDate, 8, 3);
            this.tlpLayout.Controls.Add(this.beAuthorisedTrader, 2, 5);
            this.tlpLayout.Controls.Add(this.lblAuthorisedTrader, 1, 5);
            this.tlpLayout.Controls.Add(this.lblCpcCode, 1, 6);
            this.tlpLayout.Controls.Add(this.cboCpcCode, 2, 6);
            this.tlpLayout.Controls.Add(this.txtWarehouseId, 2, 7);
            this.tlpLayout.Controls.Add(this.chkIsCfsp, 4, 6);
            this.tlpLayout.Controls.Add(this.lueSite, 8, 7);
            this.tlpLayout.Controls.Add(this.lblWarehouseSite, 4, 7);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayout.Location = new System.Drawing.Point(0, 26);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 9;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLayout.Size = new System.Drawing.Size(611, 236);
            this.tlpLayout.TabIndex = 0;
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationType.Location = new System.Drawing.Point(33, 17);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(159, 13);
            this.lblDeclarationType.TabIndex = 0;
            this.lblDeclarationType.Text = "Declaration type:";
            this.lblDeclarationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUcr
            // 
            this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUcr.Location = new System.Drawing.Point(33, 44);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size(159, 13);
            this.lblUcr.TabIndex = 2;
            this.lblUcr.Text = "UCR [44]:";
            this.lblUcr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarehouseId.Location = new System.Drawing.Point(33, 179);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(159, 13);
            this.lblWarehouseId.TabIndex = 19;
            this.lblWarehouseId.Text = "Warehouse ID [49]:";
            this.lblWarehouseId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEpu
            // 
            this.lblEpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEpu.Location = new System.Drawing.Point(33, 71);
            this.lblEpu.Name = "lblEpu";
            this.lblEpu.Size = new System.Drawing.Size(159, 13);
            this.lblEpu.TabIndex = 6;
            this.lblEpu.Text = "EPU:";
            this.lblEpu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcceptanceDate.Location = new System.Drawing.Point(33, 98);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Size = new System.Drawing.Size(159, 13);
            this.lblAcceptanceDate.TabIndex = 12;
            this.lblAcceptanceDate.Text = "Acceptance Date:";
            this.lblAcceptanceDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEntryNumber.Location = new System.Drawing.Point(248, 71);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Size = new System.Drawing.Size(74, 13);
            this.lblEntryNumber.TabIndex = 8;
            this.lblEntryNumber.Text = "Entry Nr:";
            this.lblEntryNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lblEntryDate, 3);
            this.lblEntryDate.Location = new System.Drawing.Point(349, 71);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Size = new System.Drawing.Size(79, 13);
            this.lblEntryDate.TabIndex = 10;
            this.lblEntryDate.Text = "Entry Date:";
            this.lblEntryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPartNumber
            // 
            this.lblPartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lblPartNumber, 2);
            this.lblPartNumber.Location = new System.Drawing.Point(409, 44);
            this.lblPartNumber.Name = "lblPartNumber";
            this.lblPartNumber.Size = new System.Drawing.Size(54, 13);
            this.lblPartNumber.TabIndex = 4;
            this.lblPartNumber.Text = "Part Nr:";
            this.lblPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAuthorisedTrader
            // 
            this.lblAuthorisedTrader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAuthorisedTrader.Location = new System.Drawing.Point(33, 125);
            this.lblAuthorisedTrader.Name = "lblAuthorisedTrader";
            this.lblAuthorisedTrader.Size = new System.Drawing.Size(159, 13);
            this.lblAuthorisedTrader.TabIndex = 14;
            this.lblAuthorisedTrader.Text = "Authorised Trader (for CFSP):";
            this.lblAuthorisedTrader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCpcCode
            // 
            this.lblCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCpcCode.Location = new System.Drawing.Point(33, 152);
            this.lblCpcCode.Name = "lblCpcCode";
            this.lblCpcCode.Size = new System.Drawing.Size(159, 13);
            this.lblCpcCode.TabIndex = 16;
            this.lblCpcCode.Text = "CPC Code [37]:";
            this.lblCpcCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lueSite
            // 
            this.lueSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.lueSite, 2);
            this.lueSite.Location = new System.Drawing.Point(434, 175);
            this.lueSite.MenuManager = this.bmToolbarManager;
            this.lueSite.Name = "lueSite";
            this.lueSite.Properties.AutoHeight = false;
            this.lueSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSite.Size = new System.Drawing.Size(104, 20);
            this.lueSite.TabIndex = 21;
            // 
            // lblWarehouseSite
            // 
            this.lblWarehouseSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarehouseSite.AutoSize = true;
            this.tlpLayout.SetColumnSpan(this.lblWarehouseSite, 4);
            this.lblWarehouseSite.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWarehouseSite.Location = new System.Drawing.Point(328, 179);
            this.lblWarehouseSite.Name = "lblWarehouseSite";
            this.lblWarehouseSite.Size = new System.Drawing.Size(100, 13);
            this.lblWarehouseSite.TabIndex = 23;
            this.lblWarehouseSite.Text = "Warehouse Site:";
            this.lblWarehouseSite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OliDeclarationEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpLayout);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OliDeclarationEditorView";
            this.Size = new System.Drawing.Size(611, 262);
            ((System.ComponentModel.ISupportInitialize)(this.cbmOliDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcrPart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEntryDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEntryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteAcceptance.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteAcceptance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAuthorisedTrader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCpcCode.Properties)).EndInit();
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSite.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Windows Form Designer generated code

        private FensaFen.UI.WinForms.ControlBindingManager cbmOliDeclaration;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar barDeclarationButtons;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private System.Windows.Forms.Label lblDeclarationType;
        private System.Windows.Forms.Label lblUcr;
        private System.Windows.Forms.Label lblAuthorisedTrader;
        private System.Windows.Forms.Label lblWarehouseId;
        private System.Windows.Forms.Label lblEpu;
        private System.Windows.Forms.Label lblCpcCode;
        private System.Windows.Forms.Label lblAcceptanceDate;
        private DevExpress.XtraEditors.LookUpEdit lueDeclarationType;
        
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUcr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEpu;
        private DevExpress.XtraEditors.ButtonEdit beAuthorisedTrader;
        private System.Windows.Forms.Label lblEntryNumber;
        private System.Windows.Forms.Label lblEntryDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEntryNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUcrPart;
        private System.Windows.Forms.Label lblPartNumber;
        private DevExpress.XtraEditors.DateEdit dteAcceptance;
        private DevExpress.XtraEditors.DateEdit dteEntryDate;
        private DevExpress.XtraEditors.ComboBoxEdit cboCpcCode;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls.SequoiaEntityTextbox txtWarehouseId;
        private System.Windows.Forms.CheckBox chkIsCfsp;
        private System.Windows.Forms.Label lblWarehouseSite;
        private DevExpress.XtraEditors.LookUpEdit lueSite;

        #endregion
    }
}
