namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
    partial class RemoveFromSingleStockItemView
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
            FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.NumericRangeConverter numericRangeConverter2 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<decimal>), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.NumericRangeConverter numericRangeConverter3 = new FensaFen.UI.NumericRangeConverter(typeof(decimal), FensaFen.UI.Editability.ReadWrite);
            this.pnlStockItemInformation = new System.Windows.Forms.Panel();
            this.tlpStockItemInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblReferenceData = new System.Windows.Forms.Label();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.lblQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblunitPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblDutyStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblValue = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCodeData = new System.Windows.Forms.Label();
            this.lblQuantityData = new System.Windows.Forms.Label();
            this.lblValueData = new System.Windows.Forms.Label();
            this.lblDutyStatusData = new System.Windows.Forms.Label();
            this.lblUnitPriceData = new System.Windows.Forms.Label();
            this.lblDescriptionData = new System.Windows.Forms.Label();
            this.lblWarehouseData = new System.Windows.Forms.Label();
            this.tlpRemovalDetails = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDestinationCountry = new DevExpress.XtraEditors.TextEdit();
            this.lblRemovalReference = new DevExpress.XtraEditors.LabelControl();
            this.lblQuantityRemoved = new DevExpress.XtraEditors.LabelControl();
            this.lblRemovalDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.txtRemovalReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dteRemoval = new DevExpress.XtraEditors.DateEdit();
            this.nudQuantity = new DevExpress.XtraEditors.SpinEdit();
            this.beCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCpcCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblRemovalCpcCode = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.pnlExportDetails = new System.Windows.Forms.Panel();
            this.tlpExportDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblMovementReferenceNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblEpuNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblEntryNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblDateOfEntry = new DevExpress.XtraEditors.LabelControl();
            this.txtEpu = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEntryNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dtpDateOfEntry = new DevExpress.XtraEditors.DateEdit();
            this.txtMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblExportDetails = new DevExpress.XtraEditors.LabelControl();
            this.lblSaleInWhseCurr = new DevExpress.XtraEditors.LabelControl();
            this.beSaleInWarehouseValueCurrency = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSaleInWhseValue = new DevExpress.XtraEditors.LabelControl();
            this.txtSaleInWhseValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.dtbTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.regExMaskExtenderProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.cbmStockRemoval = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.pnlStockItemInformation.SuspendLayout();
            this.tlpStockItemInformation.SuspendLayout();
            this.tlpRemovalDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.pnlExportDetails.SuspendLayout();
            this.tlpExportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSaleInWarehouseValueCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleInWhseValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockRemoval)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStockItemInformation
            // 
            this.pnlStockItemInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStockItemInformation.BackColor = System.Drawing.Color.White;
            this.pnlStockItemInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStockItemInformation.Controls.Add(this.tlpStockItemInformation);
            this.pnlStockItemInformation.Location = new System.Drawing.Point(8, 58);
            this.pnlStockItemInformation.Name = "pnlStockItemInformation";
            this.pnlStockItemInformation.Size = new System.Drawing.Size(709, 83);
            this.pnlStockItemInformation.TabIndex = 1;
            // 
            // tlpStockItemInformation
            // 
            this.tlpStockItemInformation.ColumnCount = 6;
            this.tlpStockItemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStockItemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpStockItemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStockItemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpStockItemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStockItemInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpStockItemInformation.Controls.Add(this.lblReferenceData, 1, 0);
            this.tlpStockItemInformation.Controls.Add(this.lblReference, 0, 0);
            this.tlpStockItemInformation.Controls.Add(this.lblProductCode, 0, 1);
            this.tlpStockItemInformation.Controls.Add(this.lblQuantity, 0, 2);
            this.tlpStockItemInformation.Controls.Add(this.lblWarehouse, 2, 0);
            this.tlpStockItemInformation.Controls.Add(this.lblDescription, 2, 1);
            this.tlpStockItemInformation.Controls.Add(this.lblunitPrice, 2, 2);
            this.tlpStockItemInformation.Controls.Add(this.lblDutyStatus, 4, 0);
            this.tlpStockItemInformation.Controls.Add(this.lblValue, 4, 2);
            this.tlpStockItemInformation.Controls.Add(this.lblProductCodeData, 1, 1);
            this.tlpStockItemInformation.Controls.Add(this.lblQuantityData, 1, 2);
            this.tlpStockItemInformation.Controls.Add(this.lblValueData, 5, 2);
            this.tlpStockItemInformation.Controls.Add(this.lblDutyStatusData, 5, 0);
            this.tlpStockItemInformation.Controls.Add(this.lblUnitPriceData, 3, 2);
            this.tlpStockItemInformation.Controls.Add(this.lblDescriptionData, 3, 1);
            this.tlpStockItemInformation.Controls.Add(this.lblWarehouseData, 3, 0);
            this.tlpStockItemInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStockItemInformation.Location = new System.Drawing.Point(0, 0);
            this.tlpStockItemInformation.Name = "tlpStockItemInformation";
            this.tlpStockItemInformation.RowCount = 4;
            this.tlpStockItemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItemInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStockItemInformation.Size = new System.Drawing.Size(707, 81);
            this.tlpStockItemInformation.TabIndex = 0;
            // 
            // lblReferenceData
            // 
            this.lblReferenceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReferenceData.Location = new System.Drawing.Point(103, 7);
            this.lblReferenceData.Name = "lblReferenceData";
            this.lblReferenceData.Size = new System.Drawing.Size(129, 13);
            this.lblReferenceData.TabIndex = 1;
            this.lblReferenceData.Text = "W14/013264-L12345678";
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblReference.Location = new System.Drawing.Point(27, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(70, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Stock Number:";
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductCode.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblProductCode.Location = new System.Drawing.Point(28, 34);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(69, 13);
            this.lblProductCode.TabIndex = 2;
            this.lblProductCode.Text = "Product Code:";
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantity.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblQuantity.Location = new System.Drawing.Point(51, 61);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblQuantity.TabIndex = 4;
            this.lblQuantity.Text = "Quantity:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouse.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblWarehouse.Location = new System.Drawing.Point(273, 7);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(59, 13);
            this.lblWarehouse.TabIndex = 6;
            this.lblWarehouse.Text = "Warehouse:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDescription.Location = new System.Drawing.Point(275, 34);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Description:";
            // 
            // lblunitPrice
            // 
            this.lblunitPrice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblunitPrice.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblunitPrice.Location = new System.Drawing.Point(283, 61);
            this.lblunitPrice.Name = "lblunitPrice";
            this.lblunitPrice.Size = new System.Drawing.Size(49, 13);
            this.lblunitPrice.TabIndex = 10;
            this.lblunitPrice.Text = "Unit Price:";
            // 
            // lblDutyStatus
            // 
            this.lblDutyStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDutyStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDutyStatus.Location = new System.Drawing.Point(506, 7);
            this.lblDutyStatus.Name = "lblDutyStatus";
            this.lblDutyStatus.Size = new System.Drawing.Size(61, 13);
            this.lblDutyStatus.TabIndex = 12;
            this.lblDutyStatus.Text = "Duty Status:";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValue.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblValue.Location = new System.Drawing.Point(537, 61);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(30, 13);
            this.lblValue.TabIndex = 14;
            this.lblValue.Text = "Value:";
            // 
            // lblProductCodeData
            // 
            this.lblProductCodeData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductCodeData.Location = new System.Drawing.Point(103, 34);
            this.lblProductCodeData.Name = "lblProductCodeData";
            this.lblProductCodeData.Size = new System.Drawing.Size(129, 13);
            this.lblProductCodeData.TabIndex = 3;
            this.lblProductCodeData.Text = "PK124-12A2";
            // 
            // lblQuantityData
            // 
            this.lblQuantityData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantityData.Location = new System.Drawing.Point(103, 61);
            this.lblQuantityData.Name = "lblQuantityData";
            this.lblQuantityData.Size = new System.Drawing.Size(129, 13);
            this.lblQuantityData.TabIndex = 5;
            this.lblQuantityData.Text = "13";
            // 
            // lblValueData
            // 
            this.lblValueData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueData.Location = new System.Drawing.Point(573, 61);
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.Size = new System.Drawing.Size(131, 13);
            this.lblValueData.TabIndex = 15;
            this.lblValueData.Text = "USD 3332.16";
            // 
            // lblDutyStatusData
            // 
            this.lblDutyStatusData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDutyStatusData.Location = new System.Drawing.Point(573, 7);
            this.lblDutyStatusData.Name = "lblDutyStatusData";
            this.lblDutyStatusData.Size = new System.Drawing.Size(131, 13);
            this.lblDutyStatusData.TabIndex = 13;
            this.lblDutyStatusData.Text = "Duty Unpaid";
            // 
            // lblUnitPriceData
            // 
            this.lblUnitPriceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnitPriceData.Location = new System.Drawing.Point(338, 61);
            this.lblUnitPriceData.Name = "lblUnitPriceData";
            this.lblUnitPriceData.Size = new System.Drawing.Size(129, 13);
            this.lblUnitPriceData.TabIndex = 11;
            this.lblUnitPriceData.Text = "USD 256.32";
            // 
            // lblDescriptionData
            // 
            this.lblDescriptionData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItemInformation.SetColumnSpan(this.lblDescriptionData, 3);
            this.lblDescriptionData.Location = new System.Drawing.Point(338, 34);
            this.lblDescriptionData.Name = "lblDescriptionData";
            this.lblDescriptionData.Size = new System.Drawing.Size(366, 13);
            this.lblDescriptionData.TabIndex = 9;
            this.lblDescriptionData.Text = "Lefthanded widgets";
            // 
            // lblWarehouseData
            // 
            this.lblWarehouseData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarehouseData.Location = new System.Drawing.Point(338, 7);
            this.lblWarehouseData.Name = "lblWarehouseData";
            this.lblWarehouseData.Size = new System.Drawing.Size(129, 13);
            this.lblWarehouseData.TabIndex = 7;
            this.lblWarehouseData.Text = "BUILDING 123";
            // 
            // tlpRemovalDetails
            // 
            this.tlpRemovalDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.ColumnCount = 8;
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72F));
            this.tlpRemovalDetails.Controls.Add(this.labelControl1, 0, 3);
            this.tlpRemovalDetails.Controls.Add(this.txtNetMass, 1, 3);
            this.tlpRemovalDetails.Controls.Add(this.beDestinationCountry, 7, 2);
            this.tlpRemovalDetails.Controls.Add(this.txtDestinationCountry, 6, 2);
            this.tlpRemovalDetails.Controls.Add(this.lblRemovalReference, 0, 0);
            this.tlpRemovalDetails.Controls.Add(this.lblQuantityRemoved, 0, 2);
            this.tlpRemovalDetails.Controls.Add(this.lblRemovalDate, 0, 1);
            this.tlpRemovalDetails.Controls.Add(this.lblCustomer, 4, 0);
            this.tlpRemovalDetails.Controls.Add(this.txtRemovalReference, 1, 0);
            this.tlpRemovalDetails.Controls.Add(this.dteRemoval, 1, 1);
            this.tlpRemovalDetails.Controls.Add(this.nudQuantity, 1, 2);
            this.tlpRemovalDetails.Controls.Add(this.beCustomer, 6, 0);
            this.tlpRemovalDetails.Controls.Add(this.txtCpcCode, 6, 1);
            this.tlpRemovalDetails.Controls.Add(this.labelControl2, 0, 4);
            this.tlpRemovalDetails.Controls.Add(this.txtGrossMass, 1, 4);
            this.tlpRemovalDetails.Controls.Add(this.labelControl3, 0, 5);
            this.tlpRemovalDetails.Controls.Add(this.txtValue, 1, 5);
            this.tlpRemovalDetails.Controls.Add(this.lblRemovalCpcCode, 4, 1);
            this.tlpRemovalDetails.Controls.Add(this.lblDestinationCountry, 4, 2);
            this.tlpRemovalDetails.Controls.Add(this.pnlExportDetails, 5, 3);
            this.tlpRemovalDetails.Controls.Add(this.lblSaleInWhseCurr, 0, 6);
            this.tlpRemovalDetails.Controls.Add(this.beSaleInWarehouseValueCurrency, 1, 6);
            this.tlpRemovalDetails.Controls.Add(this.lblSaleInWhseValue, 2, 6);
            this.tlpRemovalDetails.Controls.Add(this.txtSaleInWhseValue, 3, 6);
            this.tlpRemovalDetails.Location = new System.Drawing.Point(8, 149);
            this.tlpRemovalDetails.Name = "tlpRemovalDetails";
            this.tlpRemovalDetails.RowCount = 8;
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRemovalDetails.Size = new System.Drawing.Size(709, 194);
            this.tlpRemovalDetails.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(69, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Net Mass:";
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtNetMass, 2);
            this.txtNetMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Location = new System.Drawing.Point(123, 84);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtNetMass.Properties.MaxLength = 50;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtNetMass, "NetMass");
            this.txtNetMass.SelectAllOnEnter = false;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(157, 20);
            this.txtNetMass.TabIndex = 7;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.UseMaskAsDisplayFormat = true;
            // 
            // beDestinationCountry
            // 
            this.beDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDestinationCountry.Location = new System.Drawing.Point(552, 57);
            this.beDestinationCountry.Name = "beDestinationCountry";
            this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationCountry.Properties.ReadOnly = true;
            this.beDestinationCountry.Size = new System.Drawing.Size(154, 20);
            this.beDestinationCountry.TabIndex = 18;
            this.beDestinationCountry.TabStop = false;
            // 
            // txtDestinationCountry
            // 
            this.txtDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinationCountry.Location = new System.Drawing.Point(498, 57);
            this.txtDestinationCountry.Name = "txtDestinationCountry";
            this.txtDestinationCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDestinationCountry.Size = new System.Drawing.Size(48, 20);
            this.txtDestinationCountry.TabIndex = 17;
            // 
            // lblRemovalReference
            // 
            this.lblRemovalReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemovalReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemovalReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemovalReference.Location = new System.Drawing.Point(19, 7);
            this.lblRemovalReference.Name = "lblRemovalReference";
            this.lblRemovalReference.Size = new System.Drawing.Size(98, 13);
            this.lblRemovalReference.TabIndex = 0;
            this.lblRemovalReference.Text = "Customer Ref:";
            // 
            // lblQuantityRemoved
            // 
            this.lblQuantityRemoved.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantityRemoved.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuantityRemoved.Location = new System.Drawing.Point(26, 61);
            this.lblQuantityRemoved.Name = "lblQuantityRemoved";
            this.lblQuantityRemoved.Size = new System.Drawing.Size(91, 13);
            this.lblQuantityRemoved.TabIndex = 4;
            this.lblQuantityRemoved.Text = "Quantity removed:";
            // 
            // lblRemovalDate
            // 
            this.lblRemovalDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemovalDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemovalDate.Location = new System.Drawing.Point(46, 34);
            this.lblRemovalDate.Name = "lblRemovalDate";
            this.lblRemovalDate.Size = new System.Drawing.Size(71, 13);
            this.lblRemovalDate.TabIndex = 2;
            this.lblRemovalDate.Text = "Removal Date:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpRemovalDetails.SetColumnSpan(this.lblCustomer, 2);
            this.lblCustomer.Location = new System.Drawing.Point(442, 7);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(50, 13);
            this.lblCustomer.TabIndex = 12;
            this.lblCustomer.Text = "Customer:";
            // 
            // txtRemovalReference
            // 
            this.txtRemovalReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtRemovalReference, 3);
            this.txtRemovalReference.EditMask = "";
            this.txtRemovalReference.Location = new System.Drawing.Point(123, 3);
            this.txtRemovalReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtRemovalReference.Name = "txtRemovalReference";
            this.txtRemovalReference.Properties.MaxLength = 50;
            this.txtRemovalReference.SelectAllOnEnter = false;
            this.txtRemovalReference.ShowPlaceHolders = true;
            this.txtRemovalReference.Size = new System.Drawing.Size(256, 20);
            this.txtRemovalReference.TabIndex = 1;
            this.txtRemovalReference.TextBehavior.CueBannerText = null;
            this.txtRemovalReference.UseMaskAsDisplayFormat = false;
            // 
            // dteRemoval
            // 
            this.dteRemoval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.dteRemoval, 2);
            this.dteRemoval.EditValue = null;
            this.dteRemoval.Location = new System.Drawing.Point(123, 30);
            this.dteRemoval.Name = "dteRemoval";
            this.dteRemoval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteRemoval.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteRemoval.Size = new System.Drawing.Size(157, 20);
            this.dteRemoval.TabIndex = 3;
            // 
            // nudQuantity
            // 
            this.nudQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.nudQuantity, 2);
            this.nudQuantity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudQuantity.Location = new System.Drawing.Point(123, 57);
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudQuantity.Properties.Mask.EditMask = "f3";
            this.nudQuantity.Properties.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            196608});
            this.nudQuantity.Size = new System.Drawing.Size(157, 20);
            this.nudQuantity.TabIndex = 5;
            // 
            // beCustomer
            // 
            this.beCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.beCustomer, 2);
            this.beCustomer.Location = new System.Drawing.Point(498, 3);
            this.beCustomer.Name = "beCustomer";
            this.beCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCustomer.Size = new System.Drawing.Size(208, 20);
            this.beCustomer.TabIndex = 14;
            // 
            // txtCpcCode
            // 
            this.txtCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtCpcCode, 2);
            this.txtCpcCode.EditMask = "[A-Za-z0-9]{7}";
            this.txtCpcCode.Location = new System.Drawing.Point(498, 30);
            this.txtCpcCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCpcCode.Name = "txtCpcCode";
            this.txtCpcCode.Properties.Mask.EditMask = "[A-Za-z0-9]{7}";
            this.txtCpcCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCpcCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCpcCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCpcCode.Properties.MaxLength = 7;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtCpcCode, "Cpc");
            this.txtCpcCode.SelectAllOnEnter = false;
            this.txtCpcCode.ShowPlaceHolders = false;
            this.txtCpcCode.Size = new System.Drawing.Size(208, 20);
            this.txtCpcCode.TabIndex = 15;
            this.txtCpcCode.TextBehavior.CueBannerText = null;
            this.txtCpcCode.UseMaskAsDisplayFormat = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(59, 115);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Gross Mass:";
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossMass.Location = new System.Drawing.Point(123, 111);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGrossMass.Properties.MaxLength = 50;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtGrossMass, "GrossMass");
            this.txtGrossMass.SelectAllOnEnter = false;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(157, 20);
            this.txtGrossMass.TabIndex = 9;
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.UseMaskAsDisplayFormat = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(87, 142);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "Value:";
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtValue, 2);
            this.txtValue.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtValue.Location = new System.Drawing.Point(123, 138);
            this.txtValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValue.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValue.Properties.Mask.ShowPlaceHolders = false;
            this.txtValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtValue.Properties.MaxLength = 50;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtValue, "Decimal11Point3");
            this.txtValue.SelectAllOnEnter = false;
            this.txtValue.ShowPlaceHolders = false;
            this.txtValue.Size = new System.Drawing.Size(157, 20);
            this.txtValue.TabIndex = 11;
            this.txtValue.TextBehavior.CueBannerText = null;
            this.txtValue.UseMaskAsDisplayFormat = true;
            // 
            // lblRemovalCpcCode
            // 
            this.lblRemovalCpcCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemovalCpcCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpRemovalDetails.SetColumnSpan(this.lblRemovalCpcCode, 2);
            this.lblRemovalCpcCode.Location = new System.Drawing.Point(396, 34);
            this.lblRemovalCpcCode.Name = "lblRemovalCpcCode";
            this.lblRemovalCpcCode.Size = new System.Drawing.Size(96, 13);
            this.lblRemovalCpcCode.TabIndex = 14;
            this.lblRemovalCpcCode.Text = "Removal CPC Code:";
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpRemovalDetails.SetColumnSpan(this.lblDestinationCountry, 2);
            this.lblDestinationCountry.Location = new System.Drawing.Point(392, 61);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(100, 13);
            this.lblDestinationCountry.TabIndex = 16;
            this.lblDestinationCountry.Text = "Destination Country:";
            // 
            // pnlExportDetails
            // 
            this.pnlExportDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlExportDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpRemovalDetails.SetColumnSpan(this.pnlExportDetails, 3);
            this.pnlExportDetails.Controls.Add(this.tlpExportDetails);
            this.pnlExportDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportDetails.Location = new System.Drawing.Point(402, 84);
            this.pnlExportDetails.Name = "pnlExportDetails";
            this.tlpRemovalDetails.SetRowSpan(this.pnlExportDetails, 4);
            this.pnlExportDetails.Size = new System.Drawing.Size(304, 104);
            this.pnlExportDetails.TabIndex = 19;
            this.pnlExportDetails.Visible = false;
            // 
            // tlpExportDetails
            // 
            this.tlpExportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpExportDetails.BackColor = System.Drawing.Color.Transparent;
            this.tlpExportDetails.ColumnCount = 6;
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExportDetails.Controls.Add(this.lblMovementReferenceNumber, 0, 2);
            this.tlpExportDetails.Controls.Add(this.lblEpuNumber, 0, 1);
            this.tlpExportDetails.Controls.Add(this.lblEntryNumber, 2, 1);
            this.tlpExportDetails.Controls.Add(this.lblDateOfEntry, 4, 1);
            this.tlpExportDetails.Controls.Add(this.txtEpu, 1, 1);
            this.tlpExportDetails.Controls.Add(this.txtEntryNumber, 3, 1);
            this.tlpExportDetails.Controls.Add(this.dtpDateOfEntry, 5, 1);
            this.tlpExportDetails.Controls.Add(this.txtMovementReferenceNumber, 1, 2);
            this.tlpExportDetails.Controls.Add(this.lblExportDetails, 0, 0);
            this.tlpExportDetails.Location = new System.Drawing.Point(3, 3);
            this.tlpExportDetails.Name = "tlpExportDetails";
            this.tlpExportDetails.RowCount = 4;
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExportDetails.Size = new System.Drawing.Size(296, 96);
            this.tlpExportDetails.TabIndex = 0;
            // 
            // lblMovementReferenceNumber
            // 
            this.lblMovementReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMovementReferenceNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMovementReferenceNumber.Location = new System.Drawing.Point(6, 58);
            this.lblMovementReferenceNumber.Name = "lblMovementReferenceNumber";
            this.lblMovementReferenceNumber.Size = new System.Drawing.Size(26, 13);
            this.lblMovementReferenceNumber.TabIndex = 7;
            this.lblMovementReferenceNumber.Text = "MRN:";
            // 
            // lblEpuNumber
            // 
            this.lblEpuNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEpuNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEpuNumber.Location = new System.Drawing.Point(9, 31);
            this.lblEpuNumber.Name = "lblEpuNumber";
            this.lblEpuNumber.Size = new System.Drawing.Size(23, 13);
            this.lblEpuNumber.TabIndex = 1;
            this.lblEpuNumber.Text = "EPU:";
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEntryNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEntryNumber.Location = new System.Drawing.Point(82, 31);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Size = new System.Drawing.Size(25, 13);
            this.lblEntryNumber.TabIndex = 3;
            this.lblEntryNumber.Text = "ENO:";
            // 
            // lblDateOfEntry
            // 
            this.lblDateOfEntry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDateOfEntry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDateOfEntry.Location = new System.Drawing.Point(184, 31);
            this.lblDateOfEntry.Name = "lblDateOfEntry";
            this.lblDateOfEntry.Size = new System.Drawing.Size(23, 13);
            this.lblDateOfEntry.TabIndex = 5;
            this.lblDateOfEntry.Text = "DoE:";
            // 
            // txtEpu
            // 
            this.txtEpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEpu.EditMask = "[0-9]{3}";
            this.txtEpu.Location = new System.Drawing.Point(38, 27);
            this.txtEpu.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEpu.Name = "txtEpu";
            this.txtEpu.Properties.Mask.EditMask = "[0-9]{3}";
            this.txtEpu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEpu.Properties.Mask.ShowPlaceHolders = false;
            this.txtEpu.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEpu.Properties.MaxLength = 50;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtEpu, "EpuNumber");
            this.txtEpu.SelectAllOnEnter = false;
            this.txtEpu.ShowPlaceHolders = false;
            this.txtEpu.Size = new System.Drawing.Size(34, 20);
            this.txtEpu.TabIndex = 2;
            this.txtEpu.TextBehavior.CueBannerText = null;
            this.txtEpu.UseMaskAsDisplayFormat = true;
            // 
            // txtEntryNumber
            // 
            this.txtEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNumber.EditMask = "[A-Z]{1}[0-9]{5}[A-Z]{1}";
            this.txtEntryNumber.EditValue = "";
            this.txtEntryNumber.Location = new System.Drawing.Point(113, 27);
            this.txtEntryNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEntryNumber.Name = "txtEntryNumber";
            this.txtEntryNumber.Properties.Mask.EditMask = "[A-Z]{1}[0-9]{5}[A-Z]{1}";
            this.txtEntryNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEntryNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtEntryNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEntryNumber.Properties.MaxLength = 50;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtEntryNumber, "ExportEntryNumber");
            this.txtEntryNumber.SelectAllOnEnter = false;
            this.txtEntryNumber.ShowPlaceHolders = false;
            this.txtEntryNumber.Size = new System.Drawing.Size(59, 20);
            this.txtEntryNumber.TabIndex = 4;
            this.txtEntryNumber.TextBehavior.CueBannerText = null;
            this.txtEntryNumber.UseMaskAsDisplayFormat = true;
            // 
            // dtpDateOfEntry
            // 
            this.dtpDateOfEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateOfEntry.EditValue = null;
            this.dtpDateOfEntry.Location = new System.Drawing.Point(213, 27);
            this.dtpDateOfEntry.Name = "dtpDateOfEntry";
            this.dtpDateOfEntry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateOfEntry.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateOfEntry.Size = new System.Drawing.Size(80, 20);
            this.dtpDateOfEntry.TabIndex = 6;
            // 
            // txtMovementReferenceNumber
            // 
            this.txtMovementReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpExportDetails.SetColumnSpan(this.txtMovementReferenceNumber, 5);
            this.txtMovementReferenceNumber.EditMask = "[A-Z0-9]{1,18}";
            this.txtMovementReferenceNumber.Location = new System.Drawing.Point(38, 54);
            this.txtMovementReferenceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMovementReferenceNumber.Name = "txtMovementReferenceNumber";
            this.txtMovementReferenceNumber.Properties.Mask.EditMask = "[A-Z0-9]{1,18}";
            this.txtMovementReferenceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMovementReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtMovementReferenceNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMovementReferenceNumber.Properties.MaxLength = 50;
            this.regExMaskExtenderProvider.SetRegExMask(this.txtMovementReferenceNumber, "AlphaNumericUpper18");
            this.txtMovementReferenceNumber.SelectAllOnEnter = false;
            this.txtMovementReferenceNumber.ShowPlaceHolders = false;
            this.txtMovementReferenceNumber.Size = new System.Drawing.Size(255, 20);
            this.txtMovementReferenceNumber.TabIndex = 8;
            this.txtMovementReferenceNumber.TextBehavior.CueBannerText = null;
            this.txtMovementReferenceNumber.UseMaskAsDisplayFormat = true;
            // 
            // lblExportDetails
            // 
            this.lblExportDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblExportDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.tlpExportDetails.SetColumnSpan(this.lblExportDetails, 6);
            this.lblExportDetails.Location = new System.Drawing.Point(103, 3);
            this.lblExportDetails.Name = "lblExportDetails";
            this.lblExportDetails.Size = new System.Drawing.Size(89, 18);
            this.lblExportDetails.TabIndex = 0;
            this.lblExportDetails.Text = "Export Details";
            // 
            // lblSaleInWhseCurr
            // 
            this.lblSaleInWhseCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaleInWhseCurr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSaleInWhseCurr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSaleInWhseCurr.Location = new System.Drawing.Point(3, 170);
            this.lblSaleInWhseCurr.Name = "lblSaleInWhseCurr";
            this.lblSaleInWhseCurr.Size = new System.Drawing.Size(114, 13);
            this.lblSaleInWhseCurr.TabIndex = 20;
            this.lblSaleInWhseCurr.Text = "Sale in Whse Curr:";
            // 
            // beSaleInWarehouseValueCurrency
            // 
            this.beSaleInWarehouseValueCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beSaleInWarehouseValueCurrency.Location = new System.Drawing.Point(123, 166);
            this.beSaleInWarehouseValueCurrency.Name = "beSaleInWarehouseValueCurrency";
            this.beSaleInWarehouseValueCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSaleInWarehouseValueCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beSaleInWarehouseValueCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSaleInWarehouseValueCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beSaleInWarehouseValueCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beSaleInWarehouseValueCurrency.Size = new System.Drawing.Size(55, 20);
            this.beSaleInWarehouseValueCurrency.TabIndex = 12;
            // 
            // lblSaleInWhseValue
            // 
            this.lblSaleInWhseValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaleInWhseValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSaleInWhseValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSaleInWhseValue.Location = new System.Drawing.Point(184, 170);
            this.lblSaleInWhseValue.Name = "lblSaleInWhseValue";
            this.lblSaleInWhseValue.Size = new System.Drawing.Size(96, 13);
            this.lblSaleInWhseValue.TabIndex = 22;
            this.lblSaleInWhseValue.Text = "Sale in Whse Value:";
            // 
            // txtSaleInWhseValue
            // 
            this.txtSaleInWhseValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaleInWhseValue.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtSaleInWhseValue.Location = new System.Drawing.Point(286, 166);
            this.txtSaleInWhseValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSaleInWhseValue.Name = "txtSaleInWhseValue";
            this.txtSaleInWhseValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSaleInWhseValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSaleInWhseValue.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtSaleInWhseValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSaleInWhseValue.Properties.Mask.ShowPlaceHolders = false;
            this.txtSaleInWhseValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSaleInWhseValue.Properties.MaxLength = 50;
            this.txtSaleInWhseValue.SelectAllOnEnter = false;
            this.txtSaleInWhseValue.ShowPlaceHolders = false;
            this.txtSaleInWhseValue.Size = new System.Drawing.Size(93, 20);
            this.txtSaleInWhseValue.TabIndex = 13;
            this.txtSaleInWhseValue.TextBehavior.CueBannerText = null;
            this.txtSaleInWhseValue.UseMaskAsDisplayFormat = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(642, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(561, 347);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.OnBtnOkClick);
            // 
            // dtbTitle
            // 
            this.dtbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbTitle.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dtbTitle.Description = "Create new Customs Warehouse Removal";
            this.dtbTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbTitle.Location = new System.Drawing.Point(0, 0);
            this.dtbTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dtbTitle.Name = "dtbTitle";
            this.dtbTitle.Size = new System.Drawing.Size(725, 50);
            this.dtbTitle.TabIndex = 0;
            this.dtbTitle.Title = "New Removal";
            // 
            // cbmStockRemoval
            // 
            this.cbmStockRemoval.BoundType = typeof(RemoveFromSingleStockItemViewObject);
            numericConverter1.FormatString = "D3";
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            numericRangeConverter1.FormatString = "n2";
            numericRangeConverter1.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            131072});
            numericRangeConverter1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericRangeConverter2.FormatString = "n3";
            numericRangeConverter2.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            196608});
            numericRangeConverter2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericRangeConverter3.FormatString = "n3";
            numericRangeConverter3.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            196608});
            numericRangeConverter3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblReferenceData, typeof(RemoveFromSingleStockItemViewObject), "Reference"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblProductCodeData, typeof(RemoveFromSingleStockItemViewObject), "ProductCode"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblQuantityData, typeof(RemoveFromSingleStockItemViewObject), "QuantityRemaining"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblWarehouseData, typeof(RemoveFromSingleStockItemViewObject), "Warehouse"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblDescriptionData, typeof(RemoveFromSingleStockItemViewObject), "StockItemDescription"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblUnitPriceData, typeof(RemoveFromSingleStockItemViewObject), "UnitPrice"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblDutyStatusData, typeof(RemoveFromSingleStockItemViewObject), "DutyStatus"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtRemovalReference, typeof(RemoveFromSingleStockItemViewObject), "CustomerRemovalReference"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteRemoval, typeof(RemoveFromSingleStockItemViewObject), "DateOfRemoval"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudQuantity, typeof(RemoveFromSingleStockItemViewObject), "Quantity", numericConverter1));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCustomer, typeof(RemoveFromSingleStockItemViewObject), "RemovalCustomerDisplay"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCpcCode, typeof(RemoveFromSingleStockItemViewObject), "CpcCode"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDestinationCountry, typeof(RemoveFromSingleStockItemViewObject), "DestinationCountryDisplay"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beDestinationCountry, typeof(RemoveFromSingleStockItemViewObject), "DestinationCountryDisplayName", defaultConverter1));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblValueData, typeof(RemoveFromSingleStockItemViewObject), "ValueRemaining", defaultConverter2));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNetMass, typeof(RemoveFromSingleStockItemViewObject), "NetMass", numericRangeConverter1));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGrossMass, typeof(RemoveFromSingleStockItemViewObject), "GrossMass", numericRangeConverter2));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtValue, typeof(RemoveFromSingleStockItemViewObject), "Value", numericRangeConverter3));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dtpDateOfEntry, typeof(RemoveFromSingleStockItemViewObject), "EntryDate"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEntryNumber, typeof(RemoveFromSingleStockItemViewObject), "EntryNumber"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtEpu, typeof(RemoveFromSingleStockItemViewObject), "Epu"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMovementReferenceNumber, typeof(RemoveFromSingleStockItemViewObject), "MovementReferenceNumber"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSaleInWhseValue, typeof(RemoveFromSingleStockItemViewObject), "WarehouseValue"));
            this.cbmStockRemoval.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beSaleInWarehouseValueCurrency, typeof(RemoveFromSingleStockItemViewObject), "WarehouseValueCurrencyDisplay"));
            // 
            // RemoveFromSingleStockItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tlpRemovalDetails);
            this.Controls.Add(this.pnlStockItemInformation);
            this.Controls.Add(this.dtbTitle);
            this.Name = "RemoveFromSingleStockItemView";
            this.Size = new System.Drawing.Size(725, 378);
            this.pnlStockItemInformation.ResumeLayout(false);
            this.tlpStockItemInformation.ResumeLayout(false);
            this.tlpStockItemInformation.PerformLayout();
            this.tlpRemovalDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.pnlExportDetails.ResumeLayout(false);
            this.tlpExportDetails.ResumeLayout(false);
            this.tlpExportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSaleInWarehouseValueCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleInWhseValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockRemoval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbTitle;
        private System.Windows.Forms.Panel pnlStockItemInformation;
        private System.Windows.Forms.TableLayoutPanel tlpStockItemInformation;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblQuantity;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblunitPrice;
        private DevExpress.XtraEditors.LabelControl lblDutyStatus;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private System.Windows.Forms.TableLayoutPanel tlpRemovalDetails;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
        private DevExpress.XtraEditors.TextEdit txtDestinationCountry;
        private DevExpress.XtraEditors.LabelControl lblRemovalReference;
        private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
        private DevExpress.XtraEditors.LabelControl lblRemovalCpcCode;
        private DevExpress.XtraEditors.LabelControl lblQuantityRemoved;
        private DevExpress.XtraEditors.LabelControl lblRemovalDate;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRemovalReference;
        private DevExpress.XtraEditors.DateEdit dteRemoval;
        private DevExpress.XtraEditors.SpinEdit nudQuantity;
        private DevExpress.XtraEditors.ButtonEdit beCustomer;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCpcCode;
        private System.Windows.Forms.Label lblReferenceData;
        private System.Windows.Forms.Label lblProductCodeData;
        private System.Windows.Forms.Label lblQuantityData;
        private System.Windows.Forms.Label lblValueData;
        private System.Windows.Forms.Label lblDutyStatusData;
        private System.Windows.Forms.Label lblUnitPriceData;
        private System.Windows.Forms.Label lblDescriptionData;
        private System.Windows.Forms.Label lblWarehouseData;
        private FensaFen.UI.WinForms.ControlBindingManager cbmStockRemoval;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtValue;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskExtenderProvider;
        private System.Windows.Forms.Panel pnlExportDetails;
        private System.Windows.Forms.TableLayoutPanel tlpExportDetails;
        private DevExpress.XtraEditors.LabelControl lblMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblEpuNumber;
        private DevExpress.XtraEditors.LabelControl lblEntryNumber;
        private DevExpress.XtraEditors.LabelControl lblDateOfEntry;
        private DevExpress.XtraEditors.LabelControl lblExportDetails;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEpu;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEntryNumber;
        private DevExpress.XtraEditors.DateEdit dtpDateOfEntry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblSaleInWhseCurr;
        private DevExpress.XtraEditors.ButtonEdit beSaleInWarehouseValueCurrency;
        private DevExpress.XtraEditors.LabelControl lblSaleInWhseValue;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSaleInWhseValue;
    }
}
