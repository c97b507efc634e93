namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    partial class MovementGuaranteeView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovementGuaranteeView));
            bmMovementGuarantee = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            btnSave = new DevExpress.XtraBars.BarButtonItem();
            btnDelete = new DevExpress.XtraBars.BarButtonItem();
            standaloneTopBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            pnlInvoiceDetails = new DevExpress.XtraEditors.PanelControl();
            tlpTransitDetails = new System.Windows.Forms.TableLayoutPanel();
            lblTransitDetails = new DevExpress.XtraEditors.LabelControl();
            lblMrnText = new DevExpress.XtraEditors.LabelControl();
            lblIntoTransitDateText = new DevExpress.XtraEditors.LabelControl();
            lblWriteOffDateText = new DevExpress.XtraEditors.LabelControl();
            lblTransitStatusText = new DevExpress.XtraEditors.LabelControl();
            lblMrn = new DevExpress.XtraEditors.LabelControl();
            lblIntoTransitDate = new DevExpress.XtraEditors.LabelControl();
            lblWriteOffDate = new DevExpress.XtraEditors.LabelControl();
            lblTransitStatus = new DevExpress.XtraEditors.LabelControl();
            pnlGuaranteeSummary = new DevExpress.XtraEditors.PanelControl();
            tlpGuaranteeSummary = new System.Windows.Forms.TableLayoutPanel();
            lblGuaranteeSummary = new DevExpress.XtraEditors.LabelControl();
            lblTotalGuarantee = new DevExpress.XtraEditors.LabelControl();
            lblAvailableGuarantee = new DevExpress.XtraEditors.LabelControl();
            lblTotalPotential = new DevExpress.XtraEditors.LabelControl();
            txtTotalGuarantee = new DevExpress.XtraEditors.TextEdit();
            txtAvailableGuarantee = new DevExpress.XtraEditors.TextEdit();
            txtTotalPotential = new DevExpress.XtraEditors.TextEdit();
            tlpMidSection = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblAddGuaranteeToNcts = new DevExpress.XtraEditors.LabelControl();
            chkAddGuaranteeToNctsDeclaration = new DevExpress.XtraEditors.CheckEdit();
            pnlHeader = new System.Windows.Forms.Panel();
            tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            lblRecordId = new DevExpress.XtraEditors.LabelControl();
            dblGuaranteeReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            dblRecordId = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            lblGuaranteeReference = new DevExpress.XtraEditors.LabelControl();
            dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            pnlGrid = new DevExpress.XtraEditors.PanelControl();
            popupNotificationManager = new CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager();
            ((System.ComponentModel.ISupportInitialize)(bmMovementGuarantee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlInvoiceDetails)).BeginInit();
            pnlInvoiceDetails.SuspendLayout();
            tlpTransitDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlGuaranteeSummary)).BeginInit();
            pnlGuaranteeSummary.SuspendLayout();
            tlpGuaranteeSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtTotalGuarantee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtAvailableGuarantee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTotalPotential.Properties)).BeginInit();
            tlpMidSection.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkAddGuaranteeToNctsDeclaration.Properties)).BeginInit();
            pnlHeader.SuspendLayout();
            tlpReferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dblGuaranteeReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dblRecordId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlGrid)).BeginInit();
            SuspendLayout();
            // 
            // bmMovementGuarantee
            // 
            bmMovementGuarantee.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar2});
            bmMovementGuarantee.DockControls.Add(barDockControlTop);
            bmMovementGuarantee.DockControls.Add(barDockControlBottom);
            bmMovementGuarantee.DockControls.Add(barDockControlLeft);
            bmMovementGuarantee.DockControls.Add(barDockControlRight);
            bmMovementGuarantee.DockControls.Add(standaloneTopBarDockControl);
            bmMovementGuarantee.Form = this;
            bmMovementGuarantee.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            btnSave,
            btnDelete});
            bmMovementGuarantee.MaxItemId = 3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(btnDelete)});
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.StandaloneBarDockControl = standaloneTopBarDockControl;
            bar2.Text = "Main menu";
            // 
            // btnSave
            // 
            btnSave.Caption = "&Save && Close";
            btnSave.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            btnSave.Id = 0;
            btnSave.Name = "btnSave";
            btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            btnDelete.Caption = "&Delete";
            btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            btnDelete.Id = 1;
            btnDelete.Name = "btnDelete";
            btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneTopBarDockControl
            // 
            standaloneTopBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            standaloneTopBarDockControl.CausesValidation = false;
            standaloneTopBarDockControl.Location = new System.Drawing.Point(0, 0);
            standaloneTopBarDockControl.Name = "standaloneTopBarDockControl";
            standaloneTopBarDockControl.Size = new System.Drawing.Size(1136, 23);
            standaloneTopBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(1136, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 567);
            barDockControlBottom.Size = new System.Drawing.Size(1136, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 567);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1136, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 567);
            // 
            // pnlInvoiceDetails
            // 
            pnlInvoiceDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            pnlInvoiceDetails.Controls.Add(tlpTransitDetails);
            pnlInvoiceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlInvoiceDetails.Location = new System.Drawing.Point(0, 0);
            pnlInvoiceDetails.Margin = new System.Windows.Forms.Padding(0);
            pnlInvoiceDetails.Name = "pnlInvoiceDetails";
            pnlInvoiceDetails.Size = new System.Drawing.Size(435, 140);
            pnlInvoiceDetails.TabIndex = 0;
            // 
            // tlpTransitDetails
            // 
            tlpTransitDetails.BackColor = System.Drawing.Color.White;
            tlpTransitDetails.ColumnCount = 2;
            tlpTransitDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpTransitDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpTransitDetails.Controls.Add(lblTransitDetails, 0, 0);
            tlpTransitDetails.Controls.Add(lblMrnText, 0, 1);
            tlpTransitDetails.Controls.Add(lblIntoTransitDateText, 0, 2);
            tlpTransitDetails.Controls.Add(lblWriteOffDateText, 0, 3);
            tlpTransitDetails.Controls.Add(lblTransitStatusText, 0, 4);
            tlpTransitDetails.Controls.Add(lblMrn, 1, 1);
            tlpTransitDetails.Controls.Add(lblIntoTransitDate, 1, 2);
            tlpTransitDetails.Controls.Add(lblWriteOffDate, 1, 3);
            tlpTransitDetails.Controls.Add(lblTransitStatus, 1, 4);
            tlpTransitDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpTransitDetails.Location = new System.Drawing.Point(2, 2);
            tlpTransitDetails.Name = "tlpTransitDetails";
            tlpTransitDetails.RowCount = 5;
            tlpTransitDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransitDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransitDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransitDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransitDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpTransitDetails.Size = new System.Drawing.Size(431, 136);
            tlpTransitDetails.TabIndex = 0;
            // 
            // lblTransitDetails
            // 
            lblTransitDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblTransitDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            lblTransitDetails.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            lblTransitDetails.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTransitDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            tlpTransitDetails.SetColumnSpan(lblTransitDetails, 2);
            lblTransitDetails.Location = new System.Drawing.Point(3, 4);
            lblTransitDetails.Name = "lblTransitDetails";
            lblTransitDetails.Size = new System.Drawing.Size(425, 19);
            lblTransitDetails.TabIndex = 0;
            lblTransitDetails.Text = "Transit Details";
            // 
            // lblMrnText
            // 
            lblMrnText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMrnText.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            lblMrnText.Location = new System.Drawing.Point(42, 34);
            lblMrnText.Name = "lblMrnText";
            lblMrnText.Size = new System.Drawing.Size(55, 13);
            lblMrnText.TabIndex = 3;
            lblMrnText.Text = "NCTS MRN:";
            // 
            // lblIntoTransitDateText
            // 
            lblIntoTransitDateText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblIntoTransitDateText.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            lblIntoTransitDateText.Location = new System.Drawing.Point(11, 61);
            lblIntoTransitDateText.Name = "lblIntoTransitDateText";
            lblIntoTransitDateText.Size = new System.Drawing.Size(86, 13);
            lblIntoTransitDateText.TabIndex = 5;
            lblIntoTransitDateText.Text = "Into Transit Date:";
            // 
            // lblWriteOffDateText
            // 
            lblWriteOffDateText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblWriteOffDateText.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            lblWriteOffDateText.Location = new System.Drawing.Point(22, 88);
            lblWriteOffDateText.Name = "lblWriteOffDateText";
            lblWriteOffDateText.Size = new System.Drawing.Size(75, 13);
            lblWriteOffDateText.TabIndex = 9;
            lblWriteOffDateText.Text = "Write Off Date:";
            // 
            // lblTransitStatusText
            // 
            lblTransitStatusText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTransitStatusText.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            lblTransitStatusText.Location = new System.Drawing.Point(26, 115);
            lblTransitStatusText.Name = "lblTransitStatusText";
            lblTransitStatusText.Size = new System.Drawing.Size(71, 13);
            lblTransitStatusText.TabIndex = 13;
            lblTransitStatusText.Text = "Transit Status:";
            // 
            // lblMrn
            // 
            lblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblMrn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblMrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblMrn.Location = new System.Drawing.Point(103, 34);
            lblMrn.Name = "lblMrn";
            lblMrn.Size = new System.Drawing.Size(325, 13);
            lblMrn.TabIndex = 17;
            // 
            // lblIntoTransitDate
            // 
            lblIntoTransitDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblIntoTransitDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblIntoTransitDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblIntoTransitDate.Location = new System.Drawing.Point(103, 61);
            lblIntoTransitDate.Name = "lblIntoTransitDate";
            lblIntoTransitDate.Size = new System.Drawing.Size(325, 13);
            lblIntoTransitDate.TabIndex = 18;
            // 
            // lblWriteOffDate
            // 
            lblWriteOffDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblWriteOffDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblWriteOffDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblWriteOffDate.Location = new System.Drawing.Point(103, 88);
            lblWriteOffDate.Name = "lblWriteOffDate";
            lblWriteOffDate.Size = new System.Drawing.Size(325, 13);
            lblWriteOffDate.TabIndex = 19;
            // 
            // lblTransitStatus
            // 
            lblTransitStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblTransitStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblTransitStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTransitStatus.Location = new System.Drawing.Point(103, 115);
            lblTransitStatus.Name = "lblTransitStatus";
            lblTransitStatus.Size = new System.Drawing.Size(325, 13);
            lblTransitStatus.TabIndex = 20;
            // 
            // pnlGuaranteeSummary
            // 
            pnlGuaranteeSummary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            pnlGuaranteeSummary.Controls.Add(tlpGuaranteeSummary);
            pnlGuaranteeSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlGuaranteeSummary.Location = new System.Drawing.Point(685, 0);
            pnlGuaranteeSummary.Margin = new System.Windows.Forms.Padding(0);
            pnlGuaranteeSummary.Name = "pnlGuaranteeSummary";
            pnlGuaranteeSummary.Size = new System.Drawing.Size(435, 140);
            pnlGuaranteeSummary.TabIndex = 12;
            // 
            // tlpGuaranteeSummary
            // 
            tlpGuaranteeSummary.BackColor = System.Drawing.Color.White;
            tlpGuaranteeSummary.ColumnCount = 2;
            tlpGuaranteeSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 224F));
            tlpGuaranteeSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpGuaranteeSummary.Controls.Add(lblGuaranteeSummary, 0, 0);
            tlpGuaranteeSummary.Controls.Add(lblTotalGuarantee, 0, 1);
            tlpGuaranteeSummary.Controls.Add(lblAvailableGuarantee, 0, 2);
            tlpGuaranteeSummary.Controls.Add(lblTotalPotential, 0, 3);
            tlpGuaranteeSummary.Controls.Add(txtTotalGuarantee, 1, 1);
            tlpGuaranteeSummary.Controls.Add(txtAvailableGuarantee, 1, 2);
            tlpGuaranteeSummary.Controls.Add(txtTotalPotential, 1, 3);
            tlpGuaranteeSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpGuaranteeSummary.Location = new System.Drawing.Point(2, 2);
            tlpGuaranteeSummary.Name = "tlpGuaranteeSummary";
            tlpGuaranteeSummary.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            tlpGuaranteeSummary.RowCount = 5;
            tlpGuaranteeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpGuaranteeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpGuaranteeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpGuaranteeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpGuaranteeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpGuaranteeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpGuaranteeSummary.Size = new System.Drawing.Size(431, 136);
            tlpGuaranteeSummary.TabIndex = 0;
            // 
            // lblGuaranteeSummary
            // 
            lblGuaranteeSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblGuaranteeSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            lblGuaranteeSummary.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            lblGuaranteeSummary.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblGuaranteeSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            tlpGuaranteeSummary.SetColumnSpan(lblGuaranteeSummary, 2);
            lblGuaranteeSummary.Location = new System.Drawing.Point(3, 4);
            lblGuaranteeSummary.Name = "lblGuaranteeSummary";
            lblGuaranteeSummary.Size = new System.Drawing.Size(417, 19);
            lblGuaranteeSummary.TabIndex = 0;
            lblGuaranteeSummary.Text = "Guarantee Summary";
            // 
            // lblTotalGuarantee
            // 
            lblTotalGuarantee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTotalGuarantee.Location = new System.Drawing.Point(46, 34);
            lblTotalGuarantee.Name = "lblTotalGuarantee";
            lblTotalGuarantee.Size = new System.Drawing.Size(175, 13);
            lblTotalGuarantee.TabIndex = 4;
            lblTotalGuarantee.Text = "Total Guarantee Reference Amount:";
            // 
            // lblAvailableGuarantee
            // 
            lblAvailableGuarantee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAvailableGuarantee.Location = new System.Drawing.Point(27, 61);
            lblAvailableGuarantee.Name = "lblAvailableGuarantee";
            lblAvailableGuarantee.Size = new System.Drawing.Size(194, 13);
            lblAvailableGuarantee.TabIndex = 8;
            lblAvailableGuarantee.Text = "Available Guarantee Reference Amount:";
            // 
            // lblTotalPotential
            // 
            lblTotalPotential.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblTotalPotential.Location = new System.Drawing.Point(37, 88);
            lblTotalPotential.Name = "lblTotalPotential";
            lblTotalPotential.Size = new System.Drawing.Size(184, 13);
            lblTotalPotential.TabIndex = 12;
            lblTotalPotential.Text = "Total Potential Amount for this record:";
            // 
            // txtTotalGuarantee
            // 
            txtTotalGuarantee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            txtTotalGuarantee.Location = new System.Drawing.Point(227, 30);
            txtTotalGuarantee.MenuManager = bmMovementGuarantee;
            txtTotalGuarantee.Name = "txtTotalGuarantee";
            txtTotalGuarantee.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalGuarantee.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalGuarantee.Properties.DisplayFormat.FormatString = "F2";
            txtTotalGuarantee.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTotalGuarantee.Properties.ReadOnly = true;
            txtTotalGuarantee.Size = new System.Drawing.Size(193, 20);
            txtTotalGuarantee.TabIndex = 5;
            txtTotalGuarantee.TabStop = false;
            // 
            // txtAvailableGuarantee
            // 
            txtAvailableGuarantee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            txtAvailableGuarantee.Location = new System.Drawing.Point(227, 57);
            txtAvailableGuarantee.MenuManager = bmMovementGuarantee;
            txtAvailableGuarantee.Name = "txtAvailableGuarantee";
            txtAvailableGuarantee.Properties.Appearance.Options.UseTextOptions = true;
            txtAvailableGuarantee.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtAvailableGuarantee.Properties.DisplayFormat.FormatString = "F2";
            txtAvailableGuarantee.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtAvailableGuarantee.Properties.ReadOnly = true;
            txtAvailableGuarantee.Size = new System.Drawing.Size(193, 20);
            txtAvailableGuarantee.TabIndex = 9;
            txtAvailableGuarantee.TabStop = false;
            // 
            // txtTotalPotential
            // 
            txtTotalPotential.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            txtTotalPotential.Location = new System.Drawing.Point(227, 84);
            txtTotalPotential.MenuManager = bmMovementGuarantee;
            txtTotalPotential.Name = "txtTotalPotential";
            txtTotalPotential.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalPotential.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalPotential.Properties.DisplayFormat.FormatString = "F2";
            txtTotalPotential.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTotalPotential.Properties.ReadOnly = true;
            txtTotalPotential.Size = new System.Drawing.Size(193, 20);
            txtTotalPotential.TabIndex = 13;
            txtTotalPotential.TabStop = false;
            txtTotalPotential.Paint += new System.Windows.Forms.PaintEventHandler(OnTxtTotalPotentialPaint);
            // 
            // tlpMidSection
            // 
            tlpMidSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tlpMidSection.BackColor = System.Drawing.Color.Transparent;
            tlpMidSection.ColumnCount = 3;
            tlpMidSection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpMidSection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            tlpMidSection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpMidSection.Controls.Add(pnlInvoiceDetails, 0, 0);
            tlpMidSection.Controls.Add(pnlGuaranteeSummary, 2, 0);
            tlpMidSection.Controls.Add(tableLayoutPanel1, 1, 0);
            tlpMidSection.Location = new System.Drawing.Point(8, 89);
            tlpMidSection.Name = "tlpMidSection";
            tlpMidSection.RowCount = 1;
            tlpMidSection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMidSection.Size = new System.Drawing.Size(1120, 140);
            tlpMidSection.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.737705F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.22951F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.62295F));
            tableLayoutPanel1.Controls.Add(lblAddGuaranteeToNcts, 1, 1);
            tableLayoutPanel1.Controls.Add(chkAddGuaranteeToNctsDeclaration, 2, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(438, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel1.Size = new System.Drawing.Size(244, 134);
            tableLayoutPanel1.TabIndex = 13;
            // 
            // lblAddGuaranteeToNcts
            // 
            lblAddGuaranteeToNcts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblAddGuaranteeToNcts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblAddGuaranteeToNcts.Location = new System.Drawing.Point(17, 114);
            lblAddGuaranteeToNcts.Name = "lblAddGuaranteeToNcts";
            lblAddGuaranteeToNcts.Size = new System.Drawing.Size(180, 13);
            lblAddGuaranteeToNcts.TabIndex = 5;
            lblAddGuaranteeToNcts.Text = "Add guarantee to NCTS Declarations:";
            // 
            // chkAddGuaranteeToNctsDeclaration
            // 
            chkAddGuaranteeToNctsDeclaration.Location = new System.Drawing.Point(203, 110);
            chkAddGuaranteeToNctsDeclaration.Name = "chkAddGuaranteeToNctsDeclaration";
            chkAddGuaranteeToNctsDeclaration.Properties.Caption = "";
            chkAddGuaranteeToNctsDeclaration.Size = new System.Drawing.Size(19, 19);
            chkAddGuaranteeToNctsDeclaration.TabIndex = 4;
            chkAddGuaranteeToNctsDeclaration.TabStop = false;
            // 
            // pnlHeader
            // 
            pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            pnlHeader.BackColor = System.Drawing.Color.White;
            pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlHeader.Controls.Add(tlpReferences);
            pnlHeader.Location = new System.Drawing.Point(8, 31);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(1120, 50);
            pnlHeader.TabIndex = 28;
            // 
            // tlpReferences
            // 
            tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tlpReferences.ColumnCount = 7;
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 331F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpReferences.Controls.Add(lblRecordId, 0, 0);
            tlpReferences.Controls.Add(dblGuaranteeReference, 3, 0);
            tlpReferences.Controls.Add(dblRecordId, 1, 0);
            tlpReferences.Controls.Add(lblGuaranteeReference, 2, 0);
            tlpReferences.Controls.Add(dblStatus, 6, 0);
            tlpReferences.Location = new System.Drawing.Point(3, 7);
            tlpReferences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            tlpReferences.Name = "tlpReferences";
            tlpReferences.RowCount = 1;
            tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpReferences.Size = new System.Drawing.Size(1109, 34);
            tlpReferences.TabIndex = 0;
            // 
            // lblRecordId
            // 
            lblRecordId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblRecordId.Appearance.ForeColor = System.Drawing.Color.DimGray;
            lblRecordId.Location = new System.Drawing.Point(6, 10);
            lblRecordId.Name = "lblRecordId";
            lblRecordId.Size = new System.Drawing.Size(52, 13);
            lblRecordId.TabIndex = 0;
            lblRecordId.Text = "Record ID:";
            // 
            // dblGuaranteeReference
            // 
            dblGuaranteeReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            dblGuaranteeReference.EditValue = "GuaranteeReference";
            dblGuaranteeReference.Location = new System.Drawing.Point(356, 2);
            dblGuaranteeReference.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            dblGuaranteeReference.Name = "dblGuaranteeReference";
            dblGuaranteeReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            dblGuaranteeReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dblGuaranteeReference.Properties.Appearance.Options.UseBackColor = true;
            dblGuaranteeReference.Properties.Appearance.Options.UseFont = true;
            dblGuaranteeReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dblGuaranteeReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblGuaranteeReference.Properties.ReadOnly = true;
            dblGuaranteeReference.Size = new System.Drawing.Size(406, 24);
            dblGuaranteeReference.TabIndex = 7;
            dblGuaranteeReference.TabStop = false;
            // 
            // dblRecordId
            // 
            dblRecordId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            dblRecordId.EditValue = "Record Id";
            dblRecordId.Location = new System.Drawing.Point(61, 2);
            dblRecordId.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            dblRecordId.Name = "dblRecordId";
            dblRecordId.Properties.Appearance.BackColor = System.Drawing.Color.White;
            dblRecordId.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dblRecordId.Properties.Appearance.Options.UseBackColor = true;
            dblRecordId.Properties.Appearance.Options.UseFont = true;
            dblRecordId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dblRecordId.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblRecordId.Properties.ReadOnly = true;
            dblRecordId.Size = new System.Drawing.Size(174, 24);
            dblRecordId.TabIndex = 1;
            dblRecordId.TabStop = false;
            // 
            // lblGuaranteeReference
            // 
            lblGuaranteeReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblGuaranteeReference.Appearance.ForeColor = System.Drawing.Color.DimGray;
            lblGuaranteeReference.Location = new System.Drawing.Point(245, 10);
            lblGuaranteeReference.Name = "lblGuaranteeReference";
            lblGuaranteeReference.Size = new System.Drawing.Size(108, 13);
            lblGuaranteeReference.TabIndex = 8;
            lblGuaranteeReference.Text = "Guarantee Reference:";
            // 
            // dblStatus
            // 
            dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dblStatus.EditValue = "Created";
            dblStatus.Location = new System.Drawing.Point(778, 0);
            dblStatus.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            dblStatus.Name = "dblStatus";
            dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            dblStatus.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dblStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            dblStatus.Properties.Appearance.Options.UseBackColor = true;
            dblStatus.Properties.Appearance.Options.UseFont = true;
            dblStatus.Properties.Appearance.Options.UseForeColor = true;
            dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            dblStatus.Properties.ReadOnly = true;
            dblStatus.Size = new System.Drawing.Size(328, 33);
            dblStatus.TabIndex = 5;
            dblStatus.TabStop = false;
            // 
            // pnlGrid
            // 
            pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            pnlGrid.Location = new System.Drawing.Point(8, 237);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new System.Drawing.Size(1120, 322);
            pnlGrid.TabIndex = 35;
            // 
            // popupNotificationManager
            // 
            popupNotificationManager.ContainerControl = this;
            popupNotificationManager.HorizontalOffset = 0;
            popupNotificationManager.TargetControl = this;
            popupNotificationManager.VerticalOffset = 0;
            // 
            // MovementGuaranteeView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnlGrid);
            Controls.Add(pnlHeader);
            Controls.Add(tlpMidSection);
            Controls.Add(standaloneTopBarDockControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            DoubleBuffered = true;
            Name = "MovementGuaranteeView";
            Size = new System.Drawing.Size(1136, 567);
            ((System.ComponentModel.ISupportInitialize)(bmMovementGuarantee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlInvoiceDetails)).EndInit();
            pnlInvoiceDetails.ResumeLayout(false);
            tlpTransitDetails.ResumeLayout(false);
            tlpTransitDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlGuaranteeSummary)).EndInit();
            pnlGuaranteeSummary.ResumeLayout(false);
            tlpGuaranteeSummary.ResumeLayout(false);
            tlpGuaranteeSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtTotalGuarantee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtAvailableGuarantee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTotalPotential.Properties)).EndInit();
            tlpMidSection.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chkAddGuaranteeToNctsDeclaration.Properties)).EndInit();
            pnlHeader.ResumeLayout(false);
            tlpReferences.ResumeLayout(false);
            tlpReferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dblGuaranteeReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dblRecordId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlGrid)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmMovementGuarantee;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneTopBarDockControl;
        private DevExpress.XtraEditors.PanelControl pnlInvoiceDetails;
        private System.Windows.Forms.TableLayoutPanel tlpTransitDetails;
        private DevExpress.XtraEditors.LabelControl lblTransitDetails;
        private DevExpress.XtraEditors.LabelControl lblMrnText;
        private DevExpress.XtraEditors.LabelControl lblIntoTransitDateText;
        private DevExpress.XtraEditors.LabelControl lblWriteOffDateText;
        private DevExpress.XtraEditors.LabelControl lblTransitStatusText;
        private DevExpress.XtraEditors.PanelControl pnlGuaranteeSummary;
        private System.Windows.Forms.TableLayoutPanel tlpGuaranteeSummary;
        private DevExpress.XtraEditors.LabelControl lblGuaranteeSummary;
        private DevExpress.XtraEditors.LabelControl lblTotalGuarantee;
        private DevExpress.XtraEditors.LabelControl lblAvailableGuarantee;
        private DevExpress.XtraEditors.LabelControl lblTotalPotential;
        private DevExpress.XtraEditors.TextEdit txtTotalGuarantee;
        private DevExpress.XtraEditors.TextEdit txtAvailableGuarantee;
        private DevExpress.XtraEditors.TextEdit txtTotalPotential;
        private System.Windows.Forms.TableLayoutPanel tlpMidSection;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TableLayoutPanel tlpReferences;
        private DevExpress.XtraEditors.LabelControl lblRecordId;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblRecordId;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblGuaranteeReference;
        private DevExpress.XtraEditors.LabelControl lblGuaranteeReference;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager popupNotificationManager;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraEditors.LabelControl lblIntoTransitDate;
        private DevExpress.XtraEditors.LabelControl lblWriteOffDate;
        private DevExpress.XtraEditors.LabelControl lblTransitStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkAddGuaranteeToNctsDeclaration;
        private DevExpress.XtraEditors.LabelControl lblAddGuaranteeToNcts;
    }
}
