using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public partial class ReadOnlyShipmentSummaryView
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMainTable;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblConsol;
        private DevExpress.XtraEditors.LabelControl lblTransport;
        private DataBoundLabel dblShipmentStatus;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblMucr;
        private DevExpress.XtraEditors.LabelControl lblMucrClosed;
        private DevExpress.XtraEditors.LabelControl lblFwb;
        private DevExpress.XtraEditors.LabelControl lblFallbackStatus;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblFhl;
        private DataBoundLabel dblCategory;
        private DataBoundLabel dblMaster;
        private DataBoundLabel dblHouse;
        private DataBoundLabel dblTransport;
        private DataBoundLabel dblOrigin;
        private DataBoundLabel dblDestination;
        private DataBoundLabel dblPackages;
        private DataBoundLabel dblGrossWeight;
        private DataBoundLabel dblMucr;
        private DataBoundLabel dblMucrClosed;
        private DataBoundLabel dblFallbackStatus;
        private PictureBox pbxFwb;
        private PictureBox pbxFhl;
        private DevExpress.XtraEditors.LabelControl lblShipmentReference;
        private DevExpress.XtraEditors.LabelControl lblConsolidationReference;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSendFhl;
        private DevExpress.XtraBars.BarButtonItem btnOpenAirWaybill;
        private DevExpress.XtraBars.BarButtonItem btnBarcodeLabel;
        private DevExpress.XtraBars.BarButtonItem btnOpenConsignmentSecurityDeclaration;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnOpenHouseBillOfLadingLabel;
        private DevExpress.XtraBars.BarButtonItem btnOpenOceanExportDocumentation;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMainTable = new System.Windows.Forms.TableLayoutPanel();
            this.lblTransport = new DevExpress.XtraEditors.LabelControl();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.dblShipmentStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblConsol = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblMucr = new DevExpress.XtraEditors.LabelControl();
            this.lblMucrClosed = new DevExpress.XtraEditors.LabelControl();
            this.lblFwb = new DevExpress.XtraEditors.LabelControl();
            this.lblFallbackStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.lblFhl = new DevExpress.XtraEditors.LabelControl();
            this.dblCategory = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMaster = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblHouse = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblTransport = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblOrigin = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblDestination = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblPackages = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMucr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMucrClosed = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblFallbackStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.pbxFwb = new System.Windows.Forms.PictureBox();
            this.pbxFhl = new System.Windows.Forms.PictureBox();
            this.lblShipmentReference = new DevExpress.XtraEditors.LabelControl();
            this.lblConsolidationReference = new DevExpress.XtraEditors.LabelControl();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnSendFhl = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenAirWaybill = new DevExpress.XtraBars.BarButtonItem();
            this.btnBarcodeLabel = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenConsignmentSecurityDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenHouseBillOfLadingLabel = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenOceanExportDocumentation = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tlpMainTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTransport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMucrClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblFallbackStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFwb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFhl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMainTable
            // 
            this.tlpMainTable.ColumnCount = 10;
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));

            this.tlpMainTable.Controls.Add(this.lblTransport, 0, 5);
            this.tlpMainTable.Controls.Add(this.lblReference, 0, 0);
            this.tlpMainTable.Controls.Add(this.dblShipmentStatus, 4, 0);
            this.tlpMainTable.Controls.Add(this.lblCategory, 0, 2);
            this.tlpMainTable.Controls.Add(this.lblMaster, 0, 3);
            this.tlpMainTable.Controls.Add(this.lblHouse, 0, 4);
            this.tlpMainTable.Controls.Add(this.lblConsol, 2, 0);
            this.tlpMainTable.Controls.Add(this.lblOrigin, 2, 2);
            this.tlpMainTable.Controls.Add(this.lblDestination, 2, 3);
            this.tlpMainTable.Controls.Add(this.lblGrossWeight, 2, 5);
            this.tlpMainTable.Controls.Add(this.lblMucr, 4, 2);
            this.tlpMainTable.Controls.Add(this.lblMucrClosed, 4, 3);
            this.tlpMainTable.Controls.Add(this.lblFwb, 4, 4);
            this.tlpMainTable.Controls.Add(this.lblFallbackStatus, 4, 5);
            this.tlpMainTable.Controls.Add(this.lblPackages, 2, 4);
            this.tlpMainTable.Controls.Add(this.lblFhl, 6, 4);
            this.tlpMainTable.Controls.Add(this.dblCategory, 1, 2);
            this.tlpMainTable.Controls.Add(this.dblMaster, 1, 3);
            this.tlpMainTable.Controls.Add(this.dblHouse, 1, 4);
            this.tlpMainTable.Controls.Add(this.dblTransport, 1, 5);
            this.tlpMainTable.Controls.Add(this.dblOrigin, 3, 2);
            this.tlpMainTable.Controls.Add(this.dblDestination, 3, 3);
            this.tlpMainTable.Controls.Add(this.dblPackages, 3, 4);
            this.tlpMainTable.Controls.Add(this.dblGrossWeight, 3, 5);
            this.tlpMainTable.Controls.Add(this.dblMucr, 5, 2);
            this.tlpMainTable.Controls.Add(this.dblMucrClosed, 5, 3);
            this.tlpMainTable.Controls.Add(this.dblFallbackStatus, 5, 5);
            this.tlpMainTable.Controls.Add(this.pbxFwb, 5, 4);
            this.tlpMainTable.Controls.Add(this.pbxFhl, 7, 4);
            this.tlpMainTable.Controls.Add(this.lblShipmentReference, 1, 0);
            this.tlpMainTable.Controls.Add(this.lblConsolidationReference, 3, 0);
            this.tlpMainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainTable.Location = new System.Drawing.Point(0, 0);
            this.tlpMainTable.Name = "tlpMainTable";
            this.tlpMainTable.RowCount = 7;
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpMainTable.Size = new System.Drawing.Size(872, 115);
            this.tlpMainTable.TabIndex = 0;
            this.tlpMainTable.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblTransport
            // 
            this.lblTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransport.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTransport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransport.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransport.Location = new System.Drawing.Point(3, 97);
            this.lblTransport.Name = "lblTransport";
            this.lblTransport.Size = new System.Drawing.Size(60, 13);
            this.lblTransport.TabIndex = 56;
            this.lblTransport.Text = "Transport:";
            this.lblTransport.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblReference
            // 
            this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReference.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReference.Location = new System.Drawing.Point(3, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(60, 13);
            this.lblReference.TabIndex = 1;
            this.lblReference.Text = "Reference:";
            this.lblReference.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // dblShipmentStatus
            // 
            this.dblShipmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.dblShipmentStatus, 4);
            this.dblShipmentStatus.EditValue = "Shipment Created";
            this.dblShipmentStatus.Location = new System.Drawing.Point(581, 0);
            this.dblShipmentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatus.Name = "dblShipmentStatus";
            this.dblShipmentStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlpMainTable.SetRowSpan(this.dblShipmentStatus, 2);
            this.dblShipmentStatus.Size = new System.Drawing.Size(228, 24);
            this.dblShipmentStatus.TabIndex = 52;
            this.dblShipmentStatus.TabStop = false;
            this.dblShipmentStatus.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategory.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCategory.Location = new System.Drawing.Point(3, 37);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(60, 13);
            this.lblCategory.TabIndex = 53;
            this.lblCategory.Text = "Category:";
            this.lblCategory.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaster.Location = new System.Drawing.Point(3, 57);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(60, 13);
            this.lblMaster.TabIndex = 54;
            this.lblMaster.Text = "Master:";
            this.lblMaster.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouse.Location = new System.Drawing.Point(3, 77);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(60, 13);
            this.lblHouse.TabIndex = 55;
            this.lblHouse.Text = "House:";
            this.lblHouse.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblConsol
            // 
            this.lblConsol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsol.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsol.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblConsol.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsol.Location = new System.Drawing.Point(261, 7);
            this.lblConsol.Name = "lblConsol";
            this.lblConsol.Size = new System.Drawing.Size(77, 13);
            this.lblConsol.TabIndex = 45;
            this.lblConsol.Text = "Consolidation:";
            this.lblConsol.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrigin.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrigin.Location = new System.Drawing.Point(261, 37);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(77, 13);
            this.lblOrigin.TabIndex = 57;
            this.lblOrigin.Text = "Origin:";
            this.lblOrigin.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestination.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestination.Location = new System.Drawing.Point(261, 57);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(77, 13);
            this.lblDestination.TabIndex = 58;
            this.lblDestination.Text = "Destination:";
            this.lblDestination.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossWeight.Location = new System.Drawing.Point(261, 97);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(77, 13);
            this.lblGrossWeight.TabIndex = 60;
            this.lblGrossWeight.Text = "Gross Weight:";
            this.lblGrossWeight.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucr.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMucr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMucr.Location = new System.Drawing.Point(584, 37);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(78, 13);
            this.lblMucr.TabIndex = 61;
            this.lblMucr.Text = "MUCR:";
            this.lblMucr.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblMucrClosed
            // 
            this.lblMucrClosed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucrClosed.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMucrClosed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucrClosed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMucrClosed.Location = new System.Drawing.Point(584, 57);
            this.lblMucrClosed.Name = "lblMucrClosed";
            this.lblMucrClosed.Size = new System.Drawing.Size(78, 13);
            this.lblMucrClosed.TabIndex = 62;
            this.lblMucrClosed.Text = "MUCR Closed:";
            this.lblMucrClosed.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblFwb
            // 
            this.lblFwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFwb.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFwb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFwb.Location = new System.Drawing.Point(584, 77);
            this.lblFwb.Name = "lblFwb";
            this.lblFwb.Size = new System.Drawing.Size(78, 13);
            this.lblFwb.TabIndex = 63;
            this.lblFwb.Text = "FWB:";
            this.lblFwb.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblFallbackStatus
            // 
            this.lblFallbackStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFallbackStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFallbackStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFallbackStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFallbackStatus.Location = new System.Drawing.Point(584, 97);
            this.lblFallbackStatus.Name = "lblFallbackStatus";
            this.lblFallbackStatus.Size = new System.Drawing.Size(78, 13);
            this.lblFallbackStatus.TabIndex = 64;
            this.lblFallbackStatus.Text = "Fallback Status:";
            this.lblFallbackStatus.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackages.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackages.Location = new System.Drawing.Point(261, 77);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(77, 13);
            this.lblPackages.TabIndex = 59;
            this.lblPackages.Text = "Packages:";
            this.lblPackages.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // lblFhl
            // 
            this.lblFhl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFhl.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFhl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFhl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFhl.Location = new System.Drawing.Point(734, 77);
            this.lblFhl.Name = "lblFhl";
            this.lblFhl.Size = new System.Drawing.Size(24, 13);
            this.lblFhl.TabIndex = 65;
            this.lblFhl.Text = "FHL:";
            this.lblFhl.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblCategory
            // 
            this.dblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblCategory.Location = new System.Drawing.Point(66, 35);
            this.dblCategory.Margin = new System.Windows.Forms.Padding(0);
            this.dblCategory.Name = "dblCategory";
            this.dblCategory.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblCategory.Properties.Appearance.Options.UseBackColor = true;
            this.dblCategory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCategory.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCategory.Properties.ReadOnly = true;
            this.dblCategory.Size = new System.Drawing.Size(192, 18);
            this.dblCategory.TabIndex = 66;
            this.dblCategory.TabStop = false;
            this.dblCategory.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblMaster
            // 
            this.dblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMaster.Location = new System.Drawing.Point(66, 55);
            this.dblMaster.Margin = new System.Windows.Forms.Padding(0);
            this.dblMaster.Name = "dblMaster";
            this.dblMaster.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblMaster.Properties.Appearance.Options.UseBackColor = true;
            this.dblMaster.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMaster.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMaster.Properties.ReadOnly = true;
            this.dblMaster.Size = new System.Drawing.Size(192, 18);
            this.dblMaster.TabIndex = 67;
            this.dblMaster.TabStop = false;
            this.dblMaster.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblHouse
            // 
            this.dblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblHouse.Location = new System.Drawing.Point(66, 75);
            this.dblHouse.Margin = new System.Windows.Forms.Padding(0);
            this.dblHouse.Name = "dblHouse";
            this.dblHouse.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblHouse.Properties.Appearance.Options.UseBackColor = true;
            this.dblHouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblHouse.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblHouse.Properties.ReadOnly = true;
            this.dblHouse.Size = new System.Drawing.Size(192, 18);
            this.dblHouse.TabIndex = 68;
            this.dblHouse.TabStop = false;
            this.dblHouse.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblTransport
            // 
            this.dblTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblTransport.Location = new System.Drawing.Point(66, 95);
            this.dblTransport.Margin = new System.Windows.Forms.Padding(0);
            this.dblTransport.Name = "dblTransport";
            this.dblTransport.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblTransport.Properties.Appearance.Options.UseBackColor = true;
            this.dblTransport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTransport.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTransport.Properties.ReadOnly = true;
            this.dblTransport.Size = new System.Drawing.Size(192, 18);
            this.dblTransport.TabIndex = 69;
            this.dblTransport.TabStop = false;
            this.dblTransport.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            //
            // dblOrigin
            // 
            this.dblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblOrigin.Location = new System.Drawing.Point(341, 35);
            this.dblOrigin.Margin = new System.Windows.Forms.Padding(0);
            this.dblOrigin.Name = "dblOrigin";
            this.dblOrigin.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblOrigin.Properties.Appearance.Options.UseBackColor = true;
            this.dblOrigin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblOrigin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblOrigin.Properties.ReadOnly = true;
            this.dblOrigin.Size = new System.Drawing.Size(240, 18);
            this.dblOrigin.TabIndex = 70;
            this.dblOrigin.TabStop = false;
            this.dblOrigin.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblDestination
            // 
            this.dblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDestination.Location = new System.Drawing.Point(341, 55);
            this.dblDestination.Margin = new System.Windows.Forms.Padding(0);
            this.dblDestination.Name = "dblDestination";
            this.dblDestination.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblDestination.Properties.Appearance.Options.UseBackColor = true;
            this.dblDestination.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDestination.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDestination.Properties.ReadOnly = true;
            this.dblDestination.Size = new System.Drawing.Size(240, 18);
            this.dblDestination.TabIndex = 71;
            this.dblDestination.TabStop = false;
            this.dblDestination.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblPackages
            // 
            this.dblPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblPackages.Location = new System.Drawing.Point(341, 75);
            this.dblPackages.Margin = new System.Windows.Forms.Padding(0);
            this.dblPackages.Name = "dblPackages";
            this.dblPackages.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblPackages.Properties.Appearance.Options.UseBackColor = true;
            this.dblPackages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblPackages.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblPackages.Properties.ReadOnly = true;
            this.dblPackages.Size = new System.Drawing.Size(240, 18);
            this.dblPackages.TabIndex = 72;
            this.dblPackages.TabStop = false;
            this.dblPackages.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblGrossWeight
            // 
            this.dblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblGrossWeight.Location = new System.Drawing.Point(341, 95);
            this.dblGrossWeight.Margin = new System.Windows.Forms.Padding(0);
            this.dblGrossWeight.Name = "dblGrossWeight";
            this.dblGrossWeight.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblGrossWeight.Properties.Appearance.Options.UseBackColor = true;
            this.dblGrossWeight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblGrossWeight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblGrossWeight.Properties.ReadOnly = true;
            this.dblGrossWeight.Size = new System.Drawing.Size(240, 18);
            this.dblGrossWeight.TabIndex = 73;
            this.dblGrossWeight.TabStop = false;
            this.dblGrossWeight.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblMucr
            // 
            this.dblMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.dblMucr, 4);
            this.dblMucr.Location = new System.Drawing.Point(665, 35);
            this.dblMucr.Margin = new System.Windows.Forms.Padding(0);
            this.dblMucr.Name = "dblMucr";
            this.dblMucr.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblMucr.Properties.Appearance.Options.UseBackColor = true;
            this.dblMucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMucr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMucr.Properties.ReadOnly = true;
            this.dblMucr.Size = new System.Drawing.Size(184, 18);
            this.dblMucr.TabIndex = 74;
            this.dblMucr.TabStop = false;
            this.dblMucr.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblMucrClosed
            // 
            this.dblMucrClosed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.dblMucrClosed, 4);
            this.dblMucrClosed.Location = new System.Drawing.Point(665, 55);
            this.dblMucrClosed.Margin = new System.Windows.Forms.Padding(0);
            this.dblMucrClosed.Name = "dblMucrClosed";
            this.dblMucrClosed.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblMucrClosed.Properties.Appearance.Options.UseBackColor = true;
            this.dblMucrClosed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMucrClosed.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMucrClosed.Properties.ReadOnly = true;
            this.dblMucrClosed.Size = new System.Drawing.Size(184, 18);
            this.dblMucrClosed.TabIndex = 75;
            this.dblMucrClosed.TabStop = false;
            this.dblMucrClosed.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            // 
            // dblFallbackStatus
            // 
            this.dblFallbackStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.dblFallbackStatus, 4);
            this.dblFallbackStatus.Location = new System.Drawing.Point(665, 95);
            this.dblFallbackStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblFallbackStatus.Name = "dblFallbackStatus";
            this.dblFallbackStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblFallbackStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblFallbackStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblFallbackStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblFallbackStatus.Properties.ReadOnly = true;
            this.dblFallbackStatus.Size = new System.Drawing.Size(184, 18);
            this.dblFallbackStatus.TabIndex = 78;
            this.dblFallbackStatus.TabStop = false;
            this.dblFallbackStatus.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere); 
            //
            // pbxFwb
            // 
            this.pbxFwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbxFwb.Location = new System.Drawing.Point(665, 74);
            this.pbxFwb.Margin = new System.Windows.Forms.Padding(0);
            this.pbxFwb.Name = "pbxFwb";
            this.pbxFwb.Size = new System.Drawing.Size(27, 20);
            this.pbxFwb.TabIndex = 79;
            this.pbxFwb.TabStop = false;
            this.pbxFwb.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // pbxFhl
            // 
            this.pbxFhl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbxFhl.Location = new System.Drawing.Point(761, 74);
            this.pbxFhl.Margin = new System.Windows.Forms.Padding(0);
            this.pbxFhl.Name = "pbxFhl";
            this.pbxFhl.Size = new System.Drawing.Size(27, 20);
            this.pbxFhl.TabIndex = 80;
            this.pbxFhl.TabStop = false;
            this.pbxFhl.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            // 
            // lblShipmentReference
            // 
            this.lblShipmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShipmentReference.Appearance.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Underline);
            this.lblShipmentReference.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblShipmentReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblShipmentReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShipmentReference.Location = new System.Drawing.Point(69, 3);
            this.lblShipmentReference.Name = "lblShipmentReference";
            this.lblShipmentReference.Size = new System.Drawing.Size(154, 23);
            this.lblShipmentReference.TabIndex = 82;
            this.lblShipmentReference.Text = "Shipment Reference";
            this.lblShipmentReference.Click += new System.EventHandler(this.OnShipmentReferenceClick);
            // 
            // lblConsolidationReference
            // 
            this.lblConsolidationReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsolidationReference.Appearance.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Underline);
            this.lblConsolidationReference.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsolidationReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblConsolidationReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsolidationReference.Location = new System.Drawing.Point(344, 3);
            this.lblConsolidationReference.Name = "lblConsolidationReference";
            this.lblConsolidationReference.Size = new System.Drawing.Size(186, 23);
            this.lblConsolidationReference.TabIndex = 83;
            this.lblConsolidationReference.Text = "Consolidation Reference";
            this.lblConsolidationReference.Click += new System.EventHandler(this.OnConsolidationReferenceClick);
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {this.btnSendFhl, this.btnOpenAirWaybill, this.btnBarcodeLabel, this.btnOpenConsignmentSecurityDeclaration, this.btnOpenHouseBillOfLadingLabel, this.btnOpenOceanExportDocumentation});
            this.bmrContextMenu.MaxItemId = 10;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(872, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 115);
            this.barDockControlBottom.Size = new System.Drawing.Size(872, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 115);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(872, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 115);
            // 
            // btnSendFhl
            // 
            this.btnSendFhl.Caption = "Send FHL";
            this.btnSendFhl.Id = 0;
            this.btnSendFhl.Name = "btnSendFhl";
            this.btnSendFhl.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOpenAirWaybill
            // 
            this.btnOpenAirWaybill.Caption = "Open Air Waybill";
            this.btnOpenAirWaybill.Id = 2;
            this.btnOpenAirWaybill.Name = "btnOpenAirWaybill";
            // 
            // btnBarcodeLabel
            // 
            this.btnBarcodeLabel.Caption = "Open Barcode Label";
            this.btnBarcodeLabel.Id = 4;
            this.btnBarcodeLabel.Name = "btnBarcodeLabel";
            // 
            // btnOpenConsignmentSecurityDeclaration
            // 
            this.btnOpenConsignmentSecurityDeclaration.Caption = "Open Consignment Security Declaration";
            this.btnOpenConsignmentSecurityDeclaration.Id = 5;
            this.btnOpenConsignmentSecurityDeclaration.Name = "btnOpenConsignmentSecurityDeclaration";
            // 
            // btnOpenHouseBillOfLadingLabel
            // 
            this.btnOpenHouseBillOfLadingLabel.Caption = "Open House Bill of Lading Label";
            this.btnOpenHouseBillOfLadingLabel.Id = 8;
            this.btnOpenHouseBillOfLadingLabel.Name = "btnOpenHouseBillOfLadingLabel";
            // 
            // btnOpenOceanExportDocumentation
            // 
            this.btnOpenOceanExportDocumentation.Caption = "Open Ocean Export Documentation";
            this.btnOpenOceanExportDocumentation.Id = 9;
            this.btnOpenOceanExportDocumentation.Name = "btnOpenOceanExportDocumentation";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendFhl),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenAirWaybill),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBarcodeLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenConsignmentSecurityDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenHouseBillOfLadingLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenOceanExportDocumentation)});
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // ReadOnlyShipmentSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainTable);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReadOnlyShipmentSummaryView";
            this.Size = new System.Drawing.Size(872, 115);
            this.DoubleClick += new System.EventHandler(this.OnDoubleClickAnywhere);
            this.tlpMainTable.ResumeLayout(false);
            this.tlpMainTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTransport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMucrClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblFallbackStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFwb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFhl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
