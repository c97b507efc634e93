using FensaFen.UI.WinForms;
using DevExpress.XtraEditors;
namespace CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage {
    public partial class WorksheetSummaryView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpWorksheet = new System.Windows.Forms.TableLayoutPanel();
            this.txtWorksheetReference = new DevExpress.XtraEditors.TextEdit();
            this.txtFinalised = new DevExpress.XtraEditors.TextEdit();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.tlpWorksheetDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dblWorksheetType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblInvoice = new DevExpress.XtraEditors.LabelControl();
            this.dblInvoice = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblPurchaseOrder = new DevExpress.XtraEditors.LabelControl();
            this.dblPurchaseOrder = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblShipment = new DevExpress.XtraEditors.LabelControl();
            this.dblShipment = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblShipmentDate = new DevExpress.XtraEditors.LabelControl();
            this.dblShipmentDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblTransport = new DevExpress.XtraEditors.LabelControl();
            this.dblTransport = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblCustomer = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmWorksheets = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.tlpWorksheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorksheetReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalised.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.tlpWorksheetDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblWorksheetType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblPurchaseOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTransport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWorksheets)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpWorksheet
            // 
            this.tlpWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWorksheet.ColumnCount = 5;
            this.tlpWorksheet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWorksheet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWorksheet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 322F));
            this.tlpWorksheet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpWorksheet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheet.Controls.Add(this.txtWorksheetReference, 0, 0);
            this.tlpWorksheet.Controls.Add(this.txtFinalised, 2, 0);
            this.tlpWorksheet.Controls.Add(this.pbStatus, 3, 0);
            this.tlpWorksheet.Location = new System.Drawing.Point(11, 4);
            this.tlpWorksheet.Name = "tlpWorksheet";
            this.tlpWorksheet.RowCount = 1;
            this.tlpWorksheet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWorksheet.Size = new System.Drawing.Size(943, 31);
            this.tlpWorksheet.TabIndex = 0;
            // 
            // txtWorksheetReference
            // 
            this.txtWorksheetReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWorksheetReference.EditValue = "";
            this.txtWorksheetReference.Location = new System.Drawing.Point(3, 0);
            this.txtWorksheetReference.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtWorksheetReference.Name = "txtWorksheetReference";
            this.txtWorksheetReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtWorksheetReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWorksheetReference.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtWorksheetReference.Properties.Appearance.Options.UseBackColor = true;
            this.txtWorksheetReference.Properties.Appearance.Options.UseFont = true;
            this.txtWorksheetReference.Properties.Appearance.Options.UseForeColor = true;
            this.txtWorksheetReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtWorksheetReference.Properties.ReadOnly = true;
            this.txtWorksheetReference.Size = new System.Drawing.Size(279, 28);
            this.txtWorksheetReference.TabIndex = 0;
            // 
            // txtFinalised
            // 
            this.txtFinalised.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFinalised.EditValue = "";
            this.txtFinalised.Location = new System.Drawing.Point(573, 0);
            this.txtFinalised.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtFinalised.Name = "txtFinalised";
            this.txtFinalised.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtFinalised.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalised.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtFinalised.Properties.Appearance.Options.UseBackColor = true;
            this.txtFinalised.Properties.Appearance.Options.UseFont = true;
            this.txtFinalised.Properties.Appearance.Options.UseForeColor = true;
            this.txtFinalised.Properties.Appearance.Options.UseTextOptions = true;
            this.txtFinalised.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtFinalised.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFinalised.Properties.ReadOnly = true;
            this.txtFinalised.Size = new System.Drawing.Size(316, 33);
            this.txtFinalised.TabIndex = 1;
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(895, 3);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(25, 25);
            this.pbStatus.TabIndex = 25;
            this.pbStatus.TabStop = false;
            // 
            // tlpWorksheetDetails
            // 
            this.tlpWorksheetDetails.ColumnCount = 4;
            this.tlpWorksheetDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpWorksheetDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWorksheetDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpWorksheetDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWorksheetDetails.Controls.Add(this.lblCustomer, 0, 0);
            this.tlpWorksheetDetails.Controls.Add(this.labelControl1, 2, 0);
            this.tlpWorksheetDetails.Controls.Add(this.dblWorksheetType, 3, 0);
            this.tlpWorksheetDetails.Controls.Add(this.lblInvoice, 0, 1);
            this.tlpWorksheetDetails.Controls.Add(this.dblInvoice, 1, 1);
            this.tlpWorksheetDetails.Controls.Add(this.lblPurchaseOrder, 0, 2);
            this.tlpWorksheetDetails.Controls.Add(this.dblPurchaseOrder, 1, 2);
            this.tlpWorksheetDetails.Controls.Add(this.lblShipment, 2, 1);
            this.tlpWorksheetDetails.Controls.Add(this.dblShipment, 3, 1);
            this.tlpWorksheetDetails.Controls.Add(this.lblShipmentDate, 2, 2);
            this.tlpWorksheetDetails.Controls.Add(this.dblShipmentDate, 3, 2);
            this.tlpWorksheetDetails.Controls.Add(this.lblTransport, 2, 3);
            this.tlpWorksheetDetails.Controls.Add(this.dblTransport, 3, 3);
            this.tlpWorksheetDetails.Controls.Add(this.dblCustomer, 1, 0);
            this.tlpWorksheetDetails.Location = new System.Drawing.Point(11, 53);
            this.tlpWorksheetDetails.Name = "tlpWorksheetDetails";
            this.tlpWorksheetDetails.RowCount = 5;
            this.tlpWorksheetDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetDetails.Size = new System.Drawing.Size(943, 100);
            this.tlpWorksheetDetails.TabIndex = 1;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomer.Appearance.Options.UseBackColor = true;
            this.lblCustomer.Appearance.Options.UseForeColor = true;
            this.lblCustomer.Location = new System.Drawing.Point(37, 3);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(50, 13);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "Customer:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(535, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Type:";
            // 
            // dblWorksheetType
            // 
            this.dblWorksheetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblWorksheetType.Location = new System.Drawing.Point(566, 1);
            this.dblWorksheetType.Margin = new System.Windows.Forms.Padding(0);
            this.dblWorksheetType.Name = "dblWorksheetType";
            this.dblWorksheetType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblWorksheetType.Properties.Appearance.Options.UseBackColor = true;
            this.dblWorksheetType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblWorksheetType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblWorksheetType.Size = new System.Drawing.Size(377, 18);
            this.dblWorksheetType.TabIndex = 7;
            this.dblWorksheetType.TabStop = false;
            // 
            // lblInvoice
            // 
            this.lblInvoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoice.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoice.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblInvoice.Appearance.Options.UseBackColor = true;
            this.lblInvoice.Appearance.Options.UseForeColor = true;
            this.lblInvoice.Location = new System.Drawing.Point(48, 23);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(39, 13);
            this.lblInvoice.TabIndex = 2;
            this.lblInvoice.Text = "Invoice:";
            // 
            // dblInvoice
            // 
            this.dblInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblInvoice.Location = new System.Drawing.Point(90, 21);
            this.dblInvoice.Margin = new System.Windows.Forms.Padding(0);
            this.dblInvoice.Name = "dblInvoice";
            this.dblInvoice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblInvoice.Properties.Appearance.Options.UseBackColor = true;
            this.dblInvoice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblInvoice.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblInvoice.Size = new System.Drawing.Size(376, 18);
            this.dblInvoice.TabIndex = 3;
            this.dblInvoice.TabStop = false;
            // 
            // lblPurchaseOrder
            // 
            this.lblPurchaseOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPurchaseOrder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchaseOrder.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPurchaseOrder.Appearance.Options.UseBackColor = true;
            this.lblPurchaseOrder.Appearance.Options.UseForeColor = true;
            this.lblPurchaseOrder.Location = new System.Drawing.Point(8, 43);
            this.lblPurchaseOrder.Name = "lblPurchaseOrder";
            this.lblPurchaseOrder.Size = new System.Drawing.Size(79, 13);
            this.lblPurchaseOrder.TabIndex = 4;
            this.lblPurchaseOrder.Text = "Purchase Order:";
            // 
            // dblPurchaseOrder
            // 
            this.dblPurchaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblPurchaseOrder.Location = new System.Drawing.Point(90, 41);
            this.dblPurchaseOrder.Margin = new System.Windows.Forms.Padding(0);
            this.dblPurchaseOrder.Name = "dblPurchaseOrder";
            this.dblPurchaseOrder.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblPurchaseOrder.Properties.Appearance.Options.UseBackColor = true;
            this.dblPurchaseOrder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblPurchaseOrder.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblPurchaseOrder.Size = new System.Drawing.Size(376, 18);
            this.dblPurchaseOrder.TabIndex = 5;
            this.dblPurchaseOrder.TabStop = false;
            // 
            // lblShipment
            // 
            this.lblShipment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShipment.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblShipment.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblShipment.Appearance.Options.UseBackColor = true;
            this.lblShipment.Appearance.Options.UseForeColor = true;
            this.lblShipment.Location = new System.Drawing.Point(515, 23);
            this.lblShipment.Name = "lblShipment";
            this.lblShipment.Size = new System.Drawing.Size(48, 13);
            this.lblShipment.TabIndex = 8;
            this.lblShipment.Text = "Shipment:";
            // 
            // dblShipment
            // 
            this.dblShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipment.Location = new System.Drawing.Point(566, 21);
            this.dblShipment.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipment.Name = "dblShipment";
            this.dblShipment.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblShipment.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipment.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipment.Size = new System.Drawing.Size(377, 18);
            this.dblShipment.TabIndex = 9;
            this.dblShipment.TabStop = false;
            // 
            // lblShipmentDate
            // 
            this.lblShipmentDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShipmentDate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblShipmentDate.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblShipmentDate.Appearance.Options.UseBackColor = true;
            this.lblShipmentDate.Appearance.Options.UseForeColor = true;
            this.lblShipmentDate.Location = new System.Drawing.Point(476, 43);
            this.lblShipmentDate.Name = "lblShipmentDate";
            this.lblShipmentDate.Size = new System.Drawing.Size(87, 13);
            this.lblShipmentDate.TabIndex = 10;
            this.lblShipmentDate.Text = "Date of Shipment:";
            // 
            // dblShipmentDate
            // 
            this.dblShipmentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentDate.Location = new System.Drawing.Point(566, 41);
            this.dblShipmentDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentDate.Name = "dblShipmentDate";
            this.dblShipmentDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblShipmentDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentDate.Size = new System.Drawing.Size(377, 18);
            this.dblShipmentDate.TabIndex = 11;
            this.dblShipmentDate.TabStop = false;
            // 
            // lblTransport
            // 
            this.lblTransport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransport.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTransport.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTransport.Appearance.Options.UseBackColor = true;
            this.lblTransport.Appearance.Options.UseForeColor = true;
            this.lblTransport.Location = new System.Drawing.Point(499, 63);
            this.lblTransport.Name = "lblTransport";
            this.lblTransport.Size = new System.Drawing.Size(64, 13);
            this.lblTransport.TabIndex = 12;
            this.lblTransport.Text = "Transport Id:";
            // 
            // dblTransport
            // 
            this.dblTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblTransport.Location = new System.Drawing.Point(566, 61);
            this.dblTransport.Margin = new System.Windows.Forms.Padding(0);
            this.dblTransport.Name = "dblTransport";
            this.dblTransport.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblTransport.Properties.Appearance.Options.UseBackColor = true;
            this.dblTransport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTransport.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTransport.Size = new System.Drawing.Size(377, 18);
            this.dblTransport.TabIndex = 13;
            this.dblTransport.TabStop = false;
            // 
            // dblCustomer
            // 
            this.dblCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblCustomer.Location = new System.Drawing.Point(90, 1);
            this.dblCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.dblCustomer.Name = "dblCustomer";
            this.dblCustomer.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblCustomer.Properties.Appearance.Options.UseBackColor = true;
            this.dblCustomer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblCustomer.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblCustomer.Size = new System.Drawing.Size(376, 18);
            this.dblCustomer.TabIndex = 1;
            this.dblCustomer.TabStop = false;
            // 
            // cbmWorksheets
            // 
            this.cbmWorksheets.BoundType = typeof(WorksheetListViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(this.txtWorksheetReference, typeof(WorksheetListViewObject), "WorksheetReference", defaultConverter1));
            this.cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(this.dblInvoice, typeof(WorksheetListViewObject), "InvoiceNumber", defaultConverter2));
            this.cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(this.dblPurchaseOrder, typeof(WorksheetListViewObject), "PurchaseOrderNumber", defaultConverter3));
            this.cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(this.dblShipmentDate, typeof(WorksheetListViewObject), "ShipmentDate", dateConverter1));
            this.cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(this.dblTransport, typeof(WorksheetListViewObject), "TransportIdentifier", defaultConverter4));
            this.cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(this.dblWorksheetType, typeof(WorksheetListViewObject), "WorksheetType", defaultConverter5));
            // 
            // WorksheetSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpWorksheetDetails);
            this.Controls.Add(this.tlpWorksheet);
            this.Name = "WorksheetSummaryView";
            this.Size = new System.Drawing.Size(967, 163);
            this.tlpWorksheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWorksheetReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalised.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.tlpWorksheetDetails.ResumeLayout(false);
            this.tlpWorksheetDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblWorksheetType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblPurchaseOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTransport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWorksheets)).EndInit();
            this.ResumeLayout(false);

            this.Paint += OnPaint;
        }

        #endregion

        /// <summary>
        /// Event handler for Paint, for drawing the horizontal divider line.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the e.</param>
        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
            using (var pen = new System.Drawing.Pen(System.Drawing.Color.CornflowerBlue, 1.0f)) {
                System.Drawing.Point pt1 = new System.Drawing.Point(8, 37);
                System.Drawing.Point pt2 = new System.Drawing.Point(Width - 8, 37);
                e.Graphics.DrawLine(pen, pt1, pt2);

            }
        }

        private TextEdit txtWorksheetReference;
        private TextEdit txtFinalised;
        private ControlBindingManager cbmWorksheets;

        private System.Windows.Forms.TableLayoutPanel tlpWorksheetDetails;
        private System.Windows.Forms.TableLayoutPanel tlpWorksheet;
        private System.Windows.Forms.PictureBox pbStatus;
        private LabelControl lblCustomer;
        private LabelControl labelControl1;
        private Controls.WinForms.DataBoundLabel dblWorksheetType;
        private LabelControl lblInvoice;
        private Controls.WinForms.DataBoundLabel dblInvoice;
        private LabelControl lblPurchaseOrder;
        private Controls.WinForms.DataBoundLabel dblPurchaseOrder;
        private LabelControl lblShipment;
        private Controls.WinForms.DataBoundLabel dblShipment;
        private LabelControl lblShipmentDate;
        private Controls.WinForms.DataBoundLabel dblShipmentDate;
        private LabelControl lblTransport;
        private Controls.WinForms.DataBoundLabel dblTransport;
        private Controls.WinForms.DataBoundLabel dblCustomer;

    }
}
