namespace CYRETIX.Sequoia.Client.Job.MaintainNonInventoryLinkedCustomsActionTask
{
    partial class ExportCustomsActionSummaryView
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ExportCustomsActionSummaryView));
            FensaFen.UI.DefaultConverter fensaFen_UI_DefaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblRoute = new DevExpress.XtraEditors.LabelControl();
            this.lblSoe = new DevExpress.XtraEditors.LabelControl();
            this.dblRoute = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblStatusOfEntry = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblEno = new DevExpress.XtraEditors.LabelControl();
            this.dblEno = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.dblDucr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblLocation = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.cbmDeclaration = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnLinkToDep = new DevExpress.XtraBars.BarButtonItem();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatusOfEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(540, 24);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 6;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.22628F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.Controls.Add(this.dblMrn, 3, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblMrn, 2, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblType, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblType, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblRoute, 2, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblSoe, 4, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblRoute, 3, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblStatusOfEntry, 5, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblEno, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblEno, 1, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblLocation, 2, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblDucr, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblLocation, 3, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblStatus, 1, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblStatus, 0, 3);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 4;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(530, 88);
            this.tlpDeclarationSummary.TabIndex = 2;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblMrn, 3);
            this.dblMrn.Location = new System.Drawing.Point(358, 69);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Size = new System.Drawing.Size(172, 18);
            this.dblMrn.TabIndex = 58;
            this.dblMrn.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMrn.Location = new System.Drawing.Point(329, 71);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 58;
            this.lblMrn.Text = "MRN:";
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblType.Location = new System.Drawing.Point(20, 31);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 42;
            this.lblType.Text = "Type:";
            this.lblType.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // dblType
            // 
            this.dblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblType.Location = new System.Drawing.Point(51, 29);
            this.dblType.Margin = new System.Windows.Forms.Padding(0);
            this.dblType.Name = "dblType";
            this.dblType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblType.Properties.Appearance.Options.UseBackColor = true;
            this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblType.Size = new System.Drawing.Size(249, 18);
            this.dblType.TabIndex = 43;
            this.dblType.TabStop = false;
            this.dblType.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblRoute
            // 
            this.lblRoute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRoute.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblRoute.Location = new System.Drawing.Point(322, 31);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new System.Drawing.Size(33, 13);
            this.lblRoute.TabIndex = 46;
            this.lblRoute.Text = "Route:";
            this.lblRoute.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // lblSoe
            // 
            this.lblSoe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSoe.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSoe.Location = new System.Drawing.Point(439, 31);
            this.lblSoe.Name = "lblSoe";
            this.lblSoe.Size = new System.Drawing.Size(24, 13);
            this.lblSoe.TabIndex = 48;
            this.lblSoe.Text = "SOE:";
            this.lblSoe.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // dblRoute
            // 
            this.dblRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblRoute.Location = new System.Drawing.Point(358, 29);
            this.dblRoute.Margin = new System.Windows.Forms.Padding(0);
            this.dblRoute.Name = "dblRoute";
            this.dblRoute.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblRoute.Properties.Appearance.Options.UseBackColor = true;
            this.dblRoute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblRoute.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblRoute.Size = new System.Drawing.Size(63, 18);
            this.dblRoute.TabIndex = 50;
            this.dblRoute.TabStop = false;
            this.dblRoute.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblStatusOfEntry
            // 
            this.dblStatusOfEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatusOfEntry.Location = new System.Drawing.Point(466, 29);
            this.dblStatusOfEntry.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatusOfEntry.Name = "dblStatusOfEntry";
            this.dblStatusOfEntry.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblStatusOfEntry.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatusOfEntry.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatusOfEntry.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatusOfEntry.Size = new System.Drawing.Size(64, 18);
            this.dblStatusOfEntry.TabIndex = 52;
            this.dblStatusOfEntry.TabStop = false;
            this.dblStatusOfEntry.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblEno
            // 
            this.lblEno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEno.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblEno.Location = new System.Drawing.Point(23, 51);
            this.lblEno.Name = "lblEno";
            this.lblEno.Size = new System.Drawing.Size(25, 13);
            this.lblEno.TabIndex = 47;
            this.lblEno.Text = "ENO:";
            this.lblEno.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // dblEno
            // 
            this.dblEno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblEno.Location = new System.Drawing.Point(51, 49);
            this.dblEno.Margin = new System.Windows.Forms.Padding(0);
            this.dblEno.Name = "dblEno";
            this.dblEno.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblEno.Properties.Appearance.Options.UseBackColor = true;
            this.dblEno.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblEno.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblEno.Size = new System.Drawing.Size(249, 18);
            this.dblEno.TabIndex = 51;
            this.dblEno.TabStop = false;
            this.dblEno.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocation.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocation.Location = new System.Drawing.Point(311, 51);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(44, 13);
            this.lblLocation.TabIndex = 54;
            this.lblLocation.Text = "Location:";
            this.lblLocation.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            // 
            // dblDucr
            // 
            this.dblDucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblDucr, 4);
            this.dblDucr.Location = new System.Drawing.Point(0, 0);
            this.dblDucr.Margin = new System.Windows.Forms.Padding(0);
            this.dblDucr.Name = "dblDucr";
            this.dblDucr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDucr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblDucr.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblDucr.Properties.Appearance.Options.UseBackColor = true;
            this.dblDucr.Properties.Appearance.Options.UseFont = true;
            this.dblDucr.Properties.Appearance.Options.UseForeColor = true;
            this.dblDucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDucr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDucr.Size = new System.Drawing.Size(421, 28);
            this.dblDucr.TabIndex = 45;
            this.dblDucr.TabStop = false;
            this.dblDucr.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblLocation
            // 
            this.dblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblLocation, 3);
            this.dblLocation.Location = new System.Drawing.Point(358, 49);
            this.dblLocation.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocation.Name = "dblLocation";
            this.dblLocation.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblLocation.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocation.Size = new System.Drawing.Size(172, 18);
            this.dblLocation.TabIndex = 55;
            this.dblLocation.TabStop = false;
            this.dblLocation.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(51, 69);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Size = new System.Drawing.Size(249, 18);
            this.dblStatus.TabIndex = 57;
            this.dblStatus.TabStop = false;
            this.dblStatus.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Location = new System.Drawing.Point(13, 71);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 56;
            this.lblStatus.Text = "Status:";
            // 
            // cbmDeclaration
            // 
            this.cbmDeclaration.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            fensaFen_UI_DefaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "DeclarationStatus", fensaFen_UI_DefaultConverter1));
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLinkToDep)});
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
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnLinkToDep
            // 
            this.btnLinkToDep.Caption = "Create Dep Task from Declaration";
            this.btnLinkToDep.Id = 4;
            this.btnLinkToDep.Name = "btnLinkToDep";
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
            this.barButtonItem1,
            this.btnLinkToDep});
            this.bmrContextMenu.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(595, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 121);
            this.barDockControlBottom.Size = new System.Drawing.Size(595, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 121);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(595, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 121);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // ExportCustomsActionSummaryView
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
            this.Name = "ExportCustomsActionSummaryView";
            this.bmrContextMenu.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(595, 121);
            this.CloseButtonClicked += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewCloseButtonClicked);
            this.DoubleClick += new System.EventHandler(this.NonInventoryLinkedCustomsActionSummaryViewDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatusOfEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private DevExpress.XtraEditors.LabelControl lblType;
        private Controls.WinForms.DataBoundLabel dblType;
        private Controls.WinForms.DataBoundLabel dblDucr;
        private DevExpress.XtraEditors.LabelControl lblRoute;
        private DevExpress.XtraEditors.LabelControl lblEno;
        private DevExpress.XtraEditors.LabelControl lblSoe;
        private Controls.WinForms.DataBoundLabel dblRoute;
        private Controls.WinForms.DataBoundLabel dblEno;
        private Controls.WinForms.DataBoundLabel dblStatusOfEntry;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclaration;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private Controls.WinForms.DataBoundLabel dblLocation;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarManager bmrContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnRemoveLink;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private Controls.WinForms.DataBoundLabel dblStatus;
        private DevExpress.XtraBars.BarButtonItem btnLinkToDep;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private Controls.WinForms.DataBoundLabel dblMrn;



    }
}
