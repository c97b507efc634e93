using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    partial class ImportAirJobDetailView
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
            FensaFen.UI.TextConverter textConverterNonEditable = new FensaFen.UI.TextConverter(FensaFen.UI.Editability.Inherit);
            FensaFen.UI.NumericRangeConverter numericRangeConverterGrossWeight = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<double>), FensaFen.UI.Editability.Inherit);
            FensaFen.UI.DefaultConverter defaultConverterJobReference = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverterJobType = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblFreightCharges = new DevExpress.XtraEditors.LabelControl();
            this.lblAirTransportCosts = new DevExpress.XtraEditors.LabelControl();
            this.edtGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.tlpJobDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtAirTransportCosts = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtFreightCharges = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGrossWeight = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.accountCustomer = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.accountConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.accountConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.cbmJobDetails = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.dblJobReference = new DataBoundLabel();
            this.dblJobType = new DataBoundLabel();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtGoodsDescription.Properties)).BeginInit();
            this.tlpJobDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirTransportCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightCharges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).BeginInit();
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
            this.lblOrigin.Location = new System.Drawing.Point(338, 7);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(32, 13);
            this.lblOrigin.TabIndex = 11;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.Location = new System.Drawing.Point(312, 34);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(58, 13);
            this.lblDestination.TabIndex = 13;
            this.lblDestination.Text = "Destination:";
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPackages.Location = new System.Drawing.Point(321, 61);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(49, 13);
            this.lblPackages.TabIndex = 15;
            this.lblPackages.Text = "Packages:";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCurrency.Location = new System.Drawing.Point(322, 88);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(48, 13);
            this.lblCurrency.TabIndex = 19;
            this.lblCurrency.Text = "Currency:";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossWeight.Location = new System.Drawing.Point(472, 61);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(68, 13);
            this.lblGrossWeight.TabIndex = 17;
            this.lblGrossWeight.Text = "Gross Weight:";
            // 
            // lblFreightCharges
            // 
            this.lblFreightCharges.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFreightCharges.Location = new System.Drawing.Point(459, 88);
            this.lblFreightCharges.Name = "lblFreightCharges";
            this.lblFreightCharges.Size = new System.Drawing.Size(81, 13);
            this.lblFreightCharges.TabIndex = 21;
            this.lblFreightCharges.Text = "Freight Charges:";
            // 
            // lblAirTransportCosts
            // 
            this.lblAirTransportCosts.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpJobDetails.SetColumnSpan(this.lblAirTransportCosts, 2);
            this.lblAirTransportCosts.Location = new System.Drawing.Point(443, 115);
            this.lblAirTransportCosts.Name = "lblAirTransportCosts";
            this.lblAirTransportCosts.Size = new System.Drawing.Size(97, 13);
            this.lblAirTransportCosts.TabIndex = 23;
            this.lblAirTransportCosts.Text = "Air Transport Costs:";
            // 
            // edtGoodsDescription
            // 
            this.edtGoodsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtGoodsDescription.Location = new System.Drawing.Point(78, 84);
            this.edtGoodsDescription.Name = "edtGoodsDescription";
            this.edtGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtGoodsDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpJobDetails.SetRowSpan(this.edtGoodsDescription, 3);
            this.edtGoodsDescription.Size = new System.Drawing.Size(214, 76);
            this.edtGoodsDescription.TabIndex = 10;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGoodsDescription.Location = new System.Drawing.Point(3, 84);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.tlpJobDetails.SetRowSpan(this.lblGoodsDescription, 2);
            this.lblGoodsDescription.Size = new System.Drawing.Size(69, 26);
            this.lblGoodsDescription.TabIndex = 9;
            this.lblGoodsDescription.Text = "Goods\r\nDescription:";
            // 
            // tlpJobDetails
            // 
            this.tlpJobDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpJobDetails.ColumnCount = 7;
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpJobDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpJobDetails.Controls.Add(this.lblGoodsDescription, 0, 3);
            this.tlpJobDetails.Controls.Add(this.edtGoodsDescription, 1, 3);
            this.tlpJobDetails.Controls.Add(this.txtAirTransportCosts, 6, 4);
            this.tlpJobDetails.Controls.Add(this.txtFreightCharges, 6, 3);
            this.tlpJobDetails.Controls.Add(this.txtGrossWeight, 6, 2);
            this.tlpJobDetails.Controls.Add(this.lblFreightCharges, 5, 3);
            this.tlpJobDetails.Controls.Add(this.lblGrossWeight, 5, 2);
            this.tlpJobDetails.Controls.Add(this.beCurrency, 4, 3);
            this.tlpJobDetails.Controls.Add(this.lblCurrency, 3, 3);
            this.tlpJobDetails.Controls.Add(this.lblPackages, 3, 2);
            this.tlpJobDetails.Controls.Add(this.txtPackages, 4, 2);
            this.tlpJobDetails.Controls.Add(this.lblDestination, 3, 1);
            this.tlpJobDetails.Controls.Add(this.lblOrigin, 3, 0);
            this.tlpJobDetails.Controls.Add(this.elcOrigin, 4, 0);
            this.tlpJobDetails.Controls.Add(this.elcDestination, 4, 1);
            this.tlpJobDetails.Controls.Add(this.lblAirTransportCosts, 4, 4);
            this.tlpJobDetails.Controls.Add(this.accountCustomer, 1, 0);
            this.tlpJobDetails.Controls.Add(this.accountConsignor, 1, 1);
            this.tlpJobDetails.Controls.Add(this.accountConsignee, 1, 2);
            this.tlpJobDetails.Controls.Add(this.lblCustomer, 0, 0);
            this.tlpJobDetails.Controls.Add(this.lblConsignor, 0, 1);
            this.tlpJobDetails.Controls.Add(this.lblConsignee, 0, 2);
            this.tlpJobDetails.Location = new System.Drawing.Point(0, 54);
            this.tlpJobDetails.Name = "tlpJobDetails";
            this.tlpJobDetails.RowCount = 6;
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJobDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpJobDetails.Size = new System.Drawing.Size(638, 163);
            this.tlpJobDetails.TabIndex = 0;
            // 
            // txtAirTransportCosts
            // 
            this.txtAirTransportCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAirTransportCosts.EditMask = @"[0-9]{1,10}(\.[0-9]{1,2})?";
            this.txtAirTransportCosts.Location = new System.Drawing.Point(546, 111);
            this.txtAirTransportCosts.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCosts.Name = "txtAirTransportCosts";
            this.txtAirTransportCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAirTransportCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAirTransportCosts.Properties.Mask.EditMask = @"[0-9]{1,10}(\.[0-9]{1,2})?";
            this.txtAirTransportCosts.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAirTransportCosts.Properties.Mask.ShowPlaceHolders = false;
            this.txtAirTransportCosts.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtAirTransportCosts, "AirTransportCosts");
            this.txtAirTransportCosts.SelectAllOnEnter = false;
            this.txtAirTransportCosts.ShowPlaceHolders = false;
            this.txtAirTransportCosts.Size = new System.Drawing.Size(89, 20);
            this.txtAirTransportCosts.TabIndex = 24;
            this.txtAirTransportCosts.TextBehavior.CueBannerText = null;
            this.txtAirTransportCosts.UseMaskAsDisplayFormat = true;
            // 
            // txtFreightCharges
            // 
            this.txtFreightCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreightCharges.EditMask = @"[0-9]{1,10}(\.[0-9]{1,2})?";
            this.txtFreightCharges.Location = new System.Drawing.Point(546, 84);
            this.txtFreightCharges.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFreightCharges.Name = "txtFreightCharges";
            this.txtFreightCharges.Properties.Appearance.Options.UseTextOptions = true;
            this.txtFreightCharges.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtFreightCharges.Properties.Mask.EditMask = @"[0-9]{1,10}(\.[0-9]{1,2})?";
            this.txtFreightCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFreightCharges.Properties.Mask.ShowPlaceHolders = false;
            this.txtFreightCharges.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtFreightCharges, "Decimal10Point2");
            this.txtFreightCharges.SelectAllOnEnter = false;
            this.txtFreightCharges.ShowPlaceHolders = false;
            this.txtFreightCharges.Size = new System.Drawing.Size(89, 20);
            this.txtFreightCharges.TabIndex = 22;
            this.txtFreightCharges.TextBehavior.CueBannerText = null;
            this.txtFreightCharges.UseMaskAsDisplayFormat = true;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossWeight.EditMask = @"[0-9]{1,6}(\.[0-9]{1}|[0-9]{1})?";
            this.txtGrossWeight.Location = new System.Drawing.Point(546, 57);
            this.txtGrossWeight.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossWeight.Properties.Mask.EditMask = @"[0-9]{1,6}(\.[0-9]{1}|[0-9]{1})?";
            this.txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossWeight.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossWeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtGrossWeight, "Decimal7Or6Point1");
            this.txtGrossWeight.SelectAllOnEnter = false;
            this.txtGrossWeight.ShowPlaceHolders = false;
            this.txtGrossWeight.Size = new System.Drawing.Size(89, 20);
            this.txtGrossWeight.TabIndex = 18;
            this.txtGrossWeight.TextBehavior.CueBannerText = null;
            this.txtGrossWeight.UseMaskAsDisplayFormat = true;
            // 
            // beCurrency
            // 
            this.beCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCurrency.EditMask = "[A-Za-z]{3}";
            this.beCurrency.Location = new System.Drawing.Point(376, 84);
            this.beCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrency.Name = "beCurrency";
            this.beCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.beCurrency, "CurrencyCode");
            this.beCurrency.ShowPlaceHolders = false;
            this.beCurrency.Size = new System.Drawing.Size(64, 20);
            this.beCurrency.TabIndex = 20;
            this.beCurrency.TextBehavior.CueBannerText = null;
            this.beCurrency.UseMaskAsDisplayFormat = true;
            // 
            // txtPackages
            // 
            this.txtPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackages.EditMask = "[0-9]{1,4}";
            this.txtPackages.Location = new System.Drawing.Point(376, 57);
            this.txtPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Name = "txtPackages";
            this.txtPackages.Properties.Mask.EditMask = "[0-9]{1,4}";
            this.txtPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtPackages, "AirImportJobPackages");
            this.txtPackages.SelectAllOnEnter = false;
            this.txtPackages.ShowPlaceHolders = false;
            this.txtPackages.Size = new System.Drawing.Size(64, 20);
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
            this.elcOrigin.Location = new System.Drawing.Point(376, 3);
            this.elcOrigin.LookupDescriptor = "IATA Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 3;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(259, 20);
            this.elcOrigin.TabIndex = 12;
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpJobDetails.SetColumnSpan(this.elcDestination, 3);
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(376, 30);
            this.elcDestination.LookupDescriptor = "IATA Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 3;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(259, 20);
            this.elcDestination.TabIndex = 14;
            // 
            // accountCustomer
            // 
            this.accountCustomer.AddToCrmVisible = false;
            this.accountCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountCustomer.Location = new System.Drawing.Point(78, 3);
            this.accountCustomer.Name = "accountCustomer";
            this.accountCustomer.ReadOnly = false;
            this.accountCustomer.ShowPopupAfterAccountSearchedFailure = false;
            this.accountCustomer.Size = new System.Drawing.Size(214, 21);
            this.accountCustomer.TabIndex = 4;
            // 
            // accountConsignor
            // 
            this.accountConsignor.AddToCrmVisible = false;
            this.accountConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountConsignor.Location = new System.Drawing.Point(78, 30);
            this.accountConsignor.Name = "accountConsignor";
            this.accountConsignor.ReadOnly = false;
            this.accountConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.accountConsignor.Size = new System.Drawing.Size(214, 21);
            this.accountConsignor.TabIndex = 6;
            // 
            // accountConsignee
            // 
            this.accountConsignee.AddToCrmVisible = false;
            this.accountConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.accountConsignee.Location = new System.Drawing.Point(78, 57);
            this.accountConsignee.Name = "accountConsignee";
            this.accountConsignee.ReadOnly = false;
            this.accountConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.accountConsignee.Size = new System.Drawing.Size(214, 21);
            this.accountConsignee.TabIndex = 8;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustomer.Location = new System.Drawing.Point(3, 7);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(69, 13);
            this.lblCustomer.TabIndex = 26;
            this.lblCustomer.Text = "Customer:";
            this.lblCustomer.Click += new System.EventHandler(lblCustomer_Click);
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblConsignor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblConsignor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(3, 34);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(69, 13);
            this.lblConsignor.TabIndex = 27;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(lblConsignor_Click);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(71)))), ((int)(((byte)(163)))));
            this.lblConsignee.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblConsignee.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(3, 61);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(69, 13);
            this.lblConsignee.TabIndex = 28;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(lblConsignee_Click);
            // 
            // cbmJobDetails
            // 
            this.cbmJobDetails.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader);
            textConverterNonEditable.MaxLength = 280;
            numericRangeConverterGrossWeight.FormatString = "n1";
            numericRangeConverterGrossWeight.MaxValue = 9999999D;
            numericRangeConverterGrossWeight.MinValue = 0D;
            defaultConverterJobReference.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverterJobType.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.edtGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "GoodsDescription", textConverterNonEditable));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "Packages"));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossWeight, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "GrossWeight", numericRangeConverterGrossWeight));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtFreightCharges, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "FreightCharges"));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAirTransportCosts, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "TransportCosts"));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblJobReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "JobReference", defaultConverterJobReference));
            this.cbmJobDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblJobType, typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader), "JobType.Description", defaultConverterJobType));
            // 
            // dblJobReference
            // 
            this.dblJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblJobReference.EditValue = "JOB REFERENCE";
            this.dblJobReference.Location = new System.Drawing.Point(72, 5);
            this.dblJobReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblJobReference.Name = "dblJobReference";
            this.dblJobReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblJobReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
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
            this.dblJobType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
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
            this.pnlBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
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
            // ImportAirJobDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.tlpJobDetails);
            this.Name = "ImportAirJobDetailView";
            this.Size = new System.Drawing.Size(638, 217);
            ((System.ComponentModel.ISupportInitialize)(this.edtGoodsDescription.Properties)).EndInit();
            this.tlpJobDetails.ResumeLayout(false);
            this.tlpJobDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirTransportCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreightCharges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblFreightCharges;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossWeight;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFreightCharges;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirTransportCosts;
        private DevExpress.XtraEditors.LabelControl lblAirTransportCosts;
        private DevExpress.XtraEditors.MemoEdit edtGoodsDescription;
        private System.Windows.Forms.TableLayoutPanel tlpJobDetails;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private FensaFen.UI.WinForms.ControlBindingManager cbmJobDetails;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestination;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCurrency;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView accountCustomer;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView accountConsignor;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView accountConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private DataBoundLabel dblJobReference;
        private DataBoundLabel dblJobType;
        private System.Windows.Forms.TableLayoutPanel tlpReferences;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private System.Windows.Forms.Panel pnlBorder;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
    }
}
