namespace CYRETIX.Sequoia.Client.Core.ShedEditor
{
    partial class ShedEditorView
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
            this.components = new System.ComponentModel.Container();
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
            this.cbmShed = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtShedCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet1 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet2 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStreet3 = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCounty = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPostCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtTelephone = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFax = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblFax = new DevExpress.XtraEditors.LabelControl();
            this.lblPortCode = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblPostCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCounty = new DevExpress.XtraEditors.LabelControl();
            this.lblStreet = new DevExpress.XtraEditors.LabelControl();
            this.lblTelephone = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.elcCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.beAirportCode = new DevExpress.XtraEditors.ButtonEdit();
            this.repShed = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShedCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAirportCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cntDialogTitleBar
            // 
            this.cntDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.cntDialogTitleBar.Description = "Add, edit and delete QUANEBEX Shed records.";
            this.cntDialogTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.cntDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cntDialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.cntDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.cntDialogTitleBar.Name = "cntDialogTitleBar";
            this.cntDialogTitleBar.Size = new System.Drawing.Size(547, 50);
            this.cntDialogTitleBar.TabIndex = 0;
            this.cntDialogTitleBar.Title = "QUANEBEX Shed";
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 309);
            this.barDockControlBottom.Size = new System.Drawing.Size(547, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 309);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(547, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 309);
            // 
            // cbmShed
            // 
            this.cbmShed.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed);
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtShedCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Code"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLocation, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "ShedLocation"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Name"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet1, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Street1"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet2, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Street2"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStreet3, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Street3"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCity, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "City"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCounty, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "State"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPostCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "PostCode"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTelephone, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Telephone"));
            this.cbmShed.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFax, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shed), "Fax"));
            // 
            // txtShedCode
            // 
            this.txtShedCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShedCode.EditMask = "[A-Z]{3}";
            this.txtShedCode.Location = new System.Drawing.Point(73, 6);
            this.txtShedCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShedCode.Name = "txtShedCode";
            this.txtShedCode.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtShedCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShedCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtShedCode.SelectAllOnEnter = false;
            this.txtShedCode.ShowPlaceHolders = false;
            this.txtShedCode.Size = new System.Drawing.Size(71, 20);
            this.txtShedCode.TabIndex = 1;
            this.txtShedCode.TextBehavior.CueBannerText = null;
            this.txtShedCode.UseMaskAsDisplayFormat = false;
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocation.EditMask = "[A-Z0-9]{3}";
            this.txtLocation.Location = new System.Drawing.Point(453, 6);
            this.txtLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.txtLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtLocation.SelectAllOnEnter = false;
            this.txtLocation.ShowPlaceHolders = false;
            this.txtLocation.Size = new System.Drawing.Size(72, 20);
            this.txtLocation.TabIndex = 5;
            this.txtLocation.TextBehavior.CueBannerText = null;
            this.txtLocation.UseMaskAsDisplayFormat = false;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtName, 3);
            this.txtName.EditMask = "[A-Z0-9 ]{1,100}";
            this.txtName.Location = new System.Drawing.Point(73, 3);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = "[A-Z0-9 ]{1,100}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtName, "ShedName");
            this.txtName.SelectAllOnEnter = false;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(452, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet1
            // 
            this.txtStreet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtStreet1, 3);
            this.txtStreet1.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet1.Location = new System.Drawing.Point(73, 29);
            this.txtStreet1.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet1.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtStreet1, "AddressDetails");
            this.txtStreet1.SelectAllOnEnter = false;
            this.txtStreet1.ShowPlaceHolders = false;
            this.txtStreet1.Size = new System.Drawing.Size(452, 20);
            this.txtStreet1.TabIndex = 3;
            this.txtStreet1.TextBehavior.CueBannerText = null;
            this.txtStreet1.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet2
            // 
            this.txtStreet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtStreet2, 3);
            this.txtStreet2.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet2.Location = new System.Drawing.Point(73, 55);
            this.txtStreet2.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet2.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtStreet2, "AddressDetails");
            this.txtStreet2.SelectAllOnEnter = false;
            this.txtStreet2.ShowPlaceHolders = false;
            this.txtStreet2.Size = new System.Drawing.Size(452, 20);
            this.txtStreet2.TabIndex = 4;
            this.txtStreet2.TextBehavior.CueBannerText = null;
            this.txtStreet2.UseMaskAsDisplayFormat = true;
            // 
            // txtStreet3
            // 
            this.txtStreet3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtStreet3, 3);
            this.txtStreet3.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet3.Location = new System.Drawing.Point(73, 81);
            this.txtStreet3.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet3.Name = "txtStreet3";
            this.txtStreet3.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtStreet3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStreet3.Properties.Mask.ShowPlaceHolders = false;
            this.txtStreet3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtStreet3, "AddressDetails");
            this.txtStreet3.SelectAllOnEnter = false;
            this.txtStreet3.ShowPlaceHolders = false;
            this.txtStreet3.Size = new System.Drawing.Size(452, 20);
            this.txtStreet3.TabIndex = 5;
            this.txtStreet3.TextBehavior.CueBannerText = null;
            this.txtStreet3.UseMaskAsDisplayFormat = true;
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCity.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCity.Location = new System.Drawing.Point(73, 107);
            this.txtCity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCity.Properties.Mask.ShowPlaceHolders = false;
            this.txtCity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtCity, "AddressDetails");
            this.txtCity.SelectAllOnEnter = false;
            this.txtCity.ShowPlaceHolders = false;
            this.txtCity.Size = new System.Drawing.Size(187, 20);
            this.txtCity.TabIndex = 7;
            this.txtCity.TextBehavior.CueBannerText = null;
            this.txtCity.UseMaskAsDisplayFormat = true;
            // 
            // txtCounty
            // 
            this.txtCounty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCounty.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCounty.Location = new System.Drawing.Point(336, 107);
            this.txtCounty.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,50}";
            this.txtCounty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCounty.Properties.Mask.ShowPlaceHolders = false;
            this.txtCounty.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtCounty, "AddressDetails");
            this.txtCounty.SelectAllOnEnter = false;
            this.txtCounty.ShowPlaceHolders = false;
            this.txtCounty.Size = new System.Drawing.Size(189, 20);
            this.txtCounty.TabIndex = 11;
            this.txtCounty.TextBehavior.CueBannerText = null;
            this.txtCounty.UseMaskAsDisplayFormat = true;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostCode.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtPostCode.Location = new System.Drawing.Point(73, 133);
            this.txtPostCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Properties.Mask.EditMask = "[A-Z0-9 ]{0,20}";
            this.txtPostCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPostCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtPostCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtPostCode, "AddressPostCode");
            this.txtPostCode.SelectAllOnEnter = false;
            this.txtPostCode.ShowPlaceHolders = false;
            this.txtPostCode.Size = new System.Drawing.Size(187, 20);
            this.txtPostCode.TabIndex = 9;
            this.txtPostCode.TextBehavior.CueBannerText = null;
            this.txtPostCode.UseMaskAsDisplayFormat = true;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelephone.EditMask = "[()\\+\\-0-9 ]{0,50}";
            this.txtTelephone.Location = new System.Drawing.Point(73, 159);
            this.txtTelephone.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Properties.Mask.EditMask = "[()\\+\\-0-9 ]{0,50}";
            this.txtTelephone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTelephone.Properties.Mask.ShowPlaceHolders = false;
            this.txtTelephone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtTelephone, "Telephone");
            this.txtTelephone.SelectAllOnEnter = false;
            this.txtTelephone.ShowPlaceHolders = false;
            this.txtTelephone.Size = new System.Drawing.Size(187, 20);
            this.txtTelephone.TabIndex = 15;
            this.txtTelephone.TextBehavior.CueBannerText = null;
            this.txtTelephone.UseMaskAsDisplayFormat = true;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.EditMask = "[()\\+\\-0-9 ]{0,50}";
            this.txtFax.Location = new System.Drawing.Point(336, 159);
            this.txtFax.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.Mask.EditMask = "[()\\+\\-0-9 ]{0,50}";
            this.txtFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFax.Properties.Mask.ShowPlaceHolders = false;
            this.txtFax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repShed.SetRegExMask(this.txtFax, "Telephone");
            this.txtFax.SelectAllOnEnter = false;
            this.txtFax.ShowPlaceHolders = false;
            this.txtFax.Size = new System.Drawing.Size(189, 20);
            this.txtFax.TabIndex = 17;
            this.txtFax.TextBehavior.CueBannerText = null;
            this.txtFax.UseMaskAsDisplayFormat = true;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocation.Location = new System.Drawing.Point(366, 9);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(81, 13);
            this.lblLocation.TabIndex = 4;
            this.lblLocation.Text = "Physical Location";
            // 
            // lblCity
            // 
            this.lblCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCity.Location = new System.Drawing.Point(48, 110);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(19, 13);
            this.lblCity.TabIndex = 6;
            this.lblCity.Text = "City";
            // 
            // txtCode
            // 
            this.txtCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtCode.Location = new System.Drawing.Point(15, 9);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(52, 13);
            this.txtCode.TabIndex = 0;
            this.txtCode.Text = "Shed Code";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.Location = new System.Drawing.Point(291, 136);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(39, 13);
            this.lblCountry.TabIndex = 12;
            this.lblCountry.Text = "Country";
            // 
            // lblFax
            // 
            this.lblFax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFax.Location = new System.Drawing.Point(312, 162);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(18, 13);
            this.lblFax.TabIndex = 16;
            this.lblFax.Text = "Fax";
            // 
            // lblPortCode
            // 
            this.lblPortCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPortCode.Location = new System.Drawing.Point(183, 9);
            this.lblPortCode.Name = "lblPortCode";
            this.lblPortCode.Size = new System.Drawing.Size(61, 13);
            this.lblPortCode.TabIndex = 2;
            this.lblPortCode.Text = "Airport Code";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Location = new System.Drawing.Point(40, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(27, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // lblPostCode
            // 
            this.lblPostCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPostCode.Location = new System.Drawing.Point(18, 136);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(49, 13);
            this.lblPostCode.TabIndex = 8;
            this.lblPostCode.Text = "Post Code";
            // 
            // lblCounty
            // 
            this.lblCounty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCounty.Location = new System.Drawing.Point(295, 110);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(35, 13);
            this.lblCounty.TabIndex = 10;
            this.lblCounty.Text = "County";
            // 
            // lblStreet
            // 
            this.lblStreet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStreet.Location = new System.Drawing.Point(28, 32);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(39, 13);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Address";
            // 
            // lblTelephone
            // 
            this.lblTelephone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTelephone.Location = new System.Drawing.Point(17, 162);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(50, 13);
            this.lblTelephone.TabIndex = 14;
            this.lblTelephone.Text = "Telephone";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTelephone, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtTelephone, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtStreet3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtStreet2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCounty, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblFax, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtFax, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCounty, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblStreet, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPostCode, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtStreet1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPostCode, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCountry, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCity, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtCity, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.elcCountry, 3, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 119);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(528, 182);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // elcCountry
            // 
            this.elcCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCountry.BackColor = System.Drawing.Color.Transparent;
            this.elcCountry.CustomErrorText = null;
            this.elcCountry.DataSource = null;
            this.elcCountry.Location = new System.Drawing.Point(336, 133);
            this.elcCountry.LookupDescriptor = "ISO Country Code";
            this.elcCountry.LookupQuery = null;
            this.elcCountry.MaxLength = 2;
            this.elcCountry.Name = "elcCountry";
            this.elcCountry.ReadOnly = false;
            this.elcCountry.Size = new System.Drawing.Size(189, 20);
            this.elcCountry.TabIndex = 13;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.Controls.Add(this.txtCode, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtShedCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtLocation, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLocation, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblPortCode, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.beAirportCode, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 81);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(528, 32);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // beAirportCode
            // 
            this.beAirportCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beAirportCode.Location = new System.Drawing.Point(250, 6);
            this.beAirportCode.MenuManager = this.barManager;
            this.beAirportCode.Name = "beAirportCode";
            this.beAirportCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAirportCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beAirportCode.Properties.MaxLength = 3;
            this.repShed.SetRegExMask(this.beAirportCode, "IataPortCode");
            this.beAirportCode.Size = new System.Drawing.Size(97, 20);
            this.beAirportCode.TabIndex = 3;
            // 
            // ShedEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.cntDialogTitleBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShedEditorView";
            this.Size = new System.Drawing.Size(547, 309);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShedCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreet3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAirportCode.Properties)).EndInit();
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
        private FensaFen.UI.WinForms.ControlBindingManager cbmShed;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTelephone;
        private DevExpress.XtraEditors.LabelControl lblTelephone;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStreet1;
        private DevExpress.XtraEditors.LabelControl lblStreet;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCounty;
        private DevExpress.XtraEditors.LabelControl lblCounty;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPostCode;
        private DevExpress.XtraEditors.LabelControl lblPostCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblPortCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFax;
        private DevExpress.XtraEditors.LabelControl lblFax;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShedCode;
        private DevExpress.XtraEditors.LabelControl txtCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCity;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtLocation;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCountry;
        private DevExpress.XtraEditors.ButtonEdit beAirportCode;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repShed;
    }
}
