namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    partial class GoodsOnHandSummaryView
    {
        private System.ComponentModel.IContainer components;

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
            this.bindingSource = new System.Windows.Forms.BindingSource();
            this.txtGoodsDescription = new System.Windows.Forms.TextBox();
            this.txtAvailable = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtShed = new System.Windows.Forms.TextBox();
            this.txtMaster = new System.Windows.Forms.TextBox();
            this.txtHouse = new System.Windows.Forms.TextBox();
            this.txtSplit = new System.Windows.Forms.TextBox();
            this.lblMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.txtGoodsOnHand = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblGoodsDescriptionCaption = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblSplit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblAvailable = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.lblLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            this.cbmGoodsOnHand = new FensaFen.UI.WinForms.ControlBindingManager();
            this.txtWarehouseLocationRef = new System.Windows.Forms.TextBox();
            this.lblWarehouseLocationRef = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsOnHand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmGoodsOnHand)).BeginInit();
            this.SuspendLayout();
            // 
            // txtGoodsDescription
            // 
            this.txtGoodsDescription.BackColor = System.Drawing.Color.White;
            this.txtGoodsDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGoodsDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGoodsDescription.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtGoodsDescription.Location = new System.Drawing.Point(179, 2);
            this.txtGoodsDescription.Margin = new System.Windows.Forms.Padding(0);
            this.txtGoodsDescription.MaxLength = 15;
            this.txtGoodsDescription.Name = "txtGoodsDescription";
            this.txtGoodsDescription.Size = new System.Drawing.Size(150, 22);
            this.txtGoodsDescription.TabIndex = 1;
            // 
            // txtAvailable
            // 
            this.txtAvailable.BackColor = System.Drawing.Color.White;
            this.txtAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAvailable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAvailable.Location = new System.Drawing.Point(109, 60);
            this.txtAvailable.Margin = new System.Windows.Forms.Padding(0);
            this.txtAvailable.MaxLength = 10;
            this.txtAvailable.Name = "txtAvailable";
            this.txtAvailable.Size = new System.Drawing.Size(72, 13);
            this.txtAvailable.TabIndex = 5;
            // 
            // txtLocation
            // 
            this.txtLocation.BackColor = System.Drawing.Color.White;
            this.txtLocation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLocation.Location = new System.Drawing.Point(314, 60);
            this.txtLocation.Margin = new System.Windows.Forms.Padding(0);
            this.txtLocation.MaxLength = 15;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(114, 13);
            this.txtLocation.TabIndex = 7;
            // 
            // txtShed
            // 
            this.txtShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShed.BackColor = System.Drawing.Color.White;
            this.txtShed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtShed.Location = new System.Drawing.Point(451, 73);
            this.txtShed.Margin = new System.Windows.Forms.Padding(0);
            this.txtShed.MaxLength = 7;
            this.txtShed.Name = "txtShed";
            this.txtShed.Size = new System.Drawing.Size(54, 13);
            this.txtShed.TabIndex = 11;
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.BackColor = System.Drawing.Color.White;
            this.txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaster.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaster.Location = new System.Drawing.Point(509, 73);
            this.txtMaster.Margin = new System.Windows.Forms.Padding(0);
            this.txtMaster.MaxLength = 12;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Size = new System.Drawing.Size(78, 13);
            this.txtMaster.TabIndex = 13;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.BackColor = System.Drawing.Color.White;
            this.txtHouse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHouse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHouse.Location = new System.Drawing.Point(586, 73);
            this.txtHouse.Margin = new System.Windows.Forms.Padding(0);
            this.txtHouse.MaxLength = 8;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Size = new System.Drawing.Size(63, 13);
            this.txtHouse.TabIndex = 15;
            // 
            // txtSplit
            // 
            this.txtSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSplit.BackColor = System.Drawing.Color.White;
            this.txtSplit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSplit.Location = new System.Drawing.Point(649, 73);
            this.txtSplit.Margin = new System.Windows.Forms.Padding(0);
            this.txtSplit.MaxLength = 2;
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Size = new System.Drawing.Size(15, 13);
            this.txtSplit.TabIndex = 17;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.AutoSize = true;
            this.lblMaster.BackColor = System.Drawing.Color.Transparent;
            this.lblMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMaster.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Location = new System.Drawing.Point(506, 51);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(39, 13);
            this.lblMaster.TabIndex = 12;
            this.lblMaster.Text = "Master";
            this.lblMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShed
            // 
            this.lblShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShed.AutoSize = true;
            this.lblShed.BackColor = System.Drawing.Color.Transparent;
            this.lblShed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblShed.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblShed.Location = new System.Drawing.Point(448, 51);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(32, 13);
            this.lblShed.TabIndex = 10;
            this.lblShed.Text = "Shed";
            this.lblShed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGoodsOnHand
            // 
            this.txtGoodsOnHand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodsOnHand.EditMask = "";
            this.txtGoodsOnHand.EditValue = "QUANEBEX Goods On Hand";
            this.txtGoodsOnHand.Location = new System.Drawing.Point(388, 0);
            this.txtGoodsOnHand.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtGoodsOnHand.Name = "txtGoodsOnHand";
            this.txtGoodsOnHand.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtGoodsOnHand.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtGoodsOnHand.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtGoodsOnHand.Properties.Appearance.Options.UseBackColor = true;
            this.txtGoodsOnHand.Properties.Appearance.Options.UseFont = true;
            this.txtGoodsOnHand.Properties.Appearance.Options.UseForeColor = true;
            this.txtGoodsOnHand.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGoodsOnHand.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGoodsOnHand.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtGoodsOnHand.Properties.ReadOnly = true;
            this.txtGoodsOnHand.SelectAllOnEnter = true;
            this.txtGoodsOnHand.ShowPlaceHolders = true;
            this.txtGoodsOnHand.Size = new System.Drawing.Size(308, 33);
            this.txtGoodsOnHand.TabIndex = 2;
            this.txtGoodsOnHand.TextBehavior.CueBannerText = null;
            this.txtGoodsOnHand.TextBehavior.SelectAllOnEnter = true;
            this.txtGoodsOnHand.UseMaskAsDisplayFormat = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panel1.Location = new System.Drawing.Point(8, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(682, 1);
            this.panel1.TabIndex = 3;
            // 
            // lblGoodsDescriptionCaption
            // 
            this.lblGoodsDescriptionCaption.AutoSize = true;
            this.lblGoodsDescriptionCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodsDescriptionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoodsDescriptionCaption.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblGoodsDescriptionCaption.Location = new System.Drawing.Point(6, 2);
            this.lblGoodsDescriptionCaption.Name = "lblGoodsDescriptionCaption";
            this.lblGoodsDescriptionCaption.Size = new System.Drawing.Size(0, 24);
            this.lblGoodsDescriptionCaption.TabIndex = 0;
            this.lblGoodsDescriptionCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.AutoSize = true;
            this.lblHouse.BackColor = System.Drawing.Color.Transparent;
            this.lblHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblHouse.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Location = new System.Drawing.Point(583, 51);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(38, 13);
            this.lblHouse.TabIndex = 14;
            this.lblHouse.Text = "House";
            this.lblHouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplit.AutoSize = true;
            this.lblSplit.BackColor = System.Drawing.Color.Transparent;
            this.lblSplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSplit.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSplit.Location = new System.Drawing.Point(645, 50);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(27, 13);
            this.lblSplit.TabIndex = 16;
            this.lblSplit.Text = "Split";
            this.lblSplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAvailable
            // 
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAvailable.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblAvailable.Location = new System.Drawing.Point(18, 60);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(88, 13);
            this.lblAvailable.TabIndex = 4;
            this.lblAvailable.Text = "Pieces Available:";
            this.lblAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblLocation.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocation.Location = new System.Drawing.Point(202, 60);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(109, 13);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Text = "Warehouse Location:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbmGoodsOnHand
            // 
            this.cbmGoodsOnHand.BoundType = typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject);
            this.cbmGoodsOnHand.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAvailable, typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject), "Available"));
            this.cbmGoodsOnHand.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLocation, typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject), "Location"));
            this.cbmGoodsOnHand.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject), "AirWayBillHouse"));
            this.cbmGoodsOnHand.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplit, typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject), "AirWaybillSplitReference"));
            this.cbmGoodsOnHand.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGoodsDescription, typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject), "GoodsDescription"));
            this.cbmGoodsOnHand.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWarehouseLocationRef, typeof(CYRETIX.Sequoia.Client.Erts.GoodsOnHand.ErtsGoodsOnHandListViewObject), "WarehouseLocationReference"));
            // 
            // txtWarehouseLocationRef
            // 
            this.txtWarehouseLocationRef.BackColor = System.Drawing.Color.White;
            this.txtWarehouseLocationRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWarehouseLocationRef.Location = new System.Drawing.Point(314, 80);
            this.txtWarehouseLocationRef.MaxLength = 50;
            this.txtWarehouseLocationRef.Name = "txtWarehouseLocationRef";
            this.txtWarehouseLocationRef.Size = new System.Drawing.Size(134, 13);
            this.txtWarehouseLocationRef.TabIndex = 9;
            // 
            // lblWarehouseLocationRef
            // 
            this.lblWarehouseLocationRef.AutoSize = true;
            this.lblWarehouseLocationRef.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouseLocationRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblWarehouseLocationRef.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblWarehouseLocationRef.Location = new System.Drawing.Point(149, 80);
            this.lblWarehouseLocationRef.Name = "lblWarehouseLocationRef";
            this.lblWarehouseLocationRef.Size = new System.Drawing.Size(162, 13);
            this.lblWarehouseLocationRef.TabIndex = 8;
            this.lblWarehouseLocationRef.Text = "Warehouse Location Reference:";
            // 
            // GoodsOnHandSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtWarehouseLocationRef);
            this.Controls.Add(this.lblWarehouseLocationRef);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtAvailable);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblAvailable);
            this.Controls.Add(this.txtSplit);
            this.Controls.Add(this.txtHouse);
            this.Controls.Add(this.txtMaster);
            this.Controls.Add(this.txtShed);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.lblHouse);
            this.Controls.Add(this.txtGoodsDescription);
            this.Controls.Add(this.lblGoodsDescriptionCaption);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtGoodsOnHand);
            this.Controls.Add(this.lblMaster);
            this.Controls.Add(this.lblShed);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "GoodsOnHandSummaryView";
            this.Size = new System.Drawing.Size(700, 100);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsOnHand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmGoodsOnHand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource;
        private FensaFen.UI.WinForms.ControlBindingManager cbmGoodsOnHand;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblShed;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGoodsOnHand;
        private System.Windows.Forms.Panel panel1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblGoodsDescriptionCaption;
        private System.Windows.Forms.TextBox txtGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblHouse;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblSplit;
        private System.Windows.Forms.TextBox txtShed;
        private System.Windows.Forms.TextBox txtMaster;
        private System.Windows.Forms.TextBox txtHouse;
        private System.Windows.Forms.TextBox txtSplit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblAvailable;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblLocation;
        private System.Windows.Forms.TextBox txtAvailable;
        private System.Windows.Forms.TextBox txtLocation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblWarehouseLocationRef;
        private System.Windows.Forms.TextBox txtWarehouseLocationRef;
    }
}
