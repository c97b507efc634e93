/*
 * Provides a WinForms editor for one UN location record, with code, name, country, IATA and CHIEF
 * fields plus port-type and removal-type check boxes. A control binding manager maps each control
 * to a property of UnLocation on whatever BindingSource the host supplies through
 * SetBindingSource. SetPresenter stores the presenter and wires the New, Save and Delete toolbar
 * buttons and the country lookup to its commands. Each toolbar command receives the binding
 * source's current record at click time. Validation, host closing and port-code checks are handed
 * to the presenter, so it must be set before txtCode validates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Session;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;

namespace CYRETIX.Sequoia.Client.Core.UnlocationEditor
{
    public class UnLocationEditorView : UserControl, IUnLocationEditorView
    {
        #region Designer Generated Code
        /// <summary>
        /// Owns barManager and cbmUnLocation, which are both constructed with this container, so
        /// disposing it releases them.
        /// </summary>
        private IContainer components;
        private Controls.WinForms.DialogTitleBar cntDialogTitleBar;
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
        private FensaFen.UI.WinForms.ControlBindingManager cbmUnLocation;
        private Controls.WinForms.CoreControls.TextboxCore txtName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private Controls.WinForms.CoreControls.TextboxCore txtChiefCode;
        private DevExpress.XtraEditors.LabelControl lblChiefCode;
        private Controls.WinForms.CoreControls.TextboxCore txtCode;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private Controls.WinForms.CoreControls.TextboxCore txtIataCode;
        private DevExpress.XtraEditors.LabelControl lblIataCode;
        private TableLayoutPanel tableLayoutPanel1;
        private Controls.WinForms.EntityLookupControl elcCountry;
        private RegExMaskExtenderProvider repUnLocation;
        private DevExpress.XtraEditors.LabelControl lblOceanTsrIndicator;
        private DevExpress.XtraEditors.CheckEdit chkOceanTsr;
        private DevExpress.XtraEditors.LabelControl lblAirTsrIndicator;
        private DevExpress.XtraEditors.CheckEdit chkAirTsr;
        private DevExpress.XtraEditors.LabelControl lblIarIndicator;
        private DevExpress.XtraEditors.CheckEdit chkIarIndicator;
        private DevExpress.XtraEditors.LabelControl lblRail;
        private DevExpress.XtraEditors.CheckEdit chkRail;
        private DevExpress.XtraEditors.LabelControl lblRoad;
        private DevExpress.XtraEditors.CheckEdit chkRoad;
        private DevExpress.XtraEditors.LabelControl lblOcean;
        private DevExpress.XtraEditors.CheckEdit chkOcean;
        private DevExpress.XtraEditors.LabelControl lblAir;
        private DevExpress.XtraEditors.CheckEdit chkAir;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox grpRemovalType;
        private GroupBox grpPortType;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path releases the container; a finalizer call (disposing false)
            // skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and binds eleven of them to UnLocation properties by name; country
        /// is bound later in SetupCustomBindings. Masks limit Code to five upper-case letters, IATA
        /// and CHIEF codes to three, and Name to 1–35 characters from a fixed set. Only txtCode has
        /// a Validating handler.
        /// </summary>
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
            this.cbmUnLocation = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIataCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtChiefCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkAir = new DevExpress.XtraEditors.CheckEdit();
            this.chkOcean = new DevExpress.XtraEditors.CheckEdit();
            this.chkRoad = new DevExpress.XtraEditors.CheckEdit();
            this.chkRail = new DevExpress.XtraEditors.CheckEdit();
            this.chkIarIndicator = new DevExpress.XtraEditors.CheckEdit();
            this.chkAirTsr = new DevExpress.XtraEditors.CheckEdit();
            this.chkOceanTsr = new DevExpress.XtraEditors.CheckEdit();
            this.lblIataCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.lblChiefCode = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.elcCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.repUnLocation = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.lblAir = new DevExpress.XtraEditors.LabelControl();
            this.lblOcean = new DevExpress.XtraEditors.LabelControl();
            this.lblRoad = new DevExpress.XtraEditors.LabelControl();
            this.lblRail = new DevExpress.XtraEditors.LabelControl();
            this.lblIarIndicator = new DevExpress.XtraEditors.LabelControl();
            this.lblAirTsrIndicator = new DevExpress.XtraEditors.LabelControl();
            this.lblOceanTsrIndicator = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.grpPortType = new System.Windows.Forms.GroupBox();
            this.grpRemovalType = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmUnLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIataCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiefCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOcean.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIarIndicator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirTsr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOceanTsr.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpPortType.SuspendLayout();
            this.grpRemovalType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cntDialogTitleBar
            // 
            this.cntDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.cntDialogTitleBar.Description = "Add, edit and delete UN Locations/Ports records.";
            this.cntDialogTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.cntDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cntDialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.cntDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.cntDialogTitleBar.Name = "cntDialogTitleBar";
            this.cntDialogTitleBar.Size = new System.Drawing.Size(438, 50);
            this.cntDialogTitleBar.TabIndex = 0;
            this.cntDialogTitleBar.Title = "Locations/Ports";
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
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(438, 26);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(438, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 381);
            this.barDockControlBottom.Size = new System.Drawing.Size(438, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 381);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(438, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 381);
            // 
            // cbmUnLocation
            // 
            this.cbmUnLocation.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation);
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "Code"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtName, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "Name"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIataCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IataPortCode"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtChiefCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "ChiefCode"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAir, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsAirPort"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkOcean, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsOceanPort"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkRoad, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsRoadTerminal"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkRail, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsRailTerminal"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkIarIndicator, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsInterAirportDestination"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAirTsr, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsAirTranshipmentPort"));
            this.cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkOceanTsr, typeof(CYRETIX.Sequoia.BusinessObjectModel.UnLocation), "IsMaritimeTranshipmentPort"));
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCode.EditMask = "[A-Z]{5}";
            this.txtCode.Location = new System.Drawing.Point(73, 3);
            this.txtCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Properties.Mask.EditMask = "[A-Z]{5}";
            this.txtCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCode.Properties.MaxLength = 5;
            this.repUnLocation.SetRegExMask(this.txtCode, "PortCode");
            this.txtCode.SelectAllOnEnter = false;
            this.txtCode.ShowPlaceHolders = false;
            this.txtCode.Size = new System.Drawing.Size(69, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBehavior.CueBannerText = null;
            this.txtCode.UseMaskAsDisplayFormat = true;
            this.txtCode.Validating += new CancelEventHandler(this.PortCodeValidatingHandler);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtName, 4);
            this.txtName.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtName.Location = new System.Drawing.Point(73, 29);
            this.txtName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Name = "txtName";
            this.txtName.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtName.Properties.Mask.ShowPlaceHolders = false;
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtName.Properties.MaxLength = 35;
            this.repUnLocation.SetRegExMask(this.txtName, "PortName");
            this.txtName.SelectAllOnEnter = false;
            this.txtName.ShowPlaceHolders = false;
            this.txtName.Size = new System.Drawing.Size(346, 20);
            this.txtName.TabIndex = 5;
            this.txtName.TextBehavior.CueBannerText = null;
            this.txtName.UseMaskAsDisplayFormat = true;
            // 
            // txtIataCode
            // 
            this.txtIataCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIataCode.EditMask = "[A-Z]{3}";
            this.txtIataCode.Location = new System.Drawing.Point(73, 55);
            this.txtIataCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIataCode.Name = "txtIataCode";
            this.txtIataCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIataCode.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtIataCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIataCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtIataCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtIataCode.Properties.MaxLength = 3;
            this.repUnLocation.SetRegExMask(this.txtIataCode, "UnLocationIataCode");
            this.txtIataCode.SelectAllOnEnter = false;
            this.txtIataCode.ShowPlaceHolders = false;
            this.txtIataCode.Size = new System.Drawing.Size(69, 20);
            this.txtIataCode.TabIndex = 7;
            this.txtIataCode.TextBehavior.CueBannerText = null;
            this.txtIataCode.UseMaskAsDisplayFormat = true;
            // 
            // txtChiefCode
            // 
            this.txtChiefCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChiefCode.EditMask = "[A-Z]{3}";
            this.txtChiefCode.Location = new System.Drawing.Point(218, 55);
            this.txtChiefCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChiefCode.Name = "txtChiefCode";
            this.txtChiefCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChiefCode.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtChiefCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChiefCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtChiefCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtChiefCode.Properties.MaxLength = 3;
            this.repUnLocation.SetRegExMask(this.txtChiefCode, "ChiefCode");
            this.txtChiefCode.SelectAllOnEnter = false;
            this.txtChiefCode.ShowPlaceHolders = false;
            this.txtChiefCode.Size = new System.Drawing.Size(69, 20);
            this.txtChiefCode.TabIndex = 9;
            this.txtChiefCode.TextBehavior.CueBannerText = null;
            this.txtChiefCode.UseMaskAsDisplayFormat = true;
            // 
            // chkAir
            // 
            this.chkAir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAir.Location = new System.Drawing.Point(83, 3);
            this.chkAir.MenuManager = this.barManager;
            this.chkAir.Name = "chkAir";
            this.chkAir.Properties.Caption = "";
            this.chkAir.Properties.FullFocusRect = true;
            this.chkAir.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkAir.Size = new System.Drawing.Size(44, 19);
            this.chkAir.TabIndex = 1;
            // 
            // chkOcean
            // 
            this.chkOcean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOcean.Location = new System.Drawing.Point(213, 3);
            this.chkOcean.MenuManager = this.barManager;
            this.chkOcean.Name = "chkOcean";
            this.chkOcean.Properties.Caption = "";
            this.chkOcean.Properties.FullFocusRect = true;
            this.chkOcean.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkOcean.Size = new System.Drawing.Size(45, 19);
            this.chkOcean.TabIndex = 3;
            // 
            // chkRoad
            // 
            this.chkRoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRoad.Location = new System.Drawing.Point(83, 29);
            this.chkRoad.MenuManager = this.barManager;
            this.chkRoad.Name = "chkRoad";
            this.chkRoad.Properties.Caption = "";
            this.chkRoad.Properties.FullFocusRect = true;
            this.chkRoad.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkRoad.Size = new System.Drawing.Size(44, 19);
            this.chkRoad.TabIndex = 5;
            // 
            // chkRail
            // 
            this.chkRail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRail.Location = new System.Drawing.Point(213, 29);
            this.chkRail.MenuManager = this.barManager;
            this.chkRail.Name = "chkRail";
            this.chkRail.Properties.Caption = "";
            this.chkRail.Properties.FullFocusRect = true;
            this.chkRail.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkRail.Size = new System.Drawing.Size(45, 19);
            this.chkRail.TabIndex = 7;
            // 
            // chkIarIndicator
            // 
            this.chkIarIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIarIndicator.Location = new System.Drawing.Point(213, 3);
            this.chkIarIndicator.MenuManager = this.barManager;
            this.chkIarIndicator.Name = "chkIarIndicator";
            this.chkIarIndicator.Properties.Caption = "";
            this.chkIarIndicator.Properties.FullFocusRect = true;
            this.chkIarIndicator.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkIarIndicator.Size = new System.Drawing.Size(45, 19);
            this.chkIarIndicator.TabIndex = 1;
            // 
            // chkAirTsr
            // 
            this.chkAirTsr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAirTsr.Location = new System.Drawing.Point(213, 29);
            this.chkAirTsr.MenuManager = this.barManager;
            this.chkAirTsr.Name = "chkAirTsr";
            this.chkAirTsr.Properties.Caption = "";
            this.chkAirTsr.Properties.FullFocusRect = true;
            this.chkAirTsr.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkAirTsr.Size = new System.Drawing.Size(45, 19);
            this.chkAirTsr.TabIndex = 3;
            // 
            // chkOceanTsr
            // 
            this.chkOceanTsr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOceanTsr.Location = new System.Drawing.Point(213, 55);
            this.chkOceanTsr.MenuManager = this.barManager;
            this.chkOceanTsr.Name = "chkOceanTsr";
            this.chkOceanTsr.Properties.Caption = "";
            this.chkOceanTsr.Properties.FullFocusRect = true;
            this.chkOceanTsr.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chkOceanTsr.Size = new System.Drawing.Size(45, 19);
            this.chkOceanTsr.TabIndex = 5;
            // 
            // lblIataCode
            // 
            this.lblIataCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblIataCode.Location = new System.Drawing.Point(15, 58);
            this.lblIataCode.Name = "lblIataCode";
            this.lblIataCode.Size = new System.Drawing.Size(52, 13);
            this.lblIataCode.TabIndex = 6;
            this.lblIataCode.Text = "IATA Code";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountry.Location = new System.Drawing.Point(173, 6);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(39, 13);
            this.lblCountry.TabIndex = 2;
            this.lblCountry.Text = "Country";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblCode.Location = new System.Drawing.Point(42, 6);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(25, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code";
            // 
            // lblChiefCode
            // 
            this.lblChiefCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblChiefCode.Location = new System.Drawing.Point(154, 58);
            this.lblChiefCode.Name = "lblChiefCode";
            this.lblChiefCode.Size = new System.Drawing.Size(58, 13);
            this.lblChiefCode.TabIndex = 8;
            this.lblChiefCode.Text = "CHIEF Code";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(40, 32);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(27, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCountry, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.elcCountry, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIataCode, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtIataCode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblChiefCode, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtChiefCode, 3, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 81);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(422, 78);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // elcCountry
            // 
            this.elcCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCountry.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.elcCountry, 2);
            this.elcCountry.CustomErrorText = null;
            this.elcCountry.DataSource = null;
            this.elcCountry.Location = new System.Drawing.Point(218, 3);
            this.elcCountry.LookupDescriptor = "ISO Country Code";
            this.elcCountry.LookupQuery = null;
            this.elcCountry.MaxLength = 2;
            this.elcCountry.Name = "elcCountry";
            this.elcCountry.ReadOnly = false;
            this.elcCountry.Size = new System.Drawing.Size(201, 20);
            this.elcCountry.TabIndex = 3;
            // 
            // lblAir
            // 
            this.lblAir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblAir.Location = new System.Drawing.Point(41, 6);
            this.lblAir.Name = "lblAir";
            this.lblAir.Size = new System.Drawing.Size(36, 13);
            this.lblAir.TabIndex = 0;
            this.lblAir.Text = "Air Port";
            // 
            // lblOcean
            // 
            this.lblOcean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblOcean.Location = new System.Drawing.Point(153, 6);
            this.lblOcean.Name = "lblOcean";
            this.lblOcean.Size = new System.Drawing.Size(54, 13);
            this.lblOcean.TabIndex = 2;
            this.lblOcean.Text = "Ocean Port";
            // 
            // lblRoad
            // 
            this.lblRoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblRoad.Location = new System.Drawing.Point(9, 32);
            this.lblRoad.Name = "lblRoad";
            this.lblRoad.Size = new System.Drawing.Size(68, 13);
            this.lblRoad.TabIndex = 4;
            this.lblRoad.Text = "Road Terminal";
            // 
            // lblRail
            // 
            this.lblRail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblRail.Location = new System.Drawing.Point(147, 32);
            this.lblRail.Name = "lblRail";
            this.lblRail.Size = new System.Drawing.Size(60, 13);
            this.lblRail.TabIndex = 6;
            this.lblRail.Text = "Rail Terminal";
            // 
            // lblIarIndicator
            // 
            this.lblIarIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblIarIndicator.Location = new System.Drawing.Point(49, 6);
            this.lblIarIndicator.Name = "lblIarIndicator";
            this.lblIarIndicator.Size = new System.Drawing.Size(158, 13);
            this.lblIarIndicator.TabIndex = 0;
            this.lblIarIndicator.Text = "Valid UK Inter Airport Destination";
            // 
            // lblAirTsrIndicator
            // 
            this.lblAirTsrIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblAirTsrIndicator.Location = new System.Drawing.Point(31, 32);
            this.lblAirTsrIndicator.Name = "lblAirTsrIndicator";
            this.lblAirTsrIndicator.Size = new System.Drawing.Size(176, 13);
            this.lblAirTsrIndicator.TabIndex = 2;
            this.lblAirTsrIndicator.Text = "Valid Air Transhipment Shipment Port";
            // 
            // lblOceanTsrIndicator
            // 
            this.lblOceanTsrIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblOceanTsrIndicator.Location = new System.Drawing.Point(4, 58);
            this.lblOceanTsrIndicator.Name = "lblOceanTsrIndicator";
            this.lblOceanTsrIndicator.Size = new System.Drawing.Size(203, 13);
            this.lblOceanTsrIndicator.TabIndex = 4;
            this.lblOceanTsrIndicator.Text = "Valid Maritime Transhipment Shipment Port";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.chkAir, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAir, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblOcean, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkOcean, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkRail, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRoad, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRail, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkRoad, 1, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(261, 52);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.TabStop = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblIarIndicator, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkIarIndicator, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkOceanTsr, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblAirTsrIndicator, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblOceanTsrIndicator, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.chkAirTsr, 1, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(8, 19);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(261, 78);
            this.tableLayoutPanel3.TabIndex = 0;
            this.tableLayoutPanel3.TabStop = true;
            // 
            // grpPortType
            // 
            this.grpPortType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPortType.Controls.Add(this.tableLayoutPanel2);
            this.grpPortType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.grpPortType.Location = new System.Drawing.Point(81, 169);
            this.grpPortType.Margin = new System.Windows.Forms.Padding(0);
            this.grpPortType.Name = "grpPortType";
            this.grpPortType.Size = new System.Drawing.Size(277, 81);
            this.grpPortType.TabIndex = 2;
            this.grpPortType.TabStop = false;
            this.grpPortType.Text = "Port Type";
            // 
            // grpRemovalType
            // 
            this.grpRemovalType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRemovalType.Controls.Add(this.tableLayoutPanel3);
            this.grpRemovalType.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.grpRemovalType.Location = new System.Drawing.Point(81, 268);
            this.grpRemovalType.Name = "grpRemovalType";
            this.grpRemovalType.Size = new System.Drawing.Size(277, 107);
            this.grpRemovalType.TabIndex = 3;
            this.grpRemovalType.TabStop = false;
            this.grpRemovalType.Text = "Allowed Removal Type";
            // 
            // UnLocationEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRemovalType);
            this.Controls.Add(this.grpPortType);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.cntDialogTitleBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UnLocationEditorView";
            this.Size = new System.Drawing.Size(438, 381);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmUnLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIataCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiefCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOcean.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIarIndicator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAirTsr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOceanTsr.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpPortType.ResumeLayout(false);
            this.grpRemovalType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Construction and Initialization

        /// <summary>
        /// Initializes a new <see cref="UnLocationEditorView"/>.
        /// </summary>
        public UnLocationEditorView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the container binding source.
        /// </summary>
        /// <param name="source">The container binding source.</param>
        public void SetBindingSource(BindingSource source)
        {
            // The source is attached before the country descriptor is added, so that descriptor
            // joins a manager that already has its source.
            this.cbmUnLocation.BindingSource = source;
            this.SetupCustomBindings();
        }

        private void SetupCustomBindings()
        {
            // The country property name comes from the shared descriptor set rather than a literal
            // string.
            EntityPropertyDescriptors.UnLocationPropertyDescriptor unLocationProps = EntityPropertyDescriptors.UnLocation;
            cbmUnLocation.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.elcCountry, typeof(UnLocation), unLocationProps.Country.Name));
        }

        /// <summary>
        /// Sets the view's presenter.
        /// </summary>
        /// <param name="presenter">The view's presenter.</param>
        public void SetPresenter(IUnLocationEditorPresenter presenter)
        {
            // Presenter is stored first because BindControlCommands and the lookup binder both
            // read it.
            this.Presenter = presenter;
            BindControlCommands();
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCountryCommand, elcCountry);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The presenter driving the view.
        /// </summary>
        protected IUnLocationEditorPresenter Presenter { get; private set; }

        #endregion

        #region Public methods
        /// <summary>
        /// Binds the view controls to the commands.
        /// </summary>
        public void BindControlCommands()
        {
            // Each button is bound to its own presenter command; the order does not matter.
            BindCommand(Presenter.NewCommand, tbnNew);
            BindCommand(Presenter.SaveCommand, tbnSave);
            BindCommand(Presenter.DeleteCommand, tbnDelete);
        }

        private void BindCommand(ICommand commandToBind, DevExpress.XtraBars.BarButtonItem buttonToBind)
        {
            // A presenter that exposes no command for a button leaves that button unbound, so
            // clicking it does nothing.
            if (commandToBind == null)
            {
                return;
            }

            // The lambda is evaluated on each click, so the command gets the record that is
            // current then, not the one current at bind time.
            BarItemClickedCommandBinder.Bind(commandToBind, buttonToBind, b => cbmUnLocation.BindingSource.Current);
        }

        /// <summary>
        /// Validates the view controls for valid state.
        /// </summary>
        /// <returns><b>True</b> if the view is valid; otherwise <b>false</b>.</returns>
        bool IUnLocationEditorView.Validate()
        {
            // Forwards to ContainerControl.Validate, which raises Validating on the control losing
            // focus, for example PortCodeValidatingHandler on txtCode, and returns false if a
            // handler cancels.
            return this.Validate();
        }

        /// <summary>
        /// A callback method allowing the view to veto it's closing.
        /// </summary>
        /// <param name="cancel"><b>True</b> to cancel the host's closing; otherwise <b>False</b>.</param>
        public void HostClosing(ref bool cancel)
        {
            // cancel is passed by reference so the presenter can set it to true and keep the host
            // open.
            this.Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // Lets the presenter react once the host has actually closed.
            this.Presenter.HostClosed();
        }

        /// <summary>
        /// Master method that gathers all pertinent information describing a view.
        /// </summary>
        /// <returns>The view info object describing this view.</returns>
        public IViewInfo GetViewInfo()
        {
            // The host reads these keys; the requested height of 389 is 8 pixels taller than the
            // 381 set in the designer.
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Locations/Ports");
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(438, 389));
            viewInfo.Add("info://viewTypeName", "UnLocationEditor");
            return viewInfo;
        }
        #endregion

        #region Custom Validation
        private void PortCodeValidatingHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reads the displayed text, which the mask has already limited to upper-case letters.
            string editTextValue = txtCode.Text;
            if (!Presenter.ValidatePortCode(editTextValue))
            {
                // Cancelling keeps focus in txtCode until the presenter accepts the code.
                e.Cancel = true;
                return;
            }
            else
            {
                // Writing the accepted text back to both Text and EditValue makes the editor's
                // value match the checked string.
                this.txtCode.Text = editTextValue;
                this.txtCode.EditValue = editTextValue;
            }
        }
        #endregion

        #region Natural Key Fields Editability
        /// <summary>
        /// Makes primary key fields as ReadOnly for a saved data, on ControlBinding level.
        /// </summary>
        public void DisableNaturalKeyFields()
        {
            // Gets the binding descriptor for txtCode and sets its converter to read-only, so only
            // the code field is locked for a saved record; the other fields stay editable.
            this.cbmUnLocation.Descriptors.Get(this.txtCode).ViewDescriptor.DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
        }
        #endregion
    }
}
