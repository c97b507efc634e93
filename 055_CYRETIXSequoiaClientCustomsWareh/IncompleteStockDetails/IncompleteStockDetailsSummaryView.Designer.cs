namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails
{
    partial class IncompleteStockDetailsSummaryView
    {
        private System.ComponentModel.IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStockNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDutyStatus;
        private System.Windows.Forms.TableLayoutPanel tlpStockDetails;
        private System.Windows.Forms.TextBox txtCreated;
        private System.Windows.Forms.TextBox txtSite;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.Label lblWarehouseId;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.Label lblPurchaseOrderNumber;
        private System.Windows.Forms.TextBox txtPurchaseOrderNumber;
        private System.Windows.Forms.TextBox txtWarehouseId;
        private System.Windows.Forms.Label lblDepositor;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private System.Windows.Forms.Label lblCustomerReference;
        private System.Windows.Forms.TextBox txtCustomerReference;
        private System.Windows.Forms.TextBox txtDepositor;
        private System.Windows.Forms.TextBox txtInvoiceNumber;
        private FensaFen.UI.WinForms.ControlBindingManager cbmIncompleteStockDetails;

        private void InitializeComponent()
        {
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpStockDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtCreated = new System.Windows.Forms.TextBox();
            this.txtSite = new System.Windows.Forms.TextBox();
            this.lblSite = new System.Windows.Forms.Label();
            this.lblWarehouseId = new System.Windows.Forms.Label();
            this.txtWarehouseId = new System.Windows.Forms.TextBox();
            this.lblCreated = new System.Windows.Forms.Label();
            this.lblDepositor = new System.Windows.Forms.Label();
            this.lblInvoiceNumber = new System.Windows.Forms.Label();
            this.lblCustomerReference = new System.Windows.Forms.Label();
            this.txtCustomerReference = new System.Windows.Forms.TextBox();
            this.txtDepositor = new System.Windows.Forms.TextBox();
            this.txtInvoiceNumber = new System.Windows.Forms.TextBox();
            this.txtPurchaseOrderNumber = new System.Windows.Forms.TextBox();
            this.lblPurchaseOrderNumber = new System.Windows.Forms.Label();
            this.txtDutyStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStockNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmIncompleteStockDetails = new FensaFen.UI.WinForms.ControlBindingManager();
            this.tlpStockDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDutyStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmIncompleteStockDetails)).BeginInit();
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
            this.tlpStockDetails.Controls.Add(this.txtCreated, 5, 0);
            this.tlpStockDetails.Controls.Add(this.txtSite, 3, 0);
            this.tlpStockDetails.Controls.Add(this.lblSite, 2, 0);
            this.tlpStockDetails.Controls.Add(this.lblWarehouseId, 0, 0);
            this.tlpStockDetails.Controls.Add(this.txtWarehouseId, 1, 0);
            this.tlpStockDetails.Controls.Add(this.lblCreated, 4, 0);
            this.tlpStockDetails.Controls.Add(this.lblDepositor, 2, 2);
            this.tlpStockDetails.Controls.Add(this.lblInvoiceNumber, 4, 2);
            this.tlpStockDetails.Controls.Add(this.lblCustomerReference, 0, 2);
            this.tlpStockDetails.Controls.Add(this.txtCustomerReference, 1, 2);
            this.tlpStockDetails.Controls.Add(this.txtDepositor, 3, 2);
            this.tlpStockDetails.Controls.Add(this.txtInvoiceNumber, 5, 2);
            this.tlpStockDetails.Controls.Add(this.txtPurchaseOrderNumber, 5, 4);
            this.tlpStockDetails.Controls.Add(this.lblPurchaseOrderNumber, 4, 4);
            this.tlpStockDetails.Location = new System.Drawing.Point(3, 42);
            this.tlpStockDetails.Name = "tlpStockDetails";
            this.tlpStockDetails.RowCount = 6;
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpStockDetails.Size = new System.Drawing.Size(803, 113);
            this.tlpStockDetails.TabIndex = 2;
            // 
            // txtCreated
            // 
            this.txtCreated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreated.BackColor = System.Drawing.Color.White;
            this.txtCreated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreated.Location = new System.Drawing.Point(677, 3);
            this.txtCreated.Name = "txtCreated";
            this.txtCreated.Size = new System.Drawing.Size(123, 13);
            this.txtCreated.TabIndex = 10;
            // 
            // txtSite
            // 
            this.txtSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSite.BackColor = System.Drawing.Color.White;
            this.txtSite.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSite.Location = new System.Drawing.Point(410, 3);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(121, 13);
            this.txtSite.TabIndex = 6;
            // 
            // lblSite
            // 
            this.lblSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSite.AutoSize = true;
            this.lblSite.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSite.Location = new System.Drawing.Point(318, 3);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(86, 13);
            this.lblSite.TabIndex = 5;
            this.lblSite.Text = "Warehouse Site:";
            this.lblSite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.AutoSize = true;
            this.lblWarehouseId.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblWarehouseId.Location = new System.Drawing.Point(37, 3);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(100, 13);
            this.lblWarehouseId.TabIndex = 1;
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
            this.txtWarehouseId.TabIndex = 2;
            // 
            // lblCreated
            // 
            this.lblCreated.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreated.AutoSize = true;
            this.lblCreated.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCreated.Location = new System.Drawing.Point(624, 3);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(47, 13);
            this.lblCreated.TabIndex = 9;
            this.lblCreated.Text = "Created:";
            this.lblCreated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDepositor
            // 
            this.lblDepositor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepositor.AutoSize = true;
            this.lblDepositor.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDepositor.Location = new System.Drawing.Point(349, 43);
            this.lblDepositor.Name = "lblDepositor";
            this.lblDepositor.Size = new System.Drawing.Size(55, 13);
            this.lblDepositor.TabIndex = 7;
            this.lblDepositor.Text = "Depositor:";
            this.lblDepositor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoiceNumber.AutoSize = true;
            this.lblInvoiceNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(586, 43);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(85, 13);
            this.lblInvoiceNumber.TabIndex = 11;
            this.lblInvoiceNumber.Text = "Invoice Number:";
            this.lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomerReference
            // 
            this.lblCustomerReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomerReference.AutoSize = true;
            this.lblCustomerReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomerReference.Location = new System.Drawing.Point(30, 43);
            this.lblCustomerReference.Name = "lblCustomerReference";
            this.lblCustomerReference.Size = new System.Drawing.Size(107, 13);
            this.lblCustomerReference.TabIndex = 3;
            this.lblCustomerReference.Text = "Customer Reference:";
            this.lblCustomerReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCustomerReference
            // 
            this.txtCustomerReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomerReference.BackColor = System.Drawing.Color.White;
            this.txtCustomerReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustomerReference.Location = new System.Drawing.Point(143, 43);
            this.txtCustomerReference.Name = "txtCustomerReference";
            this.txtCustomerReference.Size = new System.Drawing.Size(121, 13);
            this.txtCustomerReference.TabIndex = 4;
            // 
            // txtDepositor
            // 
            this.txtDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepositor.BackColor = System.Drawing.Color.White;
            this.txtDepositor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDepositor.Location = new System.Drawing.Point(410, 43);
            this.txtDepositor.Name = "txtDepositor";
            this.txtDepositor.Size = new System.Drawing.Size(121, 13);
            this.txtDepositor.TabIndex = 8;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoiceNumber.BackColor = System.Drawing.Color.White;
            this.txtInvoiceNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInvoiceNumber.Location = new System.Drawing.Point(677, 43);
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Size = new System.Drawing.Size(123, 13);
            this.txtInvoiceNumber.TabIndex = 12;
            // 
            // txtPurchaseOrderNumber
            // 
            this.txtPurchaseOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPurchaseOrderNumber.BackColor = System.Drawing.Color.White;
            this.txtPurchaseOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPurchaseOrderNumber.Location = new System.Drawing.Point(677, 83);
            this.txtPurchaseOrderNumber.Name = "txtPurchaseOrderNumber";
            this.txtPurchaseOrderNumber.Size = new System.Drawing.Size(123, 13);
            this.txtPurchaseOrderNumber.TabIndex = 0;
            // 
            // lblPurchaseOrderNumber
            // 
            this.lblPurchaseOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPurchaseOrderNumber.AutoSize = true;
            this.lblPurchaseOrderNumber.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPurchaseOrderNumber.Location = new System.Drawing.Point(600, 83);
            this.lblPurchaseOrderNumber.Name = "lblPurchaseOrderNumber";
            this.lblPurchaseOrderNumber.Size = new System.Drawing.Size(71, 13);
            this.lblPurchaseOrderNumber.TabIndex = 13;
            this.lblPurchaseOrderNumber.Text = "P.O. Number:";
            this.lblPurchaseOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDutyStatus
            // 
            this.txtDutyStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDutyStatus.EditMask = "";
            this.txtDutyStatus.Location = new System.Drawing.Point(468, 3);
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
            this.txtDutyStatus.Size = new System.Drawing.Size(338, 33);
            this.txtDutyStatus.TabIndex = 1;
            this.txtDutyStatus.TextBehavior.CueBannerText = null;
            this.txtDutyStatus.UseMaskAsDisplayFormat = false;
            // 
            // txtStockNumber
            // 
            this.txtStockNumber.EditMask = "";
            this.txtStockNumber.Location = new System.Drawing.Point(3, 3);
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
            this.txtStockNumber.Size = new System.Drawing.Size(446, 33);
            this.txtStockNumber.TabIndex = 0;
            this.txtStockNumber.TextBehavior.CueBannerText = null;
            this.txtStockNumber.UseMaskAsDisplayFormat = false;
            // 
            // cbmIncompleteStockDetails
            // 
            this.cbmIncompleteStockDetails.BoundType = typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter5.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter6.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter7.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter8.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStockNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "StockNumber", defaultConverter1));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDutyStatus, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "FormattedDutyStatus", defaultConverter2));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomerReference, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "CustomerReference", defaultConverter3));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDepositor, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "Depositor", defaultConverter4));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInvoiceNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "InvoiceNumber", defaultConverter5));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPurchaseOrderNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "PurchaseOrder", defaultConverter6));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWarehouseId, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "Authorisation", defaultConverter7));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSite, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "Site", defaultConverter8));
            this.cbmIncompleteStockDetails.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCreated, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel.IncompleteStockItemViewObject), "CreatedOn", dateConverter1));
            // 
            // IncompleteStockDetailsSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpStockDetails);
            this.Controls.Add(this.txtDutyStatus);
            this.Controls.Add(this.txtStockNumber);
            this.Name = "IncompleteStockDetailsSummaryView";
            this.Size = new System.Drawing.Size(812, 161);
            this.tlpStockDetails.ResumeLayout(false);
            this.tlpStockDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDutyStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmIncompleteStockDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
