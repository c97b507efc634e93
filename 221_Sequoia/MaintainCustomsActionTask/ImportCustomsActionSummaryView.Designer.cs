namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    partial class ImportCustomsActionSummaryView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblRoute = new DevExpress.XtraEditors.LabelControl();
            this.lblDuty = new DevExpress.XtraEditors.LabelControl();
            this.lblVat = new DevExpress.XtraEditors.LabelControl();
            this.dblRoute = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblDuty = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblVat = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblEno = new DevExpress.XtraEditors.LabelControl();
            this.dblEno = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lbl = new DevExpress.XtraEditors.LabelControl();
            this.dblDucr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblDan = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dblDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblOther = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dblTotalRevenue = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetAsCleared = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDuty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblVat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTotalRevenue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(540, 24);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlCompletedTaskImageList.ImageSize = new System.Drawing.Size(47, 43);
            this.imlCompletedTaskImageList.ImageStream = null;
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 6;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.22628F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.Controls.Add(this.lblStatus, 0, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblType, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblType, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblRoute, 2, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblDuty, 4, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblVat, 4, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblRoute, 3, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblDuty, 5, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblVat, 5, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblEno, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblEno, 1, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lbl, 2, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblDucr, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblDan, 3, 2);
            this.tlpDeclarationSummary.Controls.Add(this.labelControl1, 4, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationState, 1, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblOther, 5, 3);
            this.tlpDeclarationSummary.Controls.Add(this.labelControl2, 4, 4);
            this.tlpDeclarationSummary.Controls.Add(this.dblTotalRevenue, 5, 4);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 5;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(530, 108);
            this.tlpDeclarationSummary.TabIndex = 2;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Location = new System.Drawing.Point(13, 71);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 56;
            this.lblStatus.Text = "Status:";
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblType.Appearance.Options.UseForeColor = true;
            this.lblType.Location = new System.Drawing.Point(20, 31);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 42;
            this.lblType.Text = "Type:";
            this.lblType.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // dblType
            // 
            this.dblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblType.Location = new System.Drawing.Point(51, 29);
            this.dblType.Margin = new System.Windows.Forms.Padding(0);
            this.dblType.Name = "dblType";
            this.dblType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblType.Properties.Appearance.Options.UseBackColor = true;
            this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblType.Size = new System.Drawing.Size(230, 18);
            this.dblType.TabIndex = 43;
            this.dblType.TabStop = false;
            this.dblType.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblRoute
            // 
            this.lblRoute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRoute.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblRoute.Appearance.Options.UseForeColor = true;
            this.lblRoute.Location = new System.Drawing.Point(291, 31);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new System.Drawing.Size(33, 13);
            this.lblRoute.TabIndex = 46;
            this.lblRoute.Text = "Route:";
            this.lblRoute.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // lblDuty
            // 
            this.lblDuty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDuty.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDuty.Appearance.Options.UseForeColor = true;
            this.lblDuty.Location = new System.Drawing.Point(440, 31);
            this.lblDuty.Name = "lblDuty";
            this.lblDuty.Size = new System.Drawing.Size(27, 13);
            this.lblDuty.TabIndex = 48;
            this.lblDuty.Text = "Duty:";
            this.lblDuty.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // lblVat
            // 
            this.lblVat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVat.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblVat.Appearance.Options.UseForeColor = true;
            this.lblVat.Location = new System.Drawing.Point(444, 51);
            this.lblVat.Name = "lblVat";
            this.lblVat.Size = new System.Drawing.Size(23, 13);
            this.lblVat.TabIndex = 49;
            this.lblVat.Text = "VAT:";
            this.lblVat.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // dblRoute
            // 
            this.dblRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblRoute.Location = new System.Drawing.Point(327, 29);
            this.dblRoute.Margin = new System.Windows.Forms.Padding(0);
            this.dblRoute.Name = "dblRoute";
            this.dblRoute.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblRoute.Properties.Appearance.Options.UseBackColor = true;
            this.dblRoute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblRoute.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblRoute.Size = new System.Drawing.Size(58, 18);
            this.dblRoute.TabIndex = 50;
            this.dblRoute.TabStop = false;
            this.dblRoute.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblDuty
            // 
            this.dblDuty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDuty.Location = new System.Drawing.Point(470, 29);
            this.dblDuty.Margin = new System.Windows.Forms.Padding(0);
            this.dblDuty.Name = "dblDuty";
            this.dblDuty.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblDuty.Properties.Appearance.Options.UseBackColor = true;
            this.dblDuty.Properties.Appearance.Options.UseTextOptions = true;
            this.dblDuty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblDuty.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDuty.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDuty.Size = new System.Drawing.Size(60, 18);
            this.dblDuty.TabIndex = 52;
            this.dblDuty.TabStop = false;
            this.dblDuty.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblVat
            // 
            this.dblVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblVat.Location = new System.Drawing.Point(470, 49);
            this.dblVat.Margin = new System.Windows.Forms.Padding(0);
            this.dblVat.Name = "dblVat";
            this.dblVat.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblVat.Properties.Appearance.Options.UseBackColor = true;
            this.dblVat.Properties.Appearance.Options.UseTextOptions = true;
            this.dblVat.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblVat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblVat.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblVat.Size = new System.Drawing.Size(60, 18);
            this.dblVat.TabIndex = 53;
            this.dblVat.TabStop = false;
            this.dblVat.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblEno
            // 
            this.lblEno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEno.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblEno.Appearance.Options.UseForeColor = true;
            this.lblEno.Location = new System.Drawing.Point(23, 51);
            this.lblEno.Name = "lblEno";
            this.lblEno.Size = new System.Drawing.Size(25, 13);
            this.lblEno.TabIndex = 47;
            this.lblEno.Text = "ENO:";
            this.lblEno.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // dblEno
            // 
            this.dblEno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblEno.Location = new System.Drawing.Point(51, 49);
            this.dblEno.Margin = new System.Windows.Forms.Padding(0);
            this.dblEno.Name = "dblEno";
            this.dblEno.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblEno.Properties.Appearance.Options.UseBackColor = true;
            this.dblEno.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblEno.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblEno.Size = new System.Drawing.Size(230, 18);
            this.dblEno.TabIndex = 51;
            this.dblEno.TabStop = false;
            this.dblEno.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lbl
            // 
            this.lbl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lbl.Appearance.Options.UseForeColor = true;
            this.lbl.Location = new System.Drawing.Point(299, 51);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(25, 13);
            this.lbl.TabIndex = 54;
            this.lbl.Text = "DAN:";
            this.lbl.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            // 
            // dblDucr
            // 
            this.dblDucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblDucr, 4);
            this.dblDucr.Location = new System.Drawing.Point(0, 0);
            this.dblDucr.Margin = new System.Windows.Forms.Padding(0);
            this.dblDucr.Name = "dblDucr";
            this.dblDucr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblDucr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblDucr.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblDucr.Properties.Appearance.Options.UseBackColor = true;
            this.dblDucr.Properties.Appearance.Options.UseFont = true;
            this.dblDucr.Properties.Appearance.Options.UseForeColor = true;
            this.dblDucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDucr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDucr.Size = new System.Drawing.Size(385, 28);
            this.dblDucr.TabIndex = 45;
            this.dblDucr.TabStop = false;
            this.dblDucr.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblDan
            // 
            this.dblDan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDan.Location = new System.Drawing.Point(327, 49);
            this.dblDan.Margin = new System.Windows.Forms.Padding(0);
            this.dblDan.Name = "dblDan";
            this.dblDan.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblDan.Properties.Appearance.Options.UseBackColor = true;
            this.dblDan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDan.Size = new System.Drawing.Size(58, 18);
            this.dblDan.TabIndex = 55;
            this.dblDan.TabStop = false;
            this.dblDan.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(435, 71);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 13);
            this.labelControl1.TabIndex = 58;
            this.labelControl1.Text = "Other:";
            // 
            // dblDeclarationState
            // 
            this.dblDeclarationState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDeclarationState.Location = new System.Drawing.Point(51, 69);
            this.dblDeclarationState.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeclarationState.Name = "dblDeclarationState";
            this.dblDeclarationState.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblDeclarationState.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationState.Size = new System.Drawing.Size(230, 18);
            this.dblDeclarationState.TabIndex = 57;
            this.dblDeclarationState.TabStop = false;
            this.dblDeclarationState.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblOther
            // 
            this.dblOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblOther.Location = new System.Drawing.Point(470, 69);
            this.dblOther.Margin = new System.Windows.Forms.Padding(0);
            this.dblOther.Name = "dblOther";
            this.dblOther.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblOther.Properties.Appearance.Options.UseBackColor = true;
            this.dblOther.Properties.Appearance.Options.UseTextOptions = true;
            this.dblOther.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblOther.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblOther.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblOther.Size = new System.Drawing.Size(60, 18);
            this.dblOther.TabIndex = 59;
            this.dblOther.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(393, 91);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 60;
            this.labelControl2.Text = "Total Revenue:";
            // 
            // dblTotalRevenue
            // 
            this.dblTotalRevenue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblTotalRevenue.Location = new System.Drawing.Point(470, 89);
            this.dblTotalRevenue.Margin = new System.Windows.Forms.Padding(0);
            this.dblTotalRevenue.Name = "dblTotalRevenue";
            this.dblTotalRevenue.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblTotalRevenue.Properties.Appearance.Options.UseBackColor = true;
            this.dblTotalRevenue.Properties.Appearance.Options.UseTextOptions = true;
            this.dblTotalRevenue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblTotalRevenue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTotalRevenue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTotalRevenue.Size = new System.Drawing.Size(60, 18);
            this.dblTotalRevenue.TabIndex = 61;
            this.dblTotalRevenue.TabStop = false;
            // 
            // cbmDeclaration
            // 
            this.cbmDeclaration.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblDeclarationState, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "DeclarationStatus", defaultConverter1));
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetAsCleared),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // btnRemoveLink
            // 
            this.btnRemoveLink.Caption = "Remove Link to Job";
            this.btnRemoveLink.Id = 0;
            this.btnRemoveLink.Name = "btnRemoveLink";
            // 
            // btnOpenDeclaration
            // 
            this.btnOpenDeclaration.Caption = "Open Declaration";
            this.btnOpenDeclaration.Id = 1;
            this.btnOpenDeclaration.Name = "btnOpenDeclaration";
            // 
            // btnSetAsCleared
            // 
            this.btnSetAsCleared.Caption = "Set as Cleared";
            this.btnSetAsCleared.Id = 3;
            this.btnSetAsCleared.Name = "btnSetAsCleared";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveLink,
            this.btnOpenDeclaration,
            this.btnDelete,
            this.btnSetAsCleared});
            this.bmrContextMenu.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(595, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 141);
            this.barDockControlBottom.Size = new System.Drawing.Size(595, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 141);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(595, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 141);
            // 
            // ImportCustomsActionSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "ImportCustomsActionSummaryView";
            this.Size = new System.Drawing.Size(595, 141);
            this.CloseButtonClicked += new System.EventHandler(this.AirImportCustomsActionSummaryViewCloseButtonClicked);
            this.DoubleClick += new System.EventHandler(this.AirImportCustomsActionSummaryViewDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDuty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblVat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTotalRevenue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private DevExpress.XtraEditors.LabelControl lblType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDucr;
        private DevExpress.XtraEditors.LabelControl lblRoute;
        private DevExpress.XtraEditors.LabelControl lblEno;
        private DevExpress.XtraEditors.LabelControl lblDuty;
        private DevExpress.XtraEditors.LabelControl lblVat;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblRoute;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblEno;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDuty;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblVat;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclaration;
        private DevExpress.XtraEditors.LabelControl lbl;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDan;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnRemoveLink;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnSetAsCleared;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationState;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblOther;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblTotalRevenue;
    }
}
