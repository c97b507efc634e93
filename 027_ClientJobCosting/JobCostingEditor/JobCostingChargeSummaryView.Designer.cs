using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    partial class JobCostingChargeSummaryView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpChargeLineSummary = new TableLayoutPanel();
            this.dblChargeCodeDescription = new DataBoundLabel();
            this.lblAccrualStatus = new LabelControl();
            this.lblSupplierInvoiceNumber = new LabelControl();
            this.lblInternalReference = new LabelControl();
            this.lblActualStatus = new LabelControl();
            this.lbActualVatCode = new LabelControl();
            this.lblActualCurrency = new LabelControl();
            this.lblActualAmount = new LabelControl();
            this.lblActualExchangeRate = new LabelControl();
            this.lblActualGbpAmount = new LabelControl();
            this.lblActualVatAmount = new LabelControl();
            this.lblSalesInvoiceNumber = new LabelControl();
            this.lblInvoiceTaxDate = new LabelControl();
            this.lblInvoicee = new LabelControl();
            this.lblSaleVatAmount = new LabelControl();
            this.lblSaleStatus = new LabelControl();
            this.dblAccrualState = new DataBoundLabel();
            this.dblSupplierInvoiceNumber = new DataBoundLabel();
            this.dblInternalReference = new DataBoundLabel();
            this.dblActualStatus = new DataBoundLabel();
            this.dblActualVatCode = new DataBoundLabel();
            this.dblActualCurrency = new DataBoundLabel();
            this.dblActualAmount = new DataBoundLabel();
            this.dblActualExchangeRate = new DataBoundLabel();
            this.dblActualGbpAmount = new DataBoundLabel();
            this.dblActualVatAmount = new DataBoundLabel();
            this.dblSalesInvoiceNumber = new DataBoundLabel();
            this.dblInvoiceTaxDate = new DataBoundLabel();
            this.dblInvoicee = new DataBoundLabel();
            this.dblSaleVatAmount = new DataBoundLabel();
            this.dblSaleStatus = new DataBoundLabel();
            this.tlpChargeLineSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblChargeCodeDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAccrualState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSupplierInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInternalReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualVatCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualExchangeRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualGbpAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSalesInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInvoiceTaxDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInvoicee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSaleVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSaleStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpChargeLineSummary
            // 
            this.tlpChargeLineSummary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpChargeLineSummary.ColumnCount = 8;
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tlpChargeLineSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpChargeLineSummary.Controls.Add(this.dblChargeCodeDescription, 0, 0);
            this.tlpChargeLineSummary.Controls.Add(this.lblAccrualStatus, 0, 1);
            this.tlpChargeLineSummary.Controls.Add(this.lblSupplierInvoiceNumber, 0, 2);
            this.tlpChargeLineSummary.Controls.Add(this.lblInternalReference, 0, 3);
            this.tlpChargeLineSummary.Controls.Add(this.lblActualStatus, 0, 4);
            this.tlpChargeLineSummary.Controls.Add(this.lbActualVatCode, 0, 5);
            this.tlpChargeLineSummary.Controls.Add(this.lblActualCurrency, 2, 1);
            this.tlpChargeLineSummary.Controls.Add(this.lblActualAmount, 2, 2);
            this.tlpChargeLineSummary.Controls.Add(this.lblActualExchangeRate, 2, 3);
            this.tlpChargeLineSummary.Controls.Add(this.lblActualGbpAmount, 2, 4);
            this.tlpChargeLineSummary.Controls.Add(this.lblActualVatAmount, 2, 5);
            this.tlpChargeLineSummary.Controls.Add(this.lblSalesInvoiceNumber, 4, 1);
            this.tlpChargeLineSummary.Controls.Add(this.lblInvoiceTaxDate, 4, 2);
            this.tlpChargeLineSummary.Controls.Add(this.lblInvoicee, 4, 3);
            this.tlpChargeLineSummary.Controls.Add(this.lblSaleVatAmount, 4, 4);
            this.tlpChargeLineSummary.Controls.Add(this.lblSaleStatus, 6, 1);
            this.tlpChargeLineSummary.Controls.Add(this.dblAccrualState, 1, 1);
            this.tlpChargeLineSummary.Controls.Add(this.dblSupplierInvoiceNumber, 1, 2);
            this.tlpChargeLineSummary.Controls.Add(this.dblInternalReference, 1, 3);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualStatus, 1, 4);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualVatCode, 1, 5);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualCurrency, 3, 1);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualAmount, 3, 2);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualExchangeRate, 3, 3);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualGbpAmount, 3, 4);
            this.tlpChargeLineSummary.Controls.Add(this.dblActualVatAmount, 3, 5);
            this.tlpChargeLineSummary.Controls.Add(this.dblSalesInvoiceNumber, 5, 1);
            this.tlpChargeLineSummary.Controls.Add(this.dblInvoiceTaxDate, 5, 2);
            this.tlpChargeLineSummary.Controls.Add(this.dblInvoicee, 5, 3);
            this.tlpChargeLineSummary.Controls.Add(this.dblSaleVatAmount, 5, 4);
            this.tlpChargeLineSummary.Controls.Add(this.dblSaleStatus, 7, 1);
            this.tlpChargeLineSummary.Location = new Point(8, 8);
            this.tlpChargeLineSummary.Name = "tlpChargeLineSummary";
            this.tlpChargeLineSummary.RowCount = 6;
            this.tlpChargeLineSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpChargeLineSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpChargeLineSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpChargeLineSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpChargeLineSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpChargeLineSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpChargeLineSummary.Size = new Size(1107, 132);
            this.tlpChargeLineSummary.TabIndex = 0;
            // 
            // dblChargeCodeDescription
            // 
            this.dblChargeCodeDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpChargeLineSummary.SetColumnSpan(this.dblChargeCodeDescription, 6);
            this.dblChargeCodeDescription.Location = new Point(0, 0);
            this.dblChargeCodeDescription.Margin = new Padding(0);
            this.dblChargeCodeDescription.Name = "dblChargeCodeDescription";
            this.dblChargeCodeDescription.Properties.Appearance.BackColor = Color.White;
            this.dblChargeCodeDescription.Properties.Appearance.Font = new Font("Tahoma", 14F);
            this.dblChargeCodeDescription.Properties.Appearance.ForeColor = Color.CornflowerBlue;
            this.dblChargeCodeDescription.Properties.Appearance.Options.UseBackColor = true;
            this.dblChargeCodeDescription.Properties.Appearance.Options.UseFont = true;
            this.dblChargeCodeDescription.Properties.Appearance.Options.UseForeColor = true;
            this.dblChargeCodeDescription.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblChargeCodeDescription.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblChargeCodeDescription.Size = new Size(865, 27);
            this.dblChargeCodeDescription.TabIndex = 0;
            this.dblChargeCodeDescription.TabStop = false;
            // 
            // lblAccrualStatus
            // 
            this.lblAccrualStatus.Anchor = AnchorStyles.Right;
            this.lblAccrualStatus.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblAccrualStatus.Location = new Point(69, 35);
            this.lblAccrualStatus.Name = "lblAccrualStatus";
            this.lblAccrualStatus.Size = new Size(68, 13);
            this.lblAccrualStatus.TabIndex = 2;
            this.lblAccrualStatus.Text = "Accrual State:";
            // 
            // lblSupplierInvoiceNumber
            // 
            this.lblSupplierInvoiceNumber.Anchor = AnchorStyles.Right;
            this.lblSupplierInvoiceNumber.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblSupplierInvoiceNumber.Location = new Point(17, 55);
            this.lblSupplierInvoiceNumber.Name = "lblSupplierInvoiceNumber";
            this.lblSupplierInvoiceNumber.Size = new Size(120, 13);
            this.lblSupplierInvoiceNumber.TabIndex = 3;
            this.lblSupplierInvoiceNumber.Text = "Supplier Invoice Number:";
            // 
            // lblInternalReference
            // 
            this.lblInternalReference.Anchor = AnchorStyles.Right;
            this.lblInternalReference.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblInternalReference.Location = new Point(42, 75);
            this.lblInternalReference.Name = "lblInternalReference";
            this.lblInternalReference.Size = new Size(95, 13);
            this.lblInternalReference.TabIndex = 4;
            this.lblInternalReference.Text = "Internal Reference:";
            // 
            // lblActualStatus
            // 
            this.lblActualStatus.Anchor = AnchorStyles.Right;
            this.lblActualStatus.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblActualStatus.Location = new Point(74, 95);
            this.lblActualStatus.Name = "lblActualStatus";
            this.lblActualStatus.Size = new Size(63, 13);
            this.lblActualStatus.TabIndex = 5;
            this.lblActualStatus.Text = "Actual State:";
            // 
            // lbActualVatCode
            // 
            this.lbActualVatCode.Anchor = AnchorStyles.Right;
            this.lbActualVatCode.Appearance.ForeColor = Color.CornflowerBlue;
            this.lbActualVatCode.Location = new Point(81, 115);
            this.lbActualVatCode.Name = "lbActualVatCode";
            this.lbActualVatCode.Size = new Size(56, 13);
            this.lbActualVatCode.TabIndex = 6;
            this.lbActualVatCode.Text = "Actual VAT:";
            // 
            // lblActualCurrency
            // 
            this.lblActualCurrency.Anchor = AnchorStyles.Right;
            this.lblActualCurrency.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblActualCurrency.Location = new Point(486, 35);
            this.lblActualCurrency.Name = "lblActualCurrency";
            this.lblActualCurrency.Size = new Size(58, 13);
            this.lblActualCurrency.TabIndex = 7;
            this.lblActualCurrency.Text = "Actual Curr:";
            // 
            // lblActualAmount
            // 
            this.lblActualAmount.Anchor = AnchorStyles.Right;
            this.lblActualAmount.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblActualAmount.Location = new Point(470, 55);
            this.lblActualAmount.Name = "lblActualAmount";
            this.lblActualAmount.Size = new Size(74, 13);
            this.lblActualAmount.TabIndex = 8;
            this.lblActualAmount.Text = "Actual Amount:";
            // 
            // lblActualExchangeRate
            // 
            this.lblActualExchangeRate.Anchor = AnchorStyles.Right;
            this.lblActualExchangeRate.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblActualExchangeRate.Location = new Point(458, 75);
            this.lblActualExchangeRate.Name = "lblActualExchangeRate";
            this.lblActualExchangeRate.Size = new Size(86, 13);
            this.lblActualExchangeRate.TabIndex = 9;
            this.lblActualExchangeRate.Text = "Actual Exch Rate:";
            // 
            // lblActualGbpAmount
            // 
            this.lblActualGbpAmount.Anchor = AnchorStyles.Right;
            this.lblActualGbpAmount.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblActualGbpAmount.Location = new Point(488, 95);
            this.lblActualGbpAmount.Name = "lblActualGbpAmount";
            this.lblActualGbpAmount.Size = new Size(56, 13);
            this.lblActualGbpAmount.TabIndex = 10;
            this.lblActualGbpAmount.Text = "GBP Actual:";
            // 
            // lblActualVatAmount
            // 
            this.lblActualVatAmount.Anchor = AnchorStyles.Right;
            this.lblActualVatAmount.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblActualVatAmount.Location = new Point(448, 115);
            this.lblActualVatAmount.Name = "lblActualVatAmount";
            this.lblActualVatAmount.Size = new Size(96, 13);
            this.lblActualVatAmount.TabIndex = 11;
            this.lblActualVatAmount.Text = "Actual VAT Amount:";
            // 
            // lblSalesInvoiceNumber
            // 
            this.lblSalesInvoiceNumber.Anchor = AnchorStyles.Right;
            this.lblSalesInvoiceNumber.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblSalesInvoiceNumber.Location = new Point(656, 35);
            this.lblSalesInvoiceNumber.Name = "lblSalesInvoiceNumber";
            this.lblSalesInvoiceNumber.Size = new Size(107, 13);
            this.lblSalesInvoiceNumber.TabIndex = 12;
            this.lblSalesInvoiceNumber.Text = "Sales Invoice Number:";
            // 
            // lblInvoiceTaxDate
            // 
            this.lblInvoiceTaxDate.Anchor = AnchorStyles.Right;
            this.lblInvoiceTaxDate.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblInvoiceTaxDate.Location = new Point(676, 55);
            this.lblInvoiceTaxDate.Name = "lblInvoiceTaxDate";
            this.lblInvoiceTaxDate.Size = new Size(87, 13);
            this.lblInvoiceTaxDate.TabIndex = 13;
            this.lblInvoiceTaxDate.Text = "Invoice/Tax Date:";
            // 
            // lblInvoicee
            // 
            this.lblInvoicee.Anchor = AnchorStyles.Right;
            this.lblInvoicee.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblInvoicee.Location = new Point(718, 75);
            this.lblInvoicee.Name = "lblInvoicee";
            this.lblInvoicee.Size = new Size(45, 13);
            this.lblInvoicee.TabIndex = 14;
            this.lblInvoicee.Text = "Invoicee:";
            // 
            // lblSaleVatAmount
            // 
            this.lblSaleVatAmount.Anchor = AnchorStyles.Right;
            this.lblSaleVatAmount.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblSaleVatAmount.Location = new Point(677, 95);
            this.lblSaleVatAmount.Name = "lblSaleVatAmount";
            this.lblSaleVatAmount.Size = new Size(86, 13);
            this.lblSaleVatAmount.TabIndex = 15;
            this.lblSaleVatAmount.Text = "Sale VAT Amount:";
            // 
            // lblSaleStatus
            // 
            this.lblSaleStatus.Anchor = AnchorStyles.Right;
            this.lblSaleStatus.Appearance.ForeColor = Color.CornflowerBlue;
            this.lblSaleStatus.Location = new Point(884, 35);
            this.lblSaleStatus.Name = "lblSaleStatus";
            this.lblSaleStatus.Size = new Size(53, 13);
            this.lblSaleStatus.TabIndex = 16;
            this.lblSaleStatus.Text = "Sale State:";
            // 
            // dblAccrualState
            // 
            this.dblAccrualState.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblAccrualState.Location = new Point(140, 33);
            this.dblAccrualState.Margin = new Padding(0);
            this.dblAccrualState.Name = "dblAccrualState";
            this.dblAccrualState.Properties.Appearance.BackColor = Color.White;
            this.dblAccrualState.Properties.Appearance.Options.UseBackColor = true;
            this.dblAccrualState.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblAccrualState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAccrualState.Properties.ReadOnly = true;
            this.dblAccrualState.Size = new Size(297, 18);
            this.dblAccrualState.TabIndex = 17;
            this.dblAccrualState.TabStop = false;
            // 
            // dblSupplierInvoiceNumber
            // 
            this.dblSupplierInvoiceNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblSupplierInvoiceNumber.Location = new Point(140, 53);
            this.dblSupplierInvoiceNumber.Margin = new Padding(0);
            this.dblSupplierInvoiceNumber.Name = "dblSupplierInvoiceNumber";
            this.dblSupplierInvoiceNumber.Properties.Appearance.BackColor = Color.White;
            this.dblSupplierInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblSupplierInvoiceNumber.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblSupplierInvoiceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblSupplierInvoiceNumber.Properties.ReadOnly = true;
            this.dblSupplierInvoiceNumber.Size = new Size(297, 18);
            this.dblSupplierInvoiceNumber.TabIndex = 18;
            this.dblSupplierInvoiceNumber.TabStop = false;
            // 
            // dblInternalReference
            // 
            this.dblInternalReference.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblInternalReference.Location = new Point(140, 73);
            this.dblInternalReference.Margin = new Padding(0);
            this.dblInternalReference.Name = "dblInternalReference";
            this.dblInternalReference.Properties.Appearance.BackColor = Color.White;
            this.dblInternalReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblInternalReference.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblInternalReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblInternalReference.Properties.ReadOnly = true;
            this.dblInternalReference.Size = new Size(297, 18);
            this.dblInternalReference.TabIndex = 19;
            this.dblInternalReference.TabStop = false;
            // 
            // dblActualStatus
            // 
            this.dblActualStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualStatus.Location = new Point(140, 93);
            this.dblActualStatus.Margin = new Padding(0);
            this.dblActualStatus.Name = "dblActualStatus";
            this.dblActualStatus.Properties.Appearance.BackColor = Color.White;
            this.dblActualStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualStatus.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualStatus.Properties.ReadOnly = true;
            this.dblActualStatus.Size = new Size(297, 18);
            this.dblActualStatus.TabIndex = 20;
            this.dblActualStatus.TabStop = false;
            // 
            // dblActualVatCode
            // 
            this.dblActualVatCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualVatCode.Location = new Point(140, 113);
            this.dblActualVatCode.Margin = new Padding(0);
            this.dblActualVatCode.Name = "dblActualVatCode";
            this.dblActualVatCode.Properties.Appearance.BackColor = Color.White;
            this.dblActualVatCode.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualVatCode.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualVatCode.Properties.DisplayFormat.FormatString = "F2";
            this.dblActualVatCode.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.dblActualVatCode.Properties.EditFormat.FormatString = "F2";
            this.dblActualVatCode.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.dblActualVatCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualVatCode.Properties.ReadOnly = true;
            this.dblActualVatCode.Size = new Size(297, 18);
            this.dblActualVatCode.TabIndex = 21;
            this.dblActualVatCode.TabStop = false;
            // 
            // dblActualCurrency
            // 
            this.dblActualCurrency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualCurrency.Location = new Point(547, 33);
            this.dblActualCurrency.Margin = new Padding(0);
            this.dblActualCurrency.Name = "dblActualCurrency";
            this.dblActualCurrency.Properties.Appearance.BackColor = Color.White;
            this.dblActualCurrency.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualCurrency.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualCurrency.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualCurrency.Properties.ReadOnly = true;
            this.dblActualCurrency.Size = new Size(99, 18);
            this.dblActualCurrency.TabIndex = 22;
            this.dblActualCurrency.TabStop = false;
            // 
            // dblActualAmount
            // 
            this.dblActualAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualAmount.Location = new Point(547, 53);
            this.dblActualAmount.Margin = new Padding(0);
            this.dblActualAmount.Name = "dblActualAmount";
            this.dblActualAmount.Properties.Appearance.BackColor = Color.White;
            this.dblActualAmount.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualAmount.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualAmount.Properties.DisplayFormat.FormatString = "F2";
            this.dblActualAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.dblActualAmount.Properties.EditFormat.FormatString = "F2";
            this.dblActualAmount.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.dblActualAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualAmount.Properties.ReadOnly = true;
            this.dblActualAmount.Size = new Size(99, 18);
            this.dblActualAmount.TabIndex = 23;
            this.dblActualAmount.TabStop = false;
            // 
            // dblActualExchangeRate
            // 
            this.dblActualExchangeRate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualExchangeRate.Location = new Point(547, 73);
            this.dblActualExchangeRate.Margin = new Padding(0);
            this.dblActualExchangeRate.Name = "dblActualExchangeRate";
            this.dblActualExchangeRate.Properties.Appearance.BackColor = Color.White;
            this.dblActualExchangeRate.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualExchangeRate.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualExchangeRate.Properties.DisplayFormat.FormatString = "F4";
            this.dblActualExchangeRate.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.dblActualExchangeRate.Properties.EditFormat.FormatString = "F4";
            this.dblActualExchangeRate.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.dblActualExchangeRate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualExchangeRate.Properties.ReadOnly = true;
            this.dblActualExchangeRate.Size = new Size(99, 18);
            this.dblActualExchangeRate.TabIndex = 24;
            this.dblActualExchangeRate.TabStop = false;
            // 
            // dblActualGbpAmount
            // 
            this.dblActualGbpAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualGbpAmount.Location = new Point(547, 93);
            this.dblActualGbpAmount.Margin = new Padding(0);
            this.dblActualGbpAmount.Name = "dblActualGbpAmount";
            this.dblActualGbpAmount.Properties.Appearance.BackColor = Color.White;
            this.dblActualGbpAmount.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualGbpAmount.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualGbpAmount.Properties.DisplayFormat.FormatString = "F2";
            this.dblActualGbpAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.dblActualGbpAmount.Properties.EditFormat.FormatString = "F2";
            this.dblActualGbpAmount.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.dblActualGbpAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualGbpAmount.Properties.ReadOnly = true;
            this.dblActualGbpAmount.Size = new Size(99, 18);
            this.dblActualGbpAmount.TabIndex = 25;
            this.dblActualGbpAmount.TabStop = false;
            // 
            // dblActualVatAmount
            // 
            this.dblActualVatAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblActualVatAmount.Location = new Point(547, 113);
            this.dblActualVatAmount.Margin = new Padding(0);
            this.dblActualVatAmount.Name = "dblActualVatAmount";
            this.dblActualVatAmount.Properties.Appearance.BackColor = Color.White;
            this.dblActualVatAmount.Properties.Appearance.Options.UseBackColor = true;
            this.dblActualVatAmount.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblActualVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.dblActualVatAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.dblActualVatAmount.Properties.EditFormat.FormatString = "F2";
            this.dblActualVatAmount.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.dblActualVatAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblActualVatAmount.Properties.ReadOnly = true;
            this.dblActualVatAmount.Size = new Size(99, 18);
            this.dblActualVatAmount.TabIndex = 26;
            this.dblActualVatAmount.TabStop = false;
            // 
            // dblSalesInvoiceNumber
            // 
            this.dblSalesInvoiceNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblSalesInvoiceNumber.Location = new Point(766, 33);
            this.dblSalesInvoiceNumber.Margin = new Padding(0);
            this.dblSalesInvoiceNumber.Name = "dblSalesInvoiceNumber";
            this.dblSalesInvoiceNumber.Properties.Appearance.BackColor = Color.White;
            this.dblSalesInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblSalesInvoiceNumber.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblSalesInvoiceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblSalesInvoiceNumber.Properties.ReadOnly = true;
            this.dblSalesInvoiceNumber.Size = new Size(99, 18);
            this.dblSalesInvoiceNumber.TabIndex = 27;
            this.dblSalesInvoiceNumber.TabStop = false;
            // 
            // dblInvoiceTaxDate
            // 
            this.dblInvoiceTaxDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblInvoiceTaxDate.Location = new Point(766, 53);
            this.dblInvoiceTaxDate.Margin = new Padding(0);
            this.dblInvoiceTaxDate.Name = "dblInvoiceTaxDate";
            this.dblInvoiceTaxDate.Properties.Appearance.BackColor = Color.White;
            this.dblInvoiceTaxDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblInvoiceTaxDate.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblInvoiceTaxDate.Properties.DisplayFormat.FormatString = "d";
            this.dblInvoiceTaxDate.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dblInvoiceTaxDate.Properties.EditFormat.FormatString = "d";
            this.dblInvoiceTaxDate.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dblInvoiceTaxDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblInvoiceTaxDate.Properties.ReadOnly = true;
            this.dblInvoiceTaxDate.Size = new Size(99, 18);
            this.dblInvoiceTaxDate.TabIndex = 28;
            this.dblInvoiceTaxDate.TabStop = false;
            // 
            // dblInvoicee
            // 
            this.dblInvoicee.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblInvoicee.Location = new Point(766, 73);
            this.dblInvoicee.Margin = new Padding(0);
            this.dblInvoicee.Name = "dblInvoicee";
            this.dblInvoicee.Properties.Appearance.BackColor = Color.White;
            this.dblInvoicee.Properties.Appearance.Options.UseBackColor = true;
            this.dblInvoicee.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblInvoicee.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblInvoicee.Properties.ReadOnly = true;
            this.dblInvoicee.Size = new Size(99, 18);
            this.dblInvoicee.TabIndex = 29;
            this.dblInvoicee.TabStop = false;
            // 
            // dblSaleVatAmount
            // 
            this.dblSaleVatAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblSaleVatAmount.Location = new Point(766, 93);
            this.dblSaleVatAmount.Margin = new Padding(0);
            this.dblSaleVatAmount.Name = "dblSaleVatAmount";
            this.dblSaleVatAmount.Properties.Appearance.BackColor = Color.White;
            this.dblSaleVatAmount.Properties.Appearance.Options.UseBackColor = true;
            this.dblSaleVatAmount.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblSaleVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.dblSaleVatAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.dblSaleVatAmount.Properties.EditFormat.FormatString = "F2";
            this.dblSaleVatAmount.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.dblSaleVatAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblSaleVatAmount.Properties.ReadOnly = true;
            this.dblSaleVatAmount.Size = new Size(99, 18);
            this.dblSaleVatAmount.TabIndex = 30;
            this.dblSaleVatAmount.TabStop = false;
            // 
            // dblSaleStatus
            // 
            this.dblSaleStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dblSaleStatus.Location = new Point(940, 33);
            this.dblSaleStatus.Margin = new Padding(0);
            this.dblSaleStatus.Name = "dblSaleStatus";
            this.dblSaleStatus.Properties.Appearance.BackColor = Color.White;
            this.dblSaleStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblSaleStatus.Properties.BorderStyle = BorderStyles.NoBorder;
            this.dblSaleStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblSaleStatus.Properties.ReadOnly = true;
            this.dblSaleStatus.Size = new Size(167, 18);
            this.dblSaleStatus.TabIndex = 31;
            this.dblSaleStatus.TabStop = false;
            // 
            // JobCostingChargeSummaryView
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpChargeLineSummary);
            this.Name = "JobCostingChargeSummaryView";
            this.Size = new Size(1123, 148);
            this.tlpChargeLineSummary.ResumeLayout(false);
            this.tlpChargeLineSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblChargeCodeDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAccrualState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSupplierInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInternalReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualVatCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualExchangeRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualGbpAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblActualVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSalesInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInvoiceTaxDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInvoicee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSaleVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblSaleStatus.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tlpChargeLineSummary;
        private DataBoundLabel dblChargeCodeDescription;
        private LabelControl lblAccrualStatus;
        private LabelControl lblSupplierInvoiceNumber;
        private LabelControl lblInternalReference;
        private LabelControl lblActualStatus;
        private LabelControl lbActualVatCode;
        private LabelControl lblActualCurrency;
        private LabelControl lblActualAmount;
        private LabelControl lblActualExchangeRate;
        private LabelControl lblActualGbpAmount;
        private LabelControl lblActualVatAmount;
        private LabelControl lblSalesInvoiceNumber;
        private LabelControl lblInvoiceTaxDate;
        private LabelControl lblInvoicee;
        private LabelControl lblSaleVatAmount;
        private LabelControl lblSaleStatus;
        private DataBoundLabel dblAccrualState;
        private DataBoundLabel dblSupplierInvoiceNumber;
        private DataBoundLabel dblInternalReference;
        private DataBoundLabel dblActualStatus;
        private DataBoundLabel dblActualVatCode;
        private DataBoundLabel dblActualCurrency;
        private DataBoundLabel dblActualAmount;
        private DataBoundLabel dblActualExchangeRate;
        private DataBoundLabel dblActualGbpAmount;
        private DataBoundLabel dblActualVatAmount;
        private DataBoundLabel dblSalesInvoiceNumber;
        private DataBoundLabel dblInvoiceTaxDate;
        private DataBoundLabel dblInvoicee;
        private DataBoundLabel dblSaleVatAmount;
        private DataBoundLabel dblSaleStatus;
    }
}
