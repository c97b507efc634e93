namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
    partial class StockRecordSummaryView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.NumericConverter numericConverter1 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Never);
            FensaFen.UI.NumericConverter numericConverter2 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.DefaultConverter defaultConverter10 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter11 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter12 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.NumericConverter numericConverter3 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter13 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.NumericConverter numericConverter4 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Never);
            FensaFen.UI.NumericConverter numericConverter5 = new FensaFen.UI.NumericConverter(typeof(decimal), FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter14 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter15 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            this.tlpStockDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtSku = new System.Windows.Forms.TextBox();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.txtIntoWarehouse = new System.Windows.Forms.TextBox();
            this.txtDepositor = new System.Windows.Forms.TextBox();
            this.lblDepositor = new System.Windows.Forms.Label();
            this.lblWarehouseId = new System.Windows.Forms.Label();
            this.txtWarehouseId = new System.Windows.Forms.TextBox();
            this.lblIntoWarehouse = new System.Windows.Forms.Label();
            this.lblProductCode = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.lblOriginCountry = new System.Windows.Forms.Label();
            this.lblCommodityCode = new System.Windows.Forms.Label();
            this.lblSku = new System.Windows.Forms.Label();
            this.lblCustomerReference = new System.Windows.Forms.Label();
            this.lblQuantityRemaining = new System.Windows.Forms.Label();
            this.lblOriginalQuantity = new System.Windows.Forms.Label();
            this.lblUnitPrice = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblInvoiceNumber = new System.Windows.Forms.Label();
            this.lblPurchareOrderNumber = new System.Windows.Forms.Label();
            this.lblOriginalValue = new System.Windows.Forms.Label();
            this.lblValueRemaining = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.txtInvoiceNumber = new System.Windows.Forms.TextBox();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.txtUnitPrice = new System.Windows.Forms.TextBox();
            this.txtPurchaseOrderNumber = new System.Windows.Forms.TextBox();
            this.txtCommodityCode = new System.Windows.Forms.TextBox();
            this.txtOriginCountry = new System.Windows.Forms.TextBox();
            this.txtConsignee = new System.Windows.Forms.TextBox();
            this.txtOriginalQuantity = new System.Windows.Forms.TextBox();
            this.txtQuantityRemaining = new System.Windows.Forms.TextBox();
            this.txtCustomerReference = new System.Windows.Forms.TextBox();
            this.txtOriginalValue = new System.Windows.Forms.TextBox();
            this.txtValueRemaining = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtStockNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDutyStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmStockRecord = new FensaFen.UI.WinForms.ControlBindingManager();
            this.tlpStockDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDutyStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpStockDetails
            // 
            this.tlpStockDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockDetails.ColumnCount = 6;
            this.tlpStockDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpStockDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpStockDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpStockDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpStockDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpStockDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpStockDetails.Controls.Add(this.txtSerialNumber, 5, 1);
            this.tlpStockDetails.Controls.Add(this.txtSku, 3, 1);
            this.tlpStockDetails.Controls.Add(this.txtProductCode, 1, 1);
            this.tlpStockDetails.Controls.Add(this.txtIntoWarehouse, 5, 0);
            this.tlpStockDetails.Controls.Add(this.txtDepositor, 3, 0);
            this.tlpStockDetails.Controls.Add(this.lblDepositor, 2, 0);
            this.tlpStockDetails.Controls.Add(this.lblWarehouseId, 0, 0);
            this.tlpStockDetails.Controls.Add(this.txtWarehouseId, 1, 0);
            this.tlpStockDetails.Controls.Add(this.lblIntoWarehouse, 4, 0);
            this.tlpStockDetails.Controls.Add(this.lblProductCode, 0, 1);
            this.tlpStockDetails.Controls.Add(this.lblDescription, 0, 2);
            this.tlpStockDetails.Controls.Add(this.lblConsignee, 0, 7);
            this.tlpStockDetails.Controls.Add(this.lblOriginCountry, 0, 6);
            this.tlpStockDetails.Controls.Add(this.lblCommodityCode, 0, 5);
            this.tlpStockDetails.Controls.Add(this.lblSku, 2, 1);
            this.tlpStockDetails.Controls.Add(this.lblCustomerReference, 2, 7);
            this.tlpStockDetails.Controls.Add(this.lblQuantityRemaining, 2, 6);
            this.tlpStockDetails.Controls.Add(this.lblOriginalQuantity, 2, 5);
            this.tlpStockDetails.Controls.Add(this.lblUnitPrice, 2, 4);
            this.tlpStockDetails.Controls.Add(this.lblSerialNumber, 4, 1);
            this.tlpStockDetails.Controls.Add(this.lblInvoiceNumber, 4, 2);
            this.tlpStockDetails.Controls.Add(this.lblPurchareOrderNumber, 4, 4);
            this.tlpStockDetails.Controls.Add(this.lblOriginalValue, 4, 5);
            this.tlpStockDetails.Controls.Add(this.lblValueRemaining, 4, 6);
            this.tlpStockDetails.Controls.Add(this.lblCurrency, 0, 4);
            this.tlpStockDetails.Controls.Add(this.txtInvoiceNumber, 5, 2);
            this.tlpStockDetails.Controls.Add(this.txtCurrency, 1, 4);
            this.tlpStockDetails.Controls.Add(this.txtUnitPrice, 3, 4);
            this.tlpStockDetails.Controls.Add(this.txtPurchaseOrderNumber, 5, 4);
            this.tlpStockDetails.Controls.Add(this.txtCommodityCode, 1, 5);
            this.tlpStockDetails.Controls.Add(this.txtOriginCountry, 1, 6);
            this.tlpStockDetails.Controls.Add(this.txtConsignee, 1, 7);
            this.tlpStockDetails.Controls.Add(this.txtOriginalQuantity, 3, 5);
            this.tlpStockDetails.Controls.Add(this.txtQuantityRemaining, 3, 6);
            this.tlpStockDetails.Controls.Add(this.txtCustomerReference, 3, 7);
            this.tlpStockDetails.Controls.Add(this.txtOriginalValue, 5, 5);
            this.tlpStockDetails.Controls.Add(this.txtValueRemaining, 5, 6);
            this.tlpStockDetails.Controls.Add(this.txtDescription, 1, 2);
            this.tlpStockDetails.Location = new System.Drawing.Point(8, 40);
            this.tlpStockDetails.Name = "tlpStockDetails";
            this.tlpStockDetails.RowCount = 9;
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpStockDetails.Size = new System.Drawing.Size(803, 170);
            this.tlpStockDetails.TabIndex = 2;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSerialNumber.BackColor = System.Drawing.Color.White;
            this.txtSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSerialNumber.Location = new System.Drawing.Point(677, 23);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(123, 13);
            this.txtSerialNumber.TabIndex = 29;
            // 
            // txtSku
            // 
            this.txtSku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSku.BackColor = System.Drawing.Color.White;
            this.txtSku.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSku.Location = new System.Drawing.Point(410, 23);
            this.txtSku.Name = "txtSku";
            this.txtSku.Size = new System.Drawing.Size(121, 13);
            this.txtSku.TabIndex = 17;
            // 
            // txtProductCode
            // 
            this.txtProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProductCode.BackColor = System.Drawing.Color.White;
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductCode.Location = new System.Drawing.Point(143, 23);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(121, 13);
            this.txtProductCode.TabIndex = 3;
            // 
            // txtIntoWarehouse
            // 
            this.txtIntoWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIntoWarehouse.BackColor = System.Drawing.Color.White;
            this.txtIntoWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIntoWarehouse.Location = new System.Drawing.Point(677, 3);
            this.txtIntoWarehouse.Name = "txtIntoWarehouse";
            this.txtIntoWarehouse.Size = new System.Drawing.Size(123, 13);
            this.txtIntoWarehouse.TabIndex = 27;
            // 
            // txtDepositor
            // 
            this.txtDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepositor.BackColor = System.Drawing.Color.White;
            this.txtDepositor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDepositor.Location = new System.Drawing.Point(410, 3);
            this.txtDepositor.Name = "txtDepositor";
            this.txtDepositor.Size = new System.Drawing.Size(121, 13);
            this.txtDepositor.TabIndex = 15;
            // 
            // lblDepositor
            // 
            this.lblDepositor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepositor.AutoSize = true;
            this.lblDepositor.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDepositor.Location = new System.Drawing.Point(349, 3);
            this.lblDepositor.Name = "lblDepositor";
            this.lblDepositor.Size = new System.Drawing.Size(55, 13);
            this.lblDepositor.TabIndex = 14;
            this.lblDepositor.Text = "Depositor:";
            this.lblDepositor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.AutoSize = true;
            this.lblWarehouseId.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblWarehouseId.Location = new System.Drawing.Point(37, 3);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(100, 13);
            this.lblWarehouseId.TabIndex = 0;
            this.lblWarehouseId.Text = "Warehouse ID [49]:";
            this.lblWarehouseId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWarehouseId
            // 
            this.txtWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWarehouseId.BackColor = System.Drawing.Color.White;
            this.txtWarehouseId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWarehouseId.Location = new System.Drawing.Point(143, 3);
            this.txtWarehouseId.Name = "txtWarehouseId";
            this.txtWarehouseId.Size = new System.Drawing.Size(121, 13);
            this.txtWarehouseId.TabIndex = 1;
            // 
            // lblIntoWarehouse
            // 
            this.lblIntoWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIntoWarehouse.AutoSize = true;
            this.lblIntoWarehouse.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblIntoWarehouse.Location = new System.Drawing.Point(585, 3);
            this.lblIntoWarehouse.Name = "lblIntoWarehouse";
            this.lblIntoWarehouse.Size = new System.Drawing.Size(86, 13);
            this.lblIntoWarehouse.TabIndex = 26;
            this.lblIntoWarehouse.Text = "Into Warehouse:";
            this.lblIntoWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductCode.AutoSize = true;
            this.lblProductCode.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblProductCode.Location = new System.Drawing.Point(62, 23);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(75, 13);
            this.lblProductCode.TabIndex = 2;
            this.lblProductCode.Text = "Product Code:";
            this.lblProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.AutoSize = true;
            this.lblDescription.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDescription.Location = new System.Drawing.Point(74, 43);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.AutoSize = true;
            this.lblConsignee.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignee.Location = new System.Drawing.Point(56, 143);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(81, 13);
            this.lblConsignee.TabIndex = 12;
            this.lblConsignee.Text = "Consignee [08]:";
            this.lblConsignee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOriginCountry
            // 
            this.lblOriginCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOriginCountry.AutoSize = true;
            this.lblOriginCountry.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOriginCountry.Location = new System.Drawing.Point(34, 123);
            this.lblOriginCountry.Name = "lblOriginCountry";
            this.lblOriginCountry.Size = new System.Drawing.Size(103, 13);
            this.lblOriginCountry.TabIndex = 10;
            this.lblOriginCountry.Text = "Origin Country [34a]:";
            this.lblOriginCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCommodityCode.AutoSize = true;
            this.lblCommodityCode.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCommodityCode.Location = new System.Drawing.Point(27, 103);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(110, 13);
            this.lblCommodityCode.TabIndex = 8;
            this.lblCommodityCode.Text = "Commodity Code [33]:";
            this.lblCommodityCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSku
            // 
            this.lblSku.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSku.AutoSize = true;
            this.lblSku.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSku.Location = new System.Drawing.Point(372, 23);
            this.lblSku.Name = "lblSku";
            this.lblSku.Size = new System.Drawing.Size(32, 13);
            this.lblSku.TabIndex = 16;
            this.lblSku.Text = "SKU:";
            this.lblSku.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomerReference
            // 
            this.lblCustomerReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomerReference.AutoSize = true;
            this.lblCustomerReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomerReference.Location = new System.Drawing.Point(297, 143);
            this.lblCustomerReference.Name = "lblCustomerReference";
            this.lblCustomerReference.Size = new System.Drawing.Size(107, 13);
            this.lblCustomerReference.TabIndex = 24;
            this.lblCustomerReference.Text = "Customer Reference:";
            this.lblCustomerReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantityRemaining
            // 
            this.lblQuantityRemaining.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantityRemaining.AutoSize = true;
            this.lblQuantityRemaining.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblQuantityRemaining.Location = new System.Drawing.Point(302, 123);
            this.lblQuantityRemaining.Name = "lblQuantityRemaining";
            this.lblQuantityRemaining.Size = new System.Drawing.Size(102, 13);
            this.lblQuantityRemaining.TabIndex = 22;
            this.lblQuantityRemaining.Text = "Quantity Remaining:";
            this.lblQuantityRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOriginalQuantity
            // 
            this.lblOriginalQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOriginalQuantity.AutoSize = true;
            this.lblOriginalQuantity.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOriginalQuantity.Location = new System.Drawing.Point(317, 103);
            this.lblOriginalQuantity.Name = "lblOriginalQuantity";
            this.lblOriginalQuantity.Size = new System.Drawing.Size(87, 13);
            this.lblOriginalQuantity.TabIndex = 20;
            this.lblOriginalQuantity.Text = "Original Quantity:";
            this.lblOriginalQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnitPrice
            // 
            this.lblUnitPrice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUnitPrice.AutoSize = true;
            this.lblUnitPrice.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblUnitPrice.Location = new System.Drawing.Point(348, 83);
            this.lblUnitPrice.Name = "lblUnitPrice";
            this.lblUnitPrice.Size = new System.Drawing.Size(56, 13);
            this.lblUnitPrice.TabIndex = 18;
            this.lblUnitPrice.Text = "Unit Price:";
            this.lblUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSerialNumber.Location = new System.Drawing.Point(595, 23);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(76, 13);
            this.lblSerialNumber.TabIndex = 28;
            this.lblSerialNumber.Text = "Serial Number:";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoiceNumber.AutoSize = true;
            this.lblInvoiceNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(586, 43);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(85, 13);
            this.lblInvoiceNumber.TabIndex = 30;
            this.lblInvoiceNumber.Text = "Invoice Number:";
            this.lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPurchareOrderNumber
            // 
            this.lblPurchareOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPurchareOrderNumber.AutoSize = true;
            this.lblPurchareOrderNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPurchareOrderNumber.Location = new System.Drawing.Point(600, 83);
            this.lblPurchareOrderNumber.Name = "lblPurchareOrderNumber";
            this.lblPurchareOrderNumber.Size = new System.Drawing.Size(71, 13);
            this.lblPurchareOrderNumber.TabIndex = 32;
            this.lblPurchareOrderNumber.Text = "P.O. Number:";
            this.lblPurchareOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOriginalValue
            // 
            this.lblOriginalValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOriginalValue.AutoSize = true;
            this.lblOriginalValue.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOriginalValue.Location = new System.Drawing.Point(596, 103);
            this.lblOriginalValue.Name = "lblOriginalValue";
            this.lblOriginalValue.Size = new System.Drawing.Size(75, 13);
            this.lblOriginalValue.TabIndex = 34;
            this.lblOriginalValue.Text = "Original Value:";
            this.lblOriginalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValueRemaining
            // 
            this.lblValueRemaining.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValueRemaining.AutoSize = true;
            this.lblValueRemaining.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblValueRemaining.Location = new System.Drawing.Point(581, 123);
            this.lblValueRemaining.Name = "lblValueRemaining";
            this.lblValueRemaining.Size = new System.Drawing.Size(90, 13);
            this.lblValueRemaining.TabIndex = 36;
            this.lblValueRemaining.Text = "Value Remaining:";
            this.lblValueRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCurrency.Location = new System.Drawing.Point(85, 83);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(52, 13);
            this.lblCurrency.TabIndex = 6;
            this.lblCurrency.Text = "Currency:";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoiceNumber.BackColor = System.Drawing.Color.White;
            this.txtInvoiceNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceNumber.Location = new System.Drawing.Point(677, 43);
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Size = new System.Drawing.Size(123, 13);
            this.txtInvoiceNumber.TabIndex = 31;
            // 
            // txtCurrency
            // 
            this.txtCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrency.BackColor = System.Drawing.Color.White;
            this.txtCurrency.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrency.Location = new System.Drawing.Point(143, 83);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(121, 13);
            this.txtCurrency.TabIndex = 7;
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnitPrice.BackColor = System.Drawing.Color.White;
            this.txtUnitPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitPrice.Location = new System.Drawing.Point(410, 83);
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.Size = new System.Drawing.Size(121, 13);
            this.txtUnitPrice.TabIndex = 19;
            // 
            // txtPurchaseOrderNumber
            // 
            this.txtPurchaseOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPurchaseOrderNumber.BackColor = System.Drawing.Color.White;
            this.txtPurchaseOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPurchaseOrderNumber.Location = new System.Drawing.Point(677, 83);
            this.txtPurchaseOrderNumber.Name = "txtPurchaseOrderNumber";
            this.txtPurchaseOrderNumber.Size = new System.Drawing.Size(123, 13);
            this.txtPurchaseOrderNumber.TabIndex = 33;
            // 
            // txtCommodityCode
            // 
            this.txtCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCommodityCode.BackColor = System.Drawing.Color.White;
            this.txtCommodityCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCommodityCode.Location = new System.Drawing.Point(143, 103);
            this.txtCommodityCode.Name = "txtCommodityCode";
            this.txtCommodityCode.Size = new System.Drawing.Size(121, 13);
            this.txtCommodityCode.TabIndex = 9;
            // 
            // txtOriginCountry
            // 
            this.txtOriginCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOriginCountry.BackColor = System.Drawing.Color.White;
            this.txtOriginCountry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOriginCountry.Location = new System.Drawing.Point(143, 123);
            this.txtOriginCountry.Name = "txtOriginCountry";
            this.txtOriginCountry.Size = new System.Drawing.Size(121, 13);
            this.txtOriginCountry.TabIndex = 11;
            // 
            // txtConsignee
            // 
            this.txtConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignee.BackColor = System.Drawing.Color.White;
            this.txtConsignee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsignee.Location = new System.Drawing.Point(143, 143);
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Size = new System.Drawing.Size(121, 13);
            this.txtConsignee.TabIndex = 13;
            // 
            // txtOriginalQuantity
            // 
            this.txtOriginalQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOriginalQuantity.BackColor = System.Drawing.Color.White;
            this.txtOriginalQuantity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOriginalQuantity.Location = new System.Drawing.Point(410, 103);
            this.txtOriginalQuantity.Name = "txtOriginalQuantity";
            this.txtOriginalQuantity.Size = new System.Drawing.Size(121, 13);
            this.txtOriginalQuantity.TabIndex = 21;
            // 
            // txtQuantityRemaining
            // 
            this.txtQuantityRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuantityRemaining.BackColor = System.Drawing.Color.White;
            this.txtQuantityRemaining.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQuantityRemaining.Location = new System.Drawing.Point(410, 123);
            this.txtQuantityRemaining.Name = "txtQuantityRemaining";
            this.txtQuantityRemaining.Size = new System.Drawing.Size(121, 13);
            this.txtQuantityRemaining.TabIndex = 23;
            // 
            // txtCustomerReference
            // 
            this.txtCustomerReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomerReference.BackColor = System.Drawing.Color.White;
            this.txtCustomerReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustomerReference.Location = new System.Drawing.Point(410, 143);
            this.txtCustomerReference.Name = "txtCustomerReference";
            this.txtCustomerReference.Size = new System.Drawing.Size(121, 13);
            this.txtCustomerReference.TabIndex = 25;
            // 
            // txtOriginalValue
            // 
            this.txtOriginalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOriginalValue.BackColor = System.Drawing.Color.White;
            this.txtOriginalValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOriginalValue.Location = new System.Drawing.Point(677, 103);
            this.txtOriginalValue.Name = "txtOriginalValue";
            this.txtOriginalValue.Size = new System.Drawing.Size(123, 13);
            this.txtOriginalValue.TabIndex = 35;
            // 
            // txtValueRemaining
            // 
            this.txtValueRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueRemaining.BackColor = System.Drawing.Color.White;
            this.txtValueRemaining.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValueRemaining.Location = new System.Drawing.Point(677, 123);
            this.txtValueRemaining.Name = "txtValueRemaining";
            this.txtValueRemaining.Size = new System.Drawing.Size(123, 13);
            this.txtValueRemaining.TabIndex = 37;
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.White;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(140, 43);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.tlpStockDetails.SetRowSpan(this.txtDescription, 2);
            this.txtDescription.Size = new System.Drawing.Size(124, 34);
            this.txtDescription.TabIndex = 5;
            // 
            // txtStockNumber
            // 
            this.txtStockNumber.EditMask = "";
            this.txtStockNumber.Location = new System.Drawing.Point(8, 0);
            this.txtStockNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStockNumber.Name = "txtStockNumber";
            this.txtStockNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtStockNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtStockNumber.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtStockNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtStockNumber.Properties.Appearance.Options.UseFont = true;
            this.txtStockNumber.Properties.Appearance.Options.UseForeColor = true;
            this.txtStockNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStockNumber.SelectAllOnEnter = false;
            this.txtStockNumber.ShowPlaceHolders = true;
            this.txtStockNumber.Size = new System.Drawing.Size(449, 33);
            this.txtStockNumber.TabIndex = 0;
            this.txtStockNumber.TextBehavior.CueBannerText = null;
            this.txtStockNumber.UseMaskAsDisplayFormat = false;
            // 
            // txtDutyStatus
            // 
            this.txtDutyStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDutyStatus.EditMask = "";
            this.txtDutyStatus.Location = new System.Drawing.Point(459, 0);
            this.txtDutyStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDutyStatus.Name = "txtDutyStatus";
            this.txtDutyStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDutyStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtDutyStatus.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtDutyStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtDutyStatus.Properties.Appearance.Options.UseFont = true;
            this.txtDutyStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtDutyStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDutyStatus.SelectAllOnEnter = false;
            this.txtDutyStatus.ShowPlaceHolders = true;
            this.txtDutyStatus.Size = new System.Drawing.Size(349, 33);
            this.txtDutyStatus.TabIndex = 1;
            this.txtDutyStatus.TextBehavior.CueBannerText = null;
            this.txtDutyStatus.UseMaskAsDisplayFormat = false;
            // 
            // cbmStockRecord
            // 
            this.cbmStockRecord.BoundType = typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.Never;
            defaultConverter2.Editability = FensaFen.UI.Editability.Never;
            defaultConverter3.Editability = FensaFen.UI.Editability.Never;
            defaultConverter4.Editability = FensaFen.UI.Editability.Never;
            defaultConverter5.Editability = FensaFen.UI.Editability.Never;
            defaultConverter6.Editability = FensaFen.UI.Editability.Never;
            defaultConverter7.Editability = FensaFen.UI.Editability.Never;
            defaultConverter8.Editability = FensaFen.UI.Editability.Never;
            numericConverter1.Editability = FensaFen.UI.Editability.Never;
            numericConverter1.FormatString = "F";
            numericConverter2.Editability = FensaFen.UI.Editability.Never;
            numericConverter2.FormatString = "F";
            defaultConverter9.Editability = FensaFen.UI.Editability.Never;
            defaultConverter10.Editability = FensaFen.UI.Editability.Never;
            defaultConverter11.Editability = FensaFen.UI.Editability.Never;
            defaultConverter12.Editability = FensaFen.UI.Editability.Never;
            numericConverter3.Editability = FensaFen.UI.Editability.Never;
            numericConverter3.FormatString = "F";
            defaultConverter13.Editability = FensaFen.UI.Editability.Never;
            numericConverter4.Editability = FensaFen.UI.Editability.Never;
            numericConverter4.FormatString = "F";
            numericConverter5.Editability = FensaFen.UI.Editability.Never;
            numericConverter5.FormatString = "F";
            defaultConverter14.Editability = FensaFen.UI.Editability.Never;
            defaultConverter15.Editability = FensaFen.UI.Editability.Never;
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWarehouseId, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "WarehouseAuthorisation", defaultConverter1));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtProductCode, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "ProductCode", defaultConverter2));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDescription, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "GoodsDescription", defaultConverter3));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCurrency, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "Currency", defaultConverter4));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCommodityCode, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "CommodityCode", defaultConverter5));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginCountry, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "OriginCountry", defaultConverter6));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDepositor, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "Depositor", defaultConverter7));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSku, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "Sku", defaultConverter8));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUnitPrice, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "UnitPrice", numericConverter1));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtQuantityRemaining, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "QuantityRemaining", numericConverter2));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomerReference, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "CustomerReference", defaultConverter9));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIntoWarehouse, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "IntoWarehouseDateTime", dateConverter1));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSerialNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "SerialNumber", defaultConverter10));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInvoiceNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "InvoiceNumber", defaultConverter11));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPurchaseOrderNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "PurchaseOrder", defaultConverter12));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtValueRemaining, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "ValueRemaining", numericConverter3));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignee, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "Owner", defaultConverter13));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginalQuantity, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "QuantityIntoWarehouse", numericConverter4));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOriginalValue, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "ValueIntoWarehouse", numericConverter5));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStockNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "FormattedStockReferenceNumber", defaultConverter14));
            this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDutyStatus, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.FindWarehouseStockViewObject), "FormattedDutyStatus", defaultConverter15));
            // 
            // StockRecordSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpStockDetails);
            this.Controls.Add(this.txtStockNumber);
            this.Controls.Add(this.txtDutyStatus);
            this.Name = "StockRecordSummaryView";
            this.Size = new System.Drawing.Size(814, 218);
            this.tlpStockDetails.ResumeLayout(false);
            this.tlpStockDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDutyStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmStockRecord)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDutyStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStockNumber;
        private System.Windows.Forms.TableLayoutPanel tlpStockDetails;
        private System.Windows.Forms.Label lblWarehouseId;
        private System.Windows.Forms.TextBox txtWarehouseId;
        private System.Windows.Forms.Label lblDepositor;
        private System.Windows.Forms.Label lblIntoWarehouse;
        private System.Windows.Forms.Label lblProductCode;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.Label lblOriginCountry;
        private System.Windows.Forms.Label lblCommodityCode;
        private System.Windows.Forms.Label lblSku;
        private System.Windows.Forms.Label lblCustomerReference;
        private System.Windows.Forms.Label lblQuantityRemaining;
        private System.Windows.Forms.Label lblOriginalQuantity;
        private System.Windows.Forms.Label lblUnitPrice;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private System.Windows.Forms.Label lblPurchareOrderNumber;
        private System.Windows.Forms.Label lblOriginalValue;
        private System.Windows.Forms.Label lblValueRemaining;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.TextBox txtSku;
        private System.Windows.Forms.TextBox txtProductCode;
        private System.Windows.Forms.TextBox txtIntoWarehouse;
        private System.Windows.Forms.TextBox txtDepositor;
        private System.Windows.Forms.TextBox txtInvoiceNumber;
        private System.Windows.Forms.TextBox txtCurrency;
        private System.Windows.Forms.TextBox txtUnitPrice;
        private System.Windows.Forms.TextBox txtPurchaseOrderNumber;
        private System.Windows.Forms.TextBox txtCommodityCode;
        private System.Windows.Forms.TextBox txtOriginCountry;
        private System.Windows.Forms.TextBox txtConsignee;
        private System.Windows.Forms.TextBox txtOriginalQuantity;
        private System.Windows.Forms.TextBox txtQuantityRemaining;
        private System.Windows.Forms.TextBox txtCustomerReference;
        private System.Windows.Forms.TextBox txtOriginalValue;
        private System.Windows.Forms.TextBox txtValueRemaining;
        private System.Windows.Forms.TextBox txtDescription;
        private FensaFen.UI.WinForms.ControlBindingManager cbmStockRecord;
    }
}
