namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ConsolidationSummary
{
    partial class JobCostingConsolidationEntitySummaryView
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVesselFlightValue = new DevExpress.XtraEditors.LabelControl();
            this.lblHouseValue = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterValue = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeightValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.lblVesselFlight = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblConsolidationDetail = new DevExpress.XtraEditors.LabelControl();
            this.lblCategoryValue = new DevExpress.XtraEditors.LabelControl();
            this.lblOriginValue = new DevExpress.XtraEditors.LabelControl();
            this.lblPackagesValue = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.Controls.Add(this.lblVesselFlightValue, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblHouseValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMasterValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossWeightValue, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblDestinationValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCategory, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOrigin, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDestination, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossWeight, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblPackages, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblVesselFlight, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblMaster, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblHouse, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblConsolidationDetail, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCategoryValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOriginValue, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPackagesValue, 1, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(409, 220);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblVesselFlightValue
            // 
            this.lblVesselFlightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVesselFlightValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblVesselFlightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblVesselFlightValue, 3);
            this.lblVesselFlightValue.Location = new System.Drawing.Point(103, 196);
            this.lblVesselFlightValue.Name = "lblVesselFlightValue";
            this.lblVesselFlightValue.Size = new System.Drawing.Size(303, 13);
            this.lblVesselFlightValue.TabIndex = 28;
            // 
            // lblHouseValue
            // 
            this.lblHouseValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouseValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblHouseValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblHouseValue, 3);
            this.lblHouseValue.Location = new System.Drawing.Point(103, 88);
            this.lblHouseValue.Name = "lblHouseValue";
            this.lblHouseValue.Size = new System.Drawing.Size(303, 13);
            this.lblHouseValue.TabIndex = 27;
            // 
            // lblMasterValue
            // 
            this.lblMasterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasterValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblMasterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblMasterValue, 3);
            this.lblMasterValue.Location = new System.Drawing.Point(103, 61);
            this.lblMasterValue.Name = "lblMasterValue";
            this.lblMasterValue.Size = new System.Drawing.Size(303, 13);
            this.lblMasterValue.TabIndex = 26;
            // 
            // lblGrossWeightValue
            // 
            this.lblGrossWeightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeightValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblGrossWeightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGrossWeightValue.Location = new System.Drawing.Point(346, 169);
            this.lblGrossWeightValue.Name = "lblGrossWeightValue";
            this.lblGrossWeightValue.Size = new System.Drawing.Size(60, 13);
            this.lblGrossWeightValue.TabIndex = 19;
            // 
            // lblDestinationValue
            // 
            this.lblDestinationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDestinationValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDestinationValue, 3);
            this.lblDestinationValue.Location = new System.Drawing.Point(103, 142);
            this.lblDestinationValue.Name = "lblDestinationValue";
            this.lblDestinationValue.Size = new System.Drawing.Size(303, 13);
            this.lblDestinationValue.TabIndex = 14;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategory.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCategory.Location = new System.Drawing.Point(3, 34);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(94, 13);
            this.lblCategory.TabIndex = 2;
            this.lblCategory.Text = "Category:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrigin.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOrigin.Location = new System.Drawing.Point(3, 115);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(94, 13);
            this.lblOrigin.TabIndex = 6;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestination.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDestination.Location = new System.Drawing.Point(3, 142);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(94, 13);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Destination:";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGrossWeight.Location = new System.Drawing.Point(267, 169);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(73, 13);
            this.lblGrossWeight.TabIndex = 17;
            this.lblGrossWeight.Text = "Gross Weight:";
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackages.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPackages.Location = new System.Drawing.Point(3, 169);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(94, 13);
            this.lblPackages.TabIndex = 18;
            this.lblPackages.Text = "Packages:";
            // 
            // lblVesselFlight
            // 
            this.lblVesselFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVesselFlight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblVesselFlight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVesselFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVesselFlight.Location = new System.Drawing.Point(3, 196);
            this.lblVesselFlight.Name = "lblVesselFlight";
            this.lblVesselFlight.Size = new System.Drawing.Size(94, 13);
            this.lblVesselFlight.TabIndex = 19;
            this.lblVesselFlight.Text = "Vessel/Flight:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMaster.Location = new System.Drawing.Point(3, 61);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(94, 13);
            this.lblMaster.TabIndex = 20;
            this.lblMaster.Text = "Master:";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHouse.Location = new System.Drawing.Point(3, 88);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(94, 13);
            this.lblHouse.TabIndex = 21;
            this.lblHouse.Text = "House:";
            // 
            // lblConsolidationDetail
            // 
            this.lblConsolidationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsolidationDetail.Appearance.Font = new System.Drawing.Font("Calibri", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblConsolidationDetail.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsolidationDetail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tableLayoutPanel1.SetColumnSpan(this.lblConsolidationDetail, 3);
            this.lblConsolidationDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsolidationDetail.Location = new System.Drawing.Point(103, 3);
            this.lblConsolidationDetail.Name = "lblConsolidationDetail";
            this.lblConsolidationDetail.Size = new System.Drawing.Size(167, 23);
            this.lblConsolidationDetail.TabIndex = 22;
            this.lblConsolidationDetail.Text = "Consolidation details";
            this.lblConsolidationDetail.Click += new System.EventHandler(this.OnConsolidationDetailsClick);
            // 
            // lblCategoryValue
            // 
            this.lblCategoryValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategoryValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblCategoryValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblCategoryValue, 3);
            this.lblCategoryValue.Location = new System.Drawing.Point(103, 34);
            this.lblCategoryValue.Name = "lblCategoryValue";
            this.lblCategoryValue.Size = new System.Drawing.Size(303, 13);
            this.lblCategoryValue.TabIndex = 23;
            // 
            // lblOriginValue
            // 
            this.lblOriginValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblOriginValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblOriginValue, 3);
            this.lblOriginValue.Location = new System.Drawing.Point(103, 115);
            this.lblOriginValue.Name = "lblOriginValue";
            this.lblOriginValue.Size = new System.Drawing.Size(303, 13);
            this.lblOriginValue.TabIndex = 24;
            // 
            // lblPackagesValue
            // 
            this.lblPackagesValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackagesValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblPackagesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPackagesValue.Location = new System.Drawing.Point(103, 169);
            this.lblPackagesValue.Name = "lblPackagesValue";
            this.lblPackagesValue.Size = new System.Drawing.Size(158, 13);
            this.lblPackagesValue.TabIndex = 25;
            // 
            // JobCostingConsolidationEntitySummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "JobCostingConsolidationEntitySummaryView";
            this.Size = new System.Drawing.Size(423, 236);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblVesselFlight;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private DevExpress.XtraEditors.LabelControl lblConsolidationDetail;
        private DevExpress.XtraEditors.LabelControl lblCategoryValue;
        private DevExpress.XtraEditors.LabelControl lblOriginValue;
        private DevExpress.XtraEditors.LabelControl lblDestinationValue;
        private DevExpress.XtraEditors.LabelControl lblPackagesValue;
        private DevExpress.XtraEditors.LabelControl lblVesselFlightValue;
        private DevExpress.XtraEditors.LabelControl lblHouseValue;
        private DevExpress.XtraEditors.LabelControl lblMasterValue;
        private DevExpress.XtraEditors.LabelControl lblGrossWeightValue;
    }
}
