namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.AgentInventorySummary
{
    partial class JobCostingAgentInventoryEntitySummaryView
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
            this.lblVoyageFlightValue = new DevExpress.XtraEditors.LabelControl();
            this.lblHouseValue = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterValue = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeightValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.lblFlight = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.lblAgentInventoryDetail = new DevExpress.XtraEditors.LabelControl();
            this.lblLocationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblOriginValue = new DevExpress.XtraEditors.LabelControl();
            this.lblPackagesValue = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.lblSplitValue = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.Controls.Add(this.lblVoyageFlightValue, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblHouseValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMasterValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossWeightValue, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblDestinationValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblLocation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOrigin, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDestination, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblGrossWeight, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblPackages, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblFlight, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblMaster, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblHouse, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAgentInventoryDetail, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLocationValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOriginValue, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblPackagesValue, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblSplitValue, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSplit, 3, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(391, 216);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblVoyageFlightValue
            // 
            this.lblVoyageFlightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoyageFlightValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblVoyageFlightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblVoyageFlightValue, 3);
            this.lblVoyageFlightValue.Location = new System.Drawing.Point(72, 196);
            this.lblVoyageFlightValue.Name = "lblVoyageFlightValue";
            this.lblVoyageFlightValue.Size = new System.Drawing.Size(263, 13);
            this.lblVoyageFlightValue.TabIndex = 28;
            // 
            // lblHouseValue
            // 
            this.lblHouseValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouseValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblHouseValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblHouseValue, 2);
            this.lblHouseValue.Location = new System.Drawing.Point(72, 88);
            this.lblHouseValue.Name = "lblHouseValue";
            this.lblHouseValue.Size = new System.Drawing.Size(230, 13);
            this.lblHouseValue.TabIndex = 27;
            // 
            // lblMasterValue
            // 
            this.lblMasterValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasterValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblMasterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblMasterValue, 3);
            this.lblMasterValue.Location = new System.Drawing.Point(72, 61);
            this.lblMasterValue.Name = "lblMasterValue";
            this.lblMasterValue.Size = new System.Drawing.Size(263, 13);
            this.lblMasterValue.TabIndex = 26;
            // 
            // lblGrossWeightValue
            // 
            this.lblGrossWeightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeightValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblGrossWeightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossWeightValue.Location = new System.Drawing.Point(341, 169);
            this.lblGrossWeightValue.Name = "lblGrossWeightValue";
            this.lblGrossWeightValue.Size = new System.Drawing.Size(47, 13);
            this.lblGrossWeightValue.TabIndex = 19;
            // 
            // lblDestinationValue
            // 
            this.lblDestinationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDestinationValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDestinationValue, 3);
            this.lblDestinationValue.Location = new System.Drawing.Point(72, 142);
            this.lblDestinationValue.Name = "lblDestinationValue";
            this.lblDestinationValue.Size = new System.Drawing.Size(263, 13);
            this.lblDestinationValue.TabIndex = 14;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocation.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLocation.Location = new System.Drawing.Point(3, 34);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(63, 13);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Location:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrigin.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrigin.Location = new System.Drawing.Point(3, 115);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(63, 13);
            this.lblOrigin.TabIndex = 6;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestination.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestination.Location = new System.Drawing.Point(3, 142);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(63, 13);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Destination:";
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblGrossWeight, 2);
            this.lblGrossWeight.Location = new System.Drawing.Point(265, 169);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(70, 13);
            this.lblGrossWeight.TabIndex = 17;
            this.lblGrossWeight.Text = "Gross Weight:";
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackages.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackages.Location = new System.Drawing.Point(3, 169);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(63, 13);
            this.lblPackages.TabIndex = 18;
            this.lblPackages.Text = "Packages:";
            // 
            // lblFlight
            // 
            this.lblFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlight.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblFlight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFlight.Location = new System.Drawing.Point(3, 196);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Size = new System.Drawing.Size(63, 13);
            this.lblFlight.TabIndex = 19;
            this.lblFlight.Text = "Flight:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMaster.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaster.Location = new System.Drawing.Point(3, 61);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(63, 13);
            this.lblMaster.TabIndex = 20;
            this.lblMaster.Text = "Master:";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouse.Location = new System.Drawing.Point(3, 88);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(63, 13);
            this.lblHouse.TabIndex = 21;
            this.lblHouse.Text = "House:";
            // 
            // lblAgentInventoryDetail
            // 
            this.lblAgentInventoryDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAgentInventoryDetail.Appearance.Font = new System.Drawing.Font("Calibri", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblAgentInventoryDetail.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAgentInventoryDetail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tableLayoutPanel1.SetColumnSpan(this.lblAgentInventoryDetail, 3);
            this.lblAgentInventoryDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAgentInventoryDetail.Location = new System.Drawing.Point(72, 3);
            this.lblAgentInventoryDetail.Name = "lblAgentInventoryDetail";
            this.lblAgentInventoryDetail.Size = new System.Drawing.Size(187, 23);
            this.lblAgentInventoryDetail.TabIndex = 22;
            this.lblAgentInventoryDetail.Text = "Agent Inventory details";
            this.lblAgentInventoryDetail.Click += new System.EventHandler(this.OnAgentInventoryDetailsClick);
            // 
            // lblLocationValue
            // 
            this.lblLocationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocationValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblLocationValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblLocationValue, 3);
            this.lblLocationValue.Location = new System.Drawing.Point(72, 34);
            this.lblLocationValue.Name = "lblLocationValue";
            this.lblLocationValue.Size = new System.Drawing.Size(263, 13);
            this.lblLocationValue.TabIndex = 23;
            // 
            // lblOriginValue
            // 
            this.lblOriginValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblOriginValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.lblOriginValue, 3);
            this.lblOriginValue.Location = new System.Drawing.Point(72, 115);
            this.lblOriginValue.Name = "lblOriginValue";
            this.lblOriginValue.Size = new System.Drawing.Size(263, 13);
            this.lblOriginValue.TabIndex = 24;
            // 
            // lblPackagesValue
            // 
            this.lblPackagesValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPackagesValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblPackagesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackagesValue.Location = new System.Drawing.Point(72, 169);
            this.lblPackagesValue.Name = "lblPackagesValue";
            this.lblPackagesValue.Size = new System.Drawing.Size(187, 13);
            this.lblPackagesValue.TabIndex = 25;
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblSplit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSplit.Location = new System.Drawing.Point(308, 88);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(27, 13);
            this.lblSplit.TabIndex = 29;
            this.lblSplit.Text = "Split:";
            // 
            // lblSplitValue
            // 
            this.lblSplitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplitValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblSplitValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSplitValue.Location = new System.Drawing.Point(341, 88);
            this.lblSplitValue.Name = "lblSplitValue";
            this.lblSplitValue.Size = new System.Drawing.Size(47, 13);
            this.lblSplitValue.TabIndex = 30;
            // 
            // JobCostingAgentInventoryEntitySummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "JobCostingAgentInventoryEntitySummaryView";
            this.Size = new System.Drawing.Size(405, 231);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraEditors.LabelControl lblOrigin;
        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.LabelControl lblGrossWeight;
        private DevExpress.XtraEditors.LabelControl lblPackages;
        private DevExpress.XtraEditors.LabelControl lblFlight;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private DevExpress.XtraEditors.LabelControl lblAgentInventoryDetail;
        private DevExpress.XtraEditors.LabelControl lblLocationValue;
        private DevExpress.XtraEditors.LabelControl lblOriginValue;
        private DevExpress.XtraEditors.LabelControl lblDestinationValue;
        private DevExpress.XtraEditors.LabelControl lblPackagesValue;
        private DevExpress.XtraEditors.LabelControl lblVoyageFlightValue;
        private DevExpress.XtraEditors.LabelControl lblHouseValue;
        private DevExpress.XtraEditors.LabelControl lblMasterValue;
        private DevExpress.XtraEditors.LabelControl lblGrossWeightValue;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private DevExpress.XtraEditors.LabelControl lblSplitValue;
    }
}
