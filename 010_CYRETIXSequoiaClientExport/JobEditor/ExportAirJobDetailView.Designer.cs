namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
    partial class ExportAirJobDetailView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.TextConverter textConverter1 = new FensaFen.UI.TextConverter(FensaFen.UI.Editability.Edit);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<double>), FensaFen.UI.Editability.Edit);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.CommunityTransit), FensaFen.UI.Editability.Edit);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.Edit);
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.edtGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.tlpJobDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.accountCustomer = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.accountConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.accountConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.lueCtStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCustomsAuthorisationReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.lblCtStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtChargeableWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblChargeableWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblDimensions = new DevExpress.XtraEditors.LabelControl();
            this.cbmJobDetails = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.dblJobReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblJobType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtGoodsDescription.Properties)).BeginInit();
            this.tlpJobDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsAuthorisationReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeableWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblJobReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblJobType.Properties)).BeginInit();
            this.pnlBorder.SuspendLayout();
            this.tlpReferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrigin.Location = new System.Drawing.Point(319, 7);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(32, 13);
            this.lblOrigin.TabIndex = 11;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestination.Location = new System.Drawing.Point(295, 34);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(56, 13);
            this.lblDestination.TabIndex = 13;
            this.lblDestination.Text = "Destination:";
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackages.Location = new System.Drawing.Point(302, 61);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(49, 13);
            this.lblPackages.TabIndex = 15;
            this.lblPackages.Text = "Packages:";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossWeight.Location = new System.Drawing.Point(443, 60);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(100, 15);
            this.lblGrossWeight.TabIndex = 17;
            this.lblGrossWeight.Text = "Gross Weight (Kilos):";
            // 
            // edtGoodsDescription
            // 
            this.edtGoodsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtGoodsDescription.EditValue = "";
            this.edtGoodsDescription.Location = new System.Drawing.Point(73, 84);
            this.edtGoodsDescription.Name = "edtGoodsDescription";
            this.edtGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtGoodsDescription.Properties.MaxLength = 280;
            this.edtGoodsDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpJobDetails.SetRowSpan(this.edtGoodsDescription, 3);
            this.edtGoodsDescription.Size = new System.Drawing.Size(208, 75);
            this.edtGoodsDescription.TabIndex = 10;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoodsDescription.Location = new System.Drawing.Point(3, 84);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.tlpJobDetails.SetRowSpan(this.lblGoodsDescription, 2);
            this.lblGoodsDescription.Size = new System.Drawing.Size(64, 26);
            this.lblGoodsDescription.TabIndex = 9;
            this.lblGoodsDescription.Text = "Goods\r\nDescription:";
            // 
            // tlpJobDetails
            // 
            this.tlpJobDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpJobDetails.ColumnCount = 7;
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpJobDetails.Controls.Add(this.lblGoodsDescription, 0, 3);
            this.tlpJobDetails.Controls.Add(this.edtGoodsDescription, 1, 3);
            this.tlpJobDetails.Controls.Add(this.txtGrossWeight, 6, 2);
            this.tlpJobDetails.Controls.Add(this.lblGrossWeight, 5, 2);
            this.tlpJobDetails.Controls.Add(this.lblPackages, 3, 2);
            this.tlpJobDetails.Controls.Add(this.txtPackages, 4, 2);
            this.tlpJobDetails.Controls.Add(this.lblDestination, 3, 1);
            this.tlpJobDetails.Controls.Add(this.lblOrigin, 3, 0);
            this.tlpJobDetails.Controls.Add(this.elcOrigin, 4, 0);
            this.tlpJobDetails.Controls.Add(this.elcDestination, 4, 1);
            this.tlpJobDetails.Controls.Add(this.accountCustomer, 1, 0);
            this.tlpJobDetails.Controls.Add(this.accountConsignor, 1, 1);
            this.tlpJobDetails.Controls.Add(this.accountConsignee, 1, 2);
            this.tlpJobDetails.Controls.Add(this.lueCtStatus, 4, 4);
            this.tlpJobDetails.Controls.Add(this.txtCustomsAuthorisationReference, 5, 5);
            this.tlpJobDetails.Controls.Add(this.labelControl1, 3, 5);
            this.tlpJobDetails.Controls.Add(this.lblCustomer, 0, 0);
            this.tlpJobDetails.Controls.Add(this.lblConsignor, 0, 1);
            this.tlpJobDetails.Controls.Add(this.lblConsignee, 0, 2);
            this.tlpJobDetails.Controls.Add(this.lblCtStatus, 3, 4);
            this.tlpJobDetails.Controls.Add(this.txtChargeableWeight, 6, 3);
            this.tlpJobDetails.Controls.Add(this.lblChargeableWeight, 5, 3);
            this.tlpJobDetails.Controls.Add(this.lblDimensions, 3, 3);
            this.tlpJobDetails.Location = new System.Drawing.Point(0, 52);
            this.tlpJobDetails.Name = "tlpJobDetails";
            this.tlpJobDetails.RowCount = 6;
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpJobDetails.Size = new System.Drawing.Size(638, 162);
            this.tlpJobDetails.TabIndex = 0;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossWeight.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossWeight.Location = new System.Drawing.Point(549, 57);
            this.txtGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossWeight.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtGrossWeight, "JobGrossWeight");
            this.txtGrossWeight.SelectAllOnEnter = false;
            this.txtGrossWeight.ShowPlaceHolders = false;
            this.txtGrossWeight.Size = new System.Drawing.Size(86, 20);
            this.txtGrossWeight.TabIndex = 18;
            this.txtGrossWeight.TextBehavior.CueBannerText = null;
            this.txtGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // txtPackages
            // 
            this.txtPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackages.EditMask = "[0-9]{1,7}";
            this.txtPackages.Location = new System.Drawing.Point(357, 57);
            this.txtPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Name = "txtPackages";
            this.txtPackages.Properties.Mask.EditMask = "[0-9]{1,7}";
            this.txtPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtPackages, "JobPackagesExport");
            this.txtPackages.SelectAllOnEnter = false;
            this.txtPackages.ShowPlaceHolders = false;
            this.txtPackages.Size = new System.Drawing.Size(66, 20);
            this.txtPackages.TabIndex = 16;
            this.txtPackages.TextBehavior.CueBannerText = null;
            this.txtPackages.UseMaskAsDisplayFormat = true;
            // 
            // elcOrigin
            // 
            this.elcOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.tlpJobDetails.SetColumnSpan(this.elcOrigin, 3);
            this.elcOrigin.CustomErrorText = null;
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(357, 3);
            this.elcOrigin.LookupDescriptor = "IATA Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 3;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(278, 20);
            this.elcOrigin.TabIndex = 12;
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpJobDetails.SetColumnSpan(this.elcDestination, 3);
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(357, 30);
            this.elcDestination.LookupDescriptor = "IATA Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 3;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(278, 20);
            this.elcDestination.TabIndex = 14;
            // 
            // accountCustomer
            // 
            this.accountCustomer.AddToCrmVisible = false;
            this.accountCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountCustomer.Location = new System.Drawing.Point(73, 3);
            this.accountCustomer.Name = "accountCustomer";
            this.accountCustomer.ReadOnly = false;
            this.accountCustomer.ShowPopupAfterAccountSearchedFailure = false;
            this.accountCustomer.Size = new System.Drawing.Size(208, 21);
            this.accountCustomer.TabIndex = 4;
            // 
            // accountConsignor
            // 
            this.accountConsignor.AddToCrmVisible = false;
            this.accountConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountConsignor.Location = new System.Drawing.Point(73, 30);
            this.accountConsignor.Name = "accountConsignor";
            this.accountConsignor.ReadOnly = false;
            this.accountConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.accountConsignor.Size = new System.Drawing.Size(208, 21);
            this.accountConsignor.TabIndex = 6;
            // 
            // accountConsignee
            // 
            this.accountConsignee.AddToCrmVisible = false;
            this.accountConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountConsignee.Location = new System.Drawing.Point(73, 57);
            this.accountConsignee.Name = "accountConsignee";
            this.accountConsignee.ReadOnly = false;
            this.accountConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.accountConsignee.Size = new System.Drawing.Size(208, 21);
            this.accountConsignee.TabIndex = 8;
            // 
            // lueCtStatus
            // 
            this.lueCtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpJobDetails.SetColumnSpan(this.lueCtStatus, 3);
            this.lueCtStatus.Location = new System.Drawing.Point(357, 111);
            this.lueCtStatus.Name = "lueCtStatus";
            this.lueCtStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCtStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name1", "Name1")});
            this.lueCtStatus.Size = new System.Drawing.Size(278, 20);
            this.lueCtStatus.TabIndex = 21;
            // 
            // txtCustomsAuthorisationReference
            // 
            this.txtCustomsAuthorisationReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpJobDetails.SetColumnSpan(this.txtCustomsAuthorisationReference, 2);
            this.txtCustomsAuthorisationReference.EditMask = "(I|E)FB\\d{2}-[A-Za-z]{3}-(M|C|D)\\d{4}";
            this.txtCustomsAuthorisationReference.Location = new System.Drawing.Point(429, 138);
            this.txtCustomsAuthorisationReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCustomsAuthorisationReference.Name = "txtCustomsAuthorisationReference";
            this.txtCustomsAuthorisationReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustomsAuthorisationReference.Properties.Mask.EditMask = "(I|E)FB\\d{2}-[A-Za-z]{3}-(M|C|D)\\d{4}";
            this.txtCustomsAuthorisationReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCustomsAuthorisationReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtCustomsAuthorisationReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtCustomsAuthorisationReference, "AirExportFallbackAuthorisationCode");
            this.txtCustomsAuthorisationReference.SelectAllOnEnter = false;
            this.txtCustomsAuthorisationReference.ShowPlaceHolders = false;
            this.txtCustomsAuthorisationReference.Size = new System.Drawing.Size(206, 20);
            this.txtCustomsAuthorisationReference.TabIndex = 22;
            this.txtCustomsAuthorisationReference.TextBehavior.CueBannerText = null;
            this.txtCustomsAuthorisationReference.UseMaskAsDisplayFormat = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpJobDetails.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(295, 140);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(128, 17);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "Customs Authorisation Ref:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustomer.Location = new System.Drawing.Point(3, 7);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(64, 13);
            this.lblCustomer.TabIndex = 27;
            this.lblCustomer.Text = "Customer:";
            this.lblCustomer.Click += new System.EventHandler(this.lblCustomer_Click);
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblConsignor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblConsignor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(3, 34);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(64, 13);
            this.lblConsignor.TabIndex = 28;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.lblConsignor_Click);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblConsignee.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblConsignee.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(3, 61);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(64, 13);
            this.lblConsignee.TabIndex = 29;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.lblConsignee_Click);
            // 
            // lblCtStatus
            // 
            this.lblCtStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCtStatus.Location = new System.Drawing.Point(300, 115);
            this.lblCtStatus.Name = "lblCtStatus";
            this.lblCtStatus.Size = new System.Drawing.Size(51, 13);
            this.lblCtStatus.TabIndex = 30;
            this.lblCtStatus.Text = "CT Status:";
            // 
            // txtChargeableWeight
            // 
            this.txtChargeableWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChargeableWeight.EditMask = "[0-9]{0,11}\\.[0-9]{0,3}";
            this.txtChargeableWeight.Location = new System.Drawing.Point(549, 84);
            this.txtChargeableWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChargeableWeight.Name = "txtChargeableWeight";
            this.txtChargeableWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChargeableWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtChargeableWeight.Properties.Mask.EditMask = "[0-9]{0,11}\\.[0-9]{0,3}";
            this.txtChargeableWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChargeableWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtChargeableWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtChargeableWeight.SelectAllOnEnter = false;
            this.txtChargeableWeight.ShowPlaceHolders = false;
            this.txtChargeableWeight.Size = new System.Drawing.Size(86, 20);
            this.txtChargeableWeight.TabIndex = 20;
            this.txtChargeableWeight.TextBehavior.CueBannerText = null;
            this.txtChargeableWeight.UseMaskAsDisplayFormat = true;
            // 
            // lblChargeableWeight
            // 
            this.lblChargeableWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblChargeableWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChargeableWeight.Location = new System.Drawing.Point(432, 85);
            this.lblChargeableWeight.Name = "lblChargeableWeight";
            this.lblChargeableWeight.Size = new System.Drawing.Size(111, 18);
            this.lblChargeableWeight.TabIndex = 31;
            this.lblChargeableWeight.Text = "Chg/Vol Weight (Kilos):";
            // 
            // lblDimensions
            // 
            this.lblDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDimensions.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblDimensions.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblDimensions.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpJobDetails.SetColumnSpan(this.lblDimensions, 2);
            this.lblDimensions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDimensions.Location = new System.Drawing.Point(295, 84);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new System.Drawing.Size(128, 21);
            this.lblDimensions.TabIndex = 19;
            this.lblDimensions.Text = "Add Dimensions";
            this.lblDimensions.Click += new System.EventHandler(this.lblDimensions_Click);
            // 
            // cbmJobDetails
            // 
            this.cbmJobDetails.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader);
            textConverter1.MaxLength = 280;
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = 99999999999.999D;
            numericRangeConverter1.MinValue = 0D;
            listConverter1.ListSource = null;
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            numericConverter1.FormatString = "F3";
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "GoodsDescription", textConverter1));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "Packages"));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "GrossWeight", numericRangeConverter1));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueCtStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "CommunityTransitStatus", listConverter1));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblJobReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "JobReference", defaultConverter1));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblJobType, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "JobType.Description", defaultConverter2));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsAuthorisationReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "CustomsAuthorisationReference"));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtChargeableWeight, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "ChargeableWeight", numericConverter1));
            // 
            // dblJobReference
            // 
            this.dblJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblJobReference.EditValue = "JOB REFERENCE";
            this.dblJobReference.Location = new System.Drawing.Point(72, 5);
            this.dblJobReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblJobReference.Name = "dblJobReference";
            this.dblJobReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblJobReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblJobReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblJobReference.Properties.Appearance.Options.UseFont = true;
            this.dblJobReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblJobReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblJobReference.Size = new System.Drawing.Size(214, 24);
            this.dblJobReference.TabIndex = 1;
            this.dblJobReference.TabStop = false;
            // 
            // dblJobType
            // 
            this.dblJobType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReferences.SetColumnSpan(this.dblJobType, 2);
            this.dblJobType.EditValue = "JOB TYPE";
            this.dblJobType.Location = new System.Drawing.Point(434, 0);
            this.dblJobType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dblJobType.Name = "dblJobType";
            this.dblJobType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblJobType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblJobType.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblJobType.Properties.Appearance.Options.UseBackColor = true;
            this.dblJobType.Properties.Appearance.Options.UseFont = true;
            this.dblJobType.Properties.Appearance.Options.UseForeColor = true;
            this.dblJobType.Properties.Appearance.Options.UseTextOptions = true;
            this.dblJobType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblJobType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblJobType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblJobType.Size = new System.Drawing.Size(190, 33);
            this.dblJobType.TabIndex = 2;
            this.dblJobType.TabStop = false;
            // 
            // pnlBorder
            // 
            this.pnlBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorder.BackColor = System.Drawing.Color.White;
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBorder.Controls.Add(this.tlpReferences);
            this.pnlBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(638, 50);
            this.pnlBorder.TabIndex = 27;
            // 
            // tlpReferences
            // 
            this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReferences.ColumnCount = 7;
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpReferences.Controls.Add(this.lblReference, 0, 0);
            this.tlpReferences.Controls.Add(this.dblJobReference, 1, 0);
            this.tlpReferences.Controls.Add(this.dblJobType, 5, 0);
            this.tlpReferences.Location = new System.Drawing.Point(3, 7);
            this.tlpReferences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tlpReferences.Name = "tlpReferences";
            this.tlpReferences.RowCount = 1;
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReferences.Size = new System.Drawing.Size(627, 34);
            this.tlpReferences.TabIndex = 0;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Location = new System.Drawing.Point(15, 10);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(54, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Reference:";
            // 
            // ExportAirJobDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.tlpJobDetails);
            this.Name = "ExportAirJobDetailView";
            this.Size = new System.Drawing.Size(638, 217);
            ((System.ComponentModel.ISupportInitialize)(this.edtGoodsDescription.Properties)).EndInit();
            this.tlpJobDetails.ResumeLayout(false);
            this.tlpJobDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomsAuthorisationReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeableWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmJobDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblJobReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblJobType.Properties)).EndInit();
            this.pnlBorder.ResumeLayout(false);
            this.tlpReferences.ResumeLayout(false);
            this.tlpReferences.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPackages;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossWeight;
        private DevExpress.XtraEditors.MemoEdit edtGoodsDescription;
        private System.Windows.Forms.TableLayoutPanel tlpJobDetails;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private FensaFen.UI.WinForms.ControlBindingManager cbmJobDetails;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestination;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView accountCustomer;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView accountConsignor;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView accountConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private DevExpress.XtraEditors.LookUpEdit lueCtStatus;
        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.TableLayoutPanel tlpReferences;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblJobReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblJobType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomsAuthorisationReference;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
        private DevExpress.XtraEditors.LabelControl lblCtStatus;
        private DevExpress.XtraEditors.LabelControl lblChargeableWeight;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtChargeableWeight;
        private DevExpress.XtraEditors.LabelControl lblDimensions;
    }
}
