namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    partial class DeclarationSummaryView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter10 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter11 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.txtMucr = new System.Windows.Forms.TextBox();
            this.txtTraderReference = new System.Windows.Forms.TextBox();
            this.txtSoe = new System.Windows.Forms.TextBox();
            this.txtRoute = new System.Windows.Forms.TextBox();
            this.txtMrn = new System.Windows.Forms.TextBox();
            this.txtTotalVat = new System.Windows.Forms.TextBox();
            this.txtTotalDuty = new System.Windows.Forms.TextBox();
            this.txtOtherRevenue = new System.Windows.Forms.TextBox();
            this.txtTotalRevenue = new System.Windows.Forms.TextBox();
            this.txtJobReference = new System.Windows.Forms.TextBox();
            this.txtIcs = new System.Windows.Forms.TextBox();
            this.txtBadge = new System.Windows.Forms.TextBox();
            this.tlpConsignmentStatus = new System.Windows.Forms.TableLayoutPanel();
            this.txtCustomsStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEntryStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalRevenue = new System.Windows.Forms.Label();
            this.lblOtherRevenue = new System.Windows.Forms.Label();
            this.lblJobReference = new System.Windows.Forms.Label();
            this.lblRoute = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtConsignee = new DevExpress.XtraEditors.MemoEdit();
            this.lblMucr = new System.Windows.Forms.Label();
            this.lblMrn = new System.Windows.Forms.Label();
            this.lblSoe = new System.Windows.Forms.Label();
            this.lblTraderReference = new System.Windows.Forms.Label();
            this.lblEntryNumber = new System.Windows.Forms.Label();
            this.txtEntryNumber = new System.Windows.Forms.TextBox();
            this.lblDuty = new System.Windows.Forms.Label();
            this.lblVat = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtConsignor = new DevExpress.XtraEditors.MemoEdit();
            this.lblDeferment = new System.Windows.Forms.Label();
            this.txtDefermentNumber = new System.Windows.Forms.TextBox();
            this.lblIcs = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtDeclarant = new DevExpress.XtraEditors.MemoEdit();
            this.lblBadge = new System.Windows.Forms.Label();
            this.cbmDeclarationList = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtDeclarationInformation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDeclarationType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpConsignmentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryStatus.Properties)).BeginInit();
            this.tlpReferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeclarant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMucr.BackColor = System.Drawing.Color.White;
            this.txtMucr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMucr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMucr.Location = new System.Drawing.Point(337, 23);
            this.txtMucr.Name = "txtMucr";
            this.tlpReferences.SetRowSpan(this.txtMucr, 2);
            this.txtMucr.Size = new System.Drawing.Size(134, 14);
            this.txtMucr.TabIndex = 9;
            // 
            // txtTraderReference
            // 
            this.txtTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTraderReference.BackColor = System.Drawing.Color.White;
            this.txtTraderReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpReferences.SetColumnSpan(this.txtTraderReference, 2);
            this.txtTraderReference.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTraderReference.Location = new System.Drawing.Point(597, 23);
            this.txtTraderReference.Name = "txtTraderReference";
            this.tlpReferences.SetRowSpan(this.txtTraderReference, 2);
            this.txtTraderReference.Size = new System.Drawing.Size(152, 14);
            this.txtTraderReference.TabIndex = 21;
            // 
            // txtSoe
            // 
            this.txtSoe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoe.BackColor = System.Drawing.Color.White;
            this.txtSoe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSoe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoe.Location = new System.Drawing.Point(337, 63);
            this.txtSoe.Name = "txtSoe";
            this.tlpReferences.SetRowSpan(this.txtSoe, 2);
            this.txtSoe.Size = new System.Drawing.Size(134, 14);
            this.txtSoe.TabIndex = 13;
            // 
            // txtRoute
            // 
            this.txtRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRoute.BackColor = System.Drawing.Color.White;
            this.txtRoute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRoute.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRoute.Location = new System.Drawing.Point(337, 3);
            this.txtRoute.Name = "txtRoute";
            this.tlpReferences.SetRowSpan(this.txtRoute, 2);
            this.txtRoute.Size = new System.Drawing.Size(134, 14);
            this.txtRoute.TabIndex = 7;
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMrn.BackColor = System.Drawing.Color.White;
            this.txtMrn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMrn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMrn.Location = new System.Drawing.Point(337, 43);
            this.txtMrn.Name = "txtMrn";
            this.tlpReferences.SetRowSpan(this.txtMrn, 2);
            this.txtMrn.Size = new System.Drawing.Size(134, 14);
            this.txtMrn.TabIndex = 11;
            // 
            // txtTotalVat
            // 
            this.txtTotalVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalVat.BackColor = System.Drawing.Color.White;
            this.txtTotalVat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalVat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalVat.Location = new System.Drawing.Point(597, 83);
            this.txtTotalVat.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.txtTotalVat.Name = "txtTotalVat";
            this.tlpReferences.SetRowSpan(this.txtTotalVat, 2);
            this.txtTotalVat.Size = new System.Drawing.Size(1, 14);
            this.txtTotalVat.TabIndex = 27;
            this.txtTotalVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalDuty
            // 
            this.txtTotalDuty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalDuty.BackColor = System.Drawing.Color.White;
            this.txtTotalDuty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalDuty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDuty.Location = new System.Drawing.Point(597, 63);
            this.txtTotalDuty.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.txtTotalDuty.Name = "txtTotalDuty";
            this.tlpReferences.SetRowSpan(this.txtTotalDuty, 2);
            this.txtTotalDuty.Size = new System.Drawing.Size(1, 14);
            this.txtTotalDuty.TabIndex = 25;
            this.txtTotalDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOtherRevenue
            // 
            this.txtOtherRevenue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOtherRevenue.BackColor = System.Drawing.Color.White;
            this.txtOtherRevenue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOtherRevenue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOtherRevenue.Location = new System.Drawing.Point(597, 103);
            this.txtOtherRevenue.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.txtOtherRevenue.Name = "txtOtherRevenue";
            this.tlpReferences.SetRowSpan(this.txtOtherRevenue, 2);
            this.txtOtherRevenue.Size = new System.Drawing.Size(1, 14);
            this.txtOtherRevenue.TabIndex = 29;
            this.txtOtherRevenue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalRevenue
            // 
            this.txtTotalRevenue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalRevenue.BackColor = System.Drawing.Color.White;
            this.txtTotalRevenue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalRevenue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalRevenue.Location = new System.Drawing.Point(597, 123);
            this.txtTotalRevenue.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
            this.txtTotalRevenue.Name = "txtTotalRevenue";
            this.tlpReferences.SetRowSpan(this.txtTotalRevenue, 2);
            this.txtTotalRevenue.Size = new System.Drawing.Size(1, 14);
            this.txtTotalRevenue.TabIndex = 31;
            this.txtTotalRevenue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobReference.BackColor = System.Drawing.Color.White;
            this.txtJobReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpReferences.SetColumnSpan(this.txtJobReference, 2);
            this.txtJobReference.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobReference.Location = new System.Drawing.Point(597, 3);
            this.txtJobReference.Name = "txtJobReference";
            this.tlpReferences.SetRowSpan(this.txtJobReference, 2);
            this.txtJobReference.Size = new System.Drawing.Size(152, 14);
            this.txtJobReference.TabIndex = 19;
            // 
            // txtIcs
            // 
            this.txtIcs.BackColor = System.Drawing.Color.White;
            this.txtIcs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIcs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIcs.Location = new System.Drawing.Point(337, 83);
            this.txtIcs.Multiline = true;
            this.txtIcs.Name = "txtIcs";
            this.tlpReferences.SetRowSpan(this.txtIcs, 6);
            this.txtIcs.Size = new System.Drawing.Size(134, 54);
            this.txtIcs.TabIndex = 15;
            // 
            // txtBadge
            // 
            this.txtBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBadge.BackColor = System.Drawing.Color.White;
            this.txtBadge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBadge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBadge.Location = new System.Drawing.Point(337, 143);
            this.txtBadge.Name = "txtBadge";
            this.txtBadge.Size = new System.Drawing.Size(134, 14);
            this.txtBadge.TabIndex = 17;
            // 
            // tlpConsignmentStatus
            // 
            this.tlpConsignmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConsignmentStatus.ColumnCount = 4;
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpConsignmentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpConsignmentStatus.Controls.Add(this.txtCustomsStatus, 0, 0);
            this.tlpConsignmentStatus.Controls.Add(this.txtEntryStatus, 2, 0);
            this.tlpConsignmentStatus.Location = new System.Drawing.Point(5, 39);
            this.tlpConsignmentStatus.Name = "tlpConsignmentStatus";
            this.tlpConsignmentStatus.RowCount = 1;
            this.tlpConsignmentStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConsignmentStatus.Size = new System.Drawing.Size(752, 33);
            this.tlpConsignmentStatus.TabIndex = 2;
            // 
            // txtCustomsStatus
            // 
            this.txtCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomsStatus.EditMask = "";
            this.txtCustomsStatus.EditValue = "";
            this.txtCustomsStatus.Location = new System.Drawing.Point(3, 4);
            this.txtCustomsStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCustomsStatus.Name = "txtCustomsStatus";
            this.txtCustomsStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomsStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtCustomsStatus.Properties.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.txtCustomsStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseFont = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtCustomsStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCustomsStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCustomsStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCustomsStatus.SelectAllOnEnter = true;
            this.txtCustomsStatus.ShowPlaceHolders = true;
            this.txtCustomsStatus.Size = new System.Drawing.Size(505, 24);
            this.txtCustomsStatus.TabIndex = 0;
            this.txtCustomsStatus.TextBehavior.CueBannerText = null;
            this.txtCustomsStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtCustomsStatus.UseMaskAsDisplayFormat = false;
            // 
            // txtEntryStatus
            // 
            this.txtEntryStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryStatus.EditMask = "";
            this.txtEntryStatus.EditValue = "";
            this.txtEntryStatus.Location = new System.Drawing.Point(522, 6);
            this.txtEntryStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtEntryStatus.Name = "txtEntryStatus";
            this.txtEntryStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtEntryStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtEntryStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.txtEntryStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtEntryStatus.Properties.Appearance.Options.UseFont = true;
            this.txtEntryStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtEntryStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEntryStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtEntryStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtEntryStatus.SelectAllOnEnter = true;
            this.txtEntryStatus.ShowPlaceHolders = true;
            this.txtEntryStatus.Size = new System.Drawing.Size(213, 21);
            this.txtEntryStatus.TabIndex = 1;
            this.txtEntryStatus.TextBehavior.CueBannerText = null;
            this.txtEntryStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtEntryStatus.UseMaskAsDisplayFormat = false;
            // 
            // tlpReferences
            // 
            this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReferences.ColumnCount = 7;
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.89456F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.77433F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.00033F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.33078F));
            this.tlpReferences.Controls.Add(this.txtJobReference, 5, 0);
            this.tlpReferences.Controls.Add(this.txtTotalRevenue, 5, 12);
            this.tlpReferences.Controls.Add(this.txtOtherRevenue, 5, 10);
            this.tlpReferences.Controls.Add(this.lblTotalRevenue, 4, 12);
            this.tlpReferences.Controls.Add(this.lblOtherRevenue, 4, 10);
            this.tlpReferences.Controls.Add(this.lblJobReference, 4, 0);
            this.tlpReferences.Controls.Add(this.lblRoute, 2, 0);
            this.tlpReferences.Controls.Add(this.txtRoute, 3, 0);
            this.tlpReferences.Controls.Add(this.label1, 0, 0);
            this.tlpReferences.Controls.Add(this.edtConsignee, 1, 0);
            this.tlpReferences.Controls.Add(this.lblMucr, 2, 2);
            this.tlpReferences.Controls.Add(this.txtMucr, 3, 2);
            this.tlpReferences.Controls.Add(this.lblMrn, 2, 4);
            this.tlpReferences.Controls.Add(this.txtMrn, 3, 4);
            this.tlpReferences.Controls.Add(this.lblSoe, 2, 6);
            this.tlpReferences.Controls.Add(this.txtSoe, 3, 6);
            this.tlpReferences.Controls.Add(this.txtIcs, 3, 8);
            this.tlpReferences.Controls.Add(this.lblTraderReference, 4, 2);
            this.tlpReferences.Controls.Add(this.txtTraderReference, 5, 2);
            this.tlpReferences.Controls.Add(this.lblEntryNumber, 4, 4);
            this.tlpReferences.Controls.Add(this.txtEntryNumber, 5, 4);
            this.tlpReferences.Controls.Add(this.lblDuty, 4, 6);
            this.tlpReferences.Controls.Add(this.txtTotalDuty, 5, 6);
            this.tlpReferences.Controls.Add(this.lblVat, 4, 8);
            this.tlpReferences.Controls.Add(this.txtTotalVat, 5, 8);
            this.tlpReferences.Controls.Add(this.label2, 0, 5);
            this.tlpReferences.Controls.Add(this.edtConsignor, 1, 5);
            this.tlpReferences.Controls.Add(this.lblDeferment, 4, 14);
            this.tlpReferences.Controls.Add(this.txtDefermentNumber, 5, 14);
            this.tlpReferences.Controls.Add(this.lblIcs, 2, 8);
            this.tlpReferences.Controls.Add(this.label3, 0, 11);
            this.tlpReferences.Controls.Add(this.edtDeclarant, 1, 11);
            this.tlpReferences.Controls.Add(this.lblBadge, 2, 14);
            this.tlpReferences.Controls.Add(this.txtBadge, 3, 14);
            this.tlpReferences.Location = new System.Drawing.Point(5, 78);
            this.tlpReferences.Name = "tlpReferences";
            this.tlpReferences.RowCount = 17;
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.Size = new System.Drawing.Size(752, 173);
            this.tlpReferences.TabIndex = 3;
            // 
            // lblTotalRevenue
            // 
            this.lblTotalRevenue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalRevenue.AutoSize = true;
            this.lblTotalRevenue.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTotalRevenue.Location = new System.Drawing.Point(510, 123);
            this.lblTotalRevenue.Name = "lblTotalRevenue";
            this.tlpReferences.SetRowSpan(this.lblTotalRevenue, 2);
            this.lblTotalRevenue.Size = new System.Drawing.Size(81, 13);
            this.lblTotalRevenue.TabIndex = 30;
            this.lblTotalRevenue.Text = "Total Revenue:";
            // 
            // lblOtherRevenue
            // 
            this.lblOtherRevenue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOtherRevenue.AutoSize = true;
            this.lblOtherRevenue.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOtherRevenue.Location = new System.Drawing.Point(555, 103);
            this.lblOtherRevenue.Name = "lblOtherRevenue";
            this.tlpReferences.SetRowSpan(this.lblOtherRevenue, 2);
            this.lblOtherRevenue.Size = new System.Drawing.Size(36, 13);
            this.lblOtherRevenue.TabIndex = 28;
            this.lblOtherRevenue.Text = "Other:";
            // 
            // lblJobReference
            // 
            this.lblJobReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblJobReference.AutoSize = true;
            this.lblJobReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblJobReference.Location = new System.Drawing.Point(511, 3);
            this.lblJobReference.Name = "lblJobReference";
            this.tlpReferences.SetRowSpan(this.lblJobReference, 2);
            this.lblJobReference.Size = new System.Drawing.Size(80, 13);
            this.lblJobReference.TabIndex = 18;
            this.lblJobReference.Text = "Job Reference:";
            // 
            // lblRoute
            // 
            this.lblRoute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRoute.AutoSize = true;
            this.lblRoute.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblRoute.Location = new System.Drawing.Point(292, 3);
            this.lblRoute.Name = "lblRoute";
            this.tlpReferences.SetRowSpan(this.lblRoute, 2);
            this.lblRoute.Size = new System.Drawing.Size(39, 13);
            this.lblRoute.TabIndex = 6;
            this.lblRoute.Text = "Route:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(17, 3);
            this.label1.Name = "label1";
            this.tlpReferences.SetRowSpan(this.label1, 2);
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Consignee:";
            // 
            // edtConsignee
            // 
            this.edtConsignee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtConsignee.Location = new System.Drawing.Point(83, 3);
            this.edtConsignee.Name = "edtConsignee";
            this.edtConsignee.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.edtConsignee.Properties.Appearance.Options.UseBackColor = true;
            this.edtConsignee.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtConsignee.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpReferences.SetRowSpan(this.edtConsignee, 5);
            this.edtConsignee.Size = new System.Drawing.Size(168, 44);
            this.edtConsignee.TabIndex = 1;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMucr.AutoSize = true;
            this.lblMucr.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMucr.Location = new System.Drawing.Point(289, 23);
            this.lblMucr.Name = "lblMucr";
            this.tlpReferences.SetRowSpan(this.lblMucr, 2);
            this.lblMucr.Size = new System.Drawing.Size(42, 13);
            this.lblMucr.TabIndex = 8;
            this.lblMucr.Text = "MUCR:";
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.AutoSize = true;
            this.lblMrn.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMrn.Location = new System.Drawing.Point(296, 43);
            this.lblMrn.Name = "lblMrn";
            this.tlpReferences.SetRowSpan(this.lblMrn, 2);
            this.lblMrn.Size = new System.Drawing.Size(35, 13);
            this.lblMrn.TabIndex = 10;
            this.lblMrn.Text = "MRN:";
            // 
            // lblSoe
            // 
            this.lblSoe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSoe.AutoSize = true;
            this.lblSoe.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSoe.Location = new System.Drawing.Point(299, 63);
            this.lblSoe.Name = "lblSoe";
            this.tlpReferences.SetRowSpan(this.lblSoe, 2);
            this.lblSoe.Size = new System.Drawing.Size(32, 13);
            this.lblSoe.TabIndex = 12;
            this.lblSoe.Text = "SOE:";
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderReference.AutoSize = true;
            this.lblTraderReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTraderReference.Location = new System.Drawing.Point(497, 23);
            this.lblTraderReference.Name = "lblTraderReference";
            this.tlpReferences.SetRowSpan(this.lblTraderReference, 2);
            this.lblTraderReference.Size = new System.Drawing.Size(94, 13);
            this.lblTraderReference.TabIndex = 20;
            this.lblTraderReference.Text = "Trader Reference:";
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEntryNumber.AutoSize = true;
            this.lblEntryNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblEntryNumber.Location = new System.Drawing.Point(517, 43);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.tlpReferences.SetRowSpan(this.lblEntryNumber, 2);
            this.lblEntryNumber.Size = new System.Drawing.Size(74, 13);
            this.lblEntryNumber.TabIndex = 22;
            this.lblEntryNumber.Text = "Entry Number:";
            // 
            // txtEntryNumber
            // 
            this.txtEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNumber.BackColor = System.Drawing.Color.White;
            this.txtEntryNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpReferences.SetColumnSpan(this.txtEntryNumber, 2);
            this.txtEntryNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNumber.Location = new System.Drawing.Point(597, 43);
            this.txtEntryNumber.Name = "txtEntryNumber";
            this.tlpReferences.SetRowSpan(this.txtEntryNumber, 2);
            this.txtEntryNumber.Size = new System.Drawing.Size(152, 14);
            this.txtEntryNumber.TabIndex = 23;
            // 
            // lblDuty
            // 
            this.lblDuty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDuty.AutoSize = true;
            this.lblDuty.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDuty.Location = new System.Drawing.Point(559, 63);
            this.lblDuty.Name = "lblDuty";
            this.tlpReferences.SetRowSpan(this.lblDuty, 2);
            this.lblDuty.Size = new System.Drawing.Size(32, 13);
            this.lblDuty.TabIndex = 24;
            this.lblDuty.Text = "Duty:";
            // 
            // lblVat
            // 
            this.lblVat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVat.AutoSize = true;
            this.lblVat.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblVat.Location = new System.Drawing.Point(560, 83);
            this.lblVat.Name = "lblVat";
            this.tlpReferences.SetRowSpan(this.lblVat, 2);
            this.lblVat.Size = new System.Drawing.Size(31, 13);
            this.lblVat.TabIndex = 26;
            this.lblVat.Text = "VAT:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.tlpReferences.SetRowSpan(this.label2, 2);
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consignor:";
            // 
            // edtConsignor
            // 
            this.edtConsignor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtConsignor.Location = new System.Drawing.Point(83, 53);
            this.edtConsignor.Name = "edtConsignor";
            this.edtConsignor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.edtConsignor.Properties.Appearance.Options.UseBackColor = true;
            this.edtConsignor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtConsignor.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpReferences.SetRowSpan(this.edtConsignor, 5);
            this.edtConsignor.Size = new System.Drawing.Size(168, 44);
            this.edtConsignor.TabIndex = 3;
            // 
            // lblDeferment
            // 
            this.lblDeferment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeferment.AutoSize = true;
            this.lblDeferment.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDeferment.Location = new System.Drawing.Point(492, 143);
            this.lblDeferment.Name = "lblDeferment";
            this.tlpReferences.SetRowSpan(this.lblDeferment, 2);
            this.lblDeferment.Size = new System.Drawing.Size(99, 13);
            this.lblDeferment.TabIndex = 32;
            this.lblDeferment.Text = "Deferment Number:";
            // 
            // txtDefermentNumber
            // 
            this.txtDefermentNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefermentNumber.BackColor = System.Drawing.Color.White;
            this.txtDefermentNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpReferences.SetColumnSpan(this.txtDefermentNumber, 2);
            this.txtDefermentNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDefermentNumber.Location = new System.Drawing.Point(597, 143);
            this.txtDefermentNumber.Name = "txtDefermentNumber";
            this.txtDefermentNumber.Size = new System.Drawing.Size(152, 14);
            this.txtDefermentNumber.TabIndex = 33;
            // 
            // lblIcs
            // 
            this.lblIcs.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIcs.AutoSize = true;
            this.lblIcs.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblIcs.Location = new System.Drawing.Point(304, 83);
            this.lblIcs.Name = "lblIcs";
            this.tlpReferences.SetRowSpan(this.lblIcs, 2);
            this.lblIcs.Size = new System.Drawing.Size(27, 13);
            this.lblIcs.TabIndex = 14;
            this.lblIcs.Text = "ICS:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label3.Location = new System.Drawing.Point(21, 113);
            this.label3.Name = "label3";
            this.tlpReferences.SetRowSpan(this.label3, 2);
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Declarant:";
            // 
            // edtDeclarant
            // 
            this.edtDeclarant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtDeclarant.Location = new System.Drawing.Point(83, 113);
            this.edtDeclarant.Name = "edtDeclarant";
            this.edtDeclarant.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.edtDeclarant.Properties.Appearance.Options.UseBackColor = true;
            this.edtDeclarant.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtDeclarant.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpReferences.SetRowSpan(this.edtDeclarant, 3);
            this.edtDeclarant.Size = new System.Drawing.Size(168, 24);
            this.edtDeclarant.TabIndex = 5;
            // 
            // lblBadge
            // 
            this.lblBadge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBadge.AutoSize = true;
            this.lblBadge.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblBadge.Location = new System.Drawing.Point(290, 143);
            this.lblBadge.Name = "lblBadge";
            this.tlpReferences.SetRowSpan(this.lblBadge, 2);
            this.lblBadge.Size = new System.Drawing.Size(41, 13);
            this.lblBadge.TabIndex = 16;
            this.lblBadge.Text = "Badge:";
            // 
            // cbmDeclarationList
            // 
            this.cbmDeclarationList.BoundType = typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter6.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter7.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter8.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter9.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter10.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter11.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "MasterUcr", defaultConverter1));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEntryStatus, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "StatusSummary", defaultConverter2));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTraderReference, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "TraderReference", defaultConverter3));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSoe, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "SoeCode", defaultConverter4));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRoute, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "EntryRoute", defaultConverter5));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMrn, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "Mrn", defaultConverter6));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobReference, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "JobReference", defaultConverter7));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTotalDuty, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "DutyPaid", defaultConverter8));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTotalVat, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "VatPaid", defaultConverter9));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOtherRevenue, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "OtherRevenuePaid", defaultConverter10));
            this.cbmDeclarationList.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTotalRevenue, typeof(CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems.IDeclarationListItem), "RevenuePaid", defaultConverter11));
            // 
            // txtDeclarationInformation
            // 
            this.txtDeclarationInformation.EditMask = "";
            this.txtDeclarationInformation.EditValue = "";
            this.txtDeclarationInformation.Location = new System.Drawing.Point(3, 5);
            this.txtDeclarationInformation.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeclarationInformation.Name = "txtDeclarationInformation";
            this.txtDeclarationInformation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDeclarationInformation.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeclarationInformation.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDeclarationInformation.Properties.Appearance.Options.UseBackColor = true;
            this.txtDeclarationInformation.Properties.Appearance.Options.UseFont = true;
            this.txtDeclarationInformation.Properties.Appearance.Options.UseForeColor = true;
            this.txtDeclarationInformation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeclarationInformation.SelectAllOnEnter = true;
            this.txtDeclarationInformation.ShowPlaceHolders = true;
            this.txtDeclarationInformation.Size = new System.Drawing.Size(379, 28);
            this.txtDeclarationInformation.TabIndex = 0;
            this.txtDeclarationInformation.TextBehavior.CueBannerText = null;
            this.txtDeclarationInformation.TextBehavior.SelectAllOnEnter = true;
            this.txtDeclarationInformation.UseMaskAsDisplayFormat = false;
            // 
            // txtDeclarationType
            // 
            this.txtDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeclarationType.EditMask = "";
            this.txtDeclarationType.EditValue = "";
            this.txtDeclarationType.Location = new System.Drawing.Point(388, 3);
            this.txtDeclarationType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDeclarationType.Name = "txtDeclarationType";
            this.txtDeclarationType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDeclarationType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtDeclarationType.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtDeclarationType.Properties.Appearance.Options.UseBackColor = true;
            this.txtDeclarationType.Properties.Appearance.Options.UseFont = true;
            this.txtDeclarationType.Properties.Appearance.Options.UseForeColor = true;
            this.txtDeclarationType.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDeclarationType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDeclarationType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDeclarationType.SelectAllOnEnter = true;
            this.txtDeclarationType.ShowPlaceHolders = true;
            this.txtDeclarationType.Size = new System.Drawing.Size(368, 33);
            this.txtDeclarationType.TabIndex = 1;
            this.txtDeclarationType.TextBehavior.CueBannerText = null;
            this.txtDeclarationType.TextBehavior.SelectAllOnEnter = true;
            this.txtDeclarationType.UseMaskAsDisplayFormat = false;
            // 
            // DeclarationSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpReferences);
            this.Controls.Add(this.tlpConsignmentStatus);
            this.Controls.Add(this.txtDeclarationInformation);
            this.Controls.Add(this.txtDeclarationType);
            this.Name = "DeclarationSummaryView";
            this.Size = new System.Drawing.Size(763, 263);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.tlpConsignmentStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryStatus.Properties)).EndInit();
            this.tlpReferences.ResumeLayout(false);
            this.tlpReferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConsignor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDeclarant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclarationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeclarationType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclarationList;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeclarationInformation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeclarationType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEntryStatus;
        private System.Windows.Forms.TableLayoutPanel tlpConsignmentStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomsStatus;
        private System.Windows.Forms.TextBox txtRoute;
        private System.Windows.Forms.TextBox txtSoe;
        private System.Windows.Forms.TextBox txtIcs;
        private System.Windows.Forms.TextBox txtBadge;
        private System.Windows.Forms.TextBox txtMucr;
        private System.Windows.Forms.TextBox txtTraderReference;
        private System.Windows.Forms.TableLayoutPanel tlpReferences;
        private System.Windows.Forms.Label lblJobReference;
        private System.Windows.Forms.Label lblTraderReference;
        private System.Windows.Forms.Label lblEntryNumber;
        private System.Windows.Forms.TextBox txtEntryNumber;
        private System.Windows.Forms.Label lblDuty;
        private System.Windows.Forms.TextBox txtTotalDuty;
        private System.Windows.Forms.Label lblVat;
        private System.Windows.Forms.TextBox txtTotalVat;
        private System.Windows.Forms.Label lblDeferment;
        private System.Windows.Forms.TextBox txtDefermentNumber;
        private System.Windows.Forms.Label lblRoute;
        private System.Windows.Forms.Label lblMucr;
        private System.Windows.Forms.Label lblMrn;
        private System.Windows.Forms.Label lblSoe;
        private System.Windows.Forms.Label lblIcs;
        private System.Windows.Forms.Label lblBadge;
        private System.Windows.Forms.TextBox txtMrn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.MemoEdit edtConsignee;
        private DevExpress.XtraEditors.MemoEdit edtDeclarant;
        private DevExpress.XtraEditors.MemoEdit edtConsignor;
        private System.Windows.Forms.TextBox txtTotalRevenue;
        private System.Windows.Forms.TextBox txtOtherRevenue;
        private System.Windows.Forms.Label lblTotalRevenue;
        private System.Windows.Forms.Label lblOtherRevenue;
        private System.Windows.Forms.TextBox txtJobReference;
    }
}
