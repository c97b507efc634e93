namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask
{
    partial class WarehouseJobTaskView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseJobTaskView));
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.IsReadOnly);
            this.tlpStockSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarehouseId = new DevExpress.XtraEditors.LabelControl();
            this.dblWarehouseId = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblStockId = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblIntoWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.dblIntoWarehouse = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmTaskSummary = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.bmBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnOpenStockRecord = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpStockSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblWarehouseId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStockId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblIntoWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTaskSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(533, 26);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.OnWarehouseJobTaskViewDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // tlpStockSummary
            // 
            this.tlpStockSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockSummary.ColumnCount = 4;
            this.tlpStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpStockSummary.Controls.Add(this.lblWarehouseId, 0, 1);
            this.tlpStockSummary.Controls.Add(this.dblWarehouseId, 1, 1);
            this.tlpStockSummary.Controls.Add(this.dblStockId, 0, 0);
            this.tlpStockSummary.Controls.Add(this.lblIntoWarehouse, 2, 1);
            this.tlpStockSummary.Controls.Add(this.dblIntoWarehouse, 3, 1);
            this.tlpStockSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpStockSummary.Name = "tlpStockSummary";
            this.tlpStockSummary.RowCount = 3;
            this.tlpStockSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStockSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockSummary.Size = new System.Drawing.Size(528, 66);
            this.tlpStockSummary.TabIndex = 3;
            this.tlpStockSummary.DoubleClick += new System.EventHandler(this.OnWarehouseJobTaskViewDoubleClick);
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblWarehouseId.Appearance.Options.UseForeColor = true;
            this.lblWarehouseId.Location = new System.Drawing.Point(14, 29);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(73, 13);
            this.lblWarehouseId.TabIndex = 42;
            this.lblWarehouseId.Text = "Warehouse ID:";
            this.lblWarehouseId.DoubleClick += new System.EventHandler(this.OnWarehouseJobTaskViewDoubleClick);
            // 
            // dblWarehouseId
            // 
            this.dblWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblWarehouseId.Location = new System.Drawing.Point(90, 27);
            this.dblWarehouseId.Margin = new System.Windows.Forms.Padding(0);
            this.dblWarehouseId.Name = "dblWarehouseId";
            this.dblWarehouseId.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblWarehouseId.Properties.Appearance.Options.UseBackColor = true;
            this.dblWarehouseId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblWarehouseId.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblWarehouseId.Size = new System.Drawing.Size(208, 18);
            this.dblWarehouseId.TabIndex = 43;
            this.dblWarehouseId.TabStop = false;
            this.dblWarehouseId.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // dblStockId
            // 
            this.dblStockId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockSummary.SetColumnSpan(this.dblStockId, 2);
            this.dblStockId.Location = new System.Drawing.Point(0, 0);
            this.dblStockId.Margin = new System.Windows.Forms.Padding(0);
            this.dblStockId.Name = "dblStockId";
            this.dblStockId.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblStockId.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblStockId.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblStockId.Properties.Appearance.Options.UseBackColor = true;
            this.dblStockId.Properties.Appearance.Options.UseFont = true;
            this.dblStockId.Properties.Appearance.Options.UseForeColor = true;
            this.dblStockId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStockId.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStockId.Size = new System.Drawing.Size(298, 28);
            this.dblStockId.TabIndex = 45;
            this.dblStockId.TabStop = false;
            this.dblStockId.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // lblIntoWarehouse
            // 
            this.lblIntoWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIntoWarehouse.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblIntoWarehouse.Appearance.Options.UseForeColor = true;
            this.lblIntoWarehouse.Location = new System.Drawing.Point(305, 29);
            this.lblIntoWarehouse.Name = "lblIntoWarehouse";
            this.lblIntoWarehouse.Size = new System.Drawing.Size(80, 13);
            this.lblIntoWarehouse.TabIndex = 54;
            this.lblIntoWarehouse.Text = "Into warehouse:";
            this.lblIntoWarehouse.DoubleClick += new System.EventHandler(this.OnWarehouseJobTaskViewDoubleClick);
            // 
            // dblIntoWarehouse
            // 
            this.dblIntoWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblIntoWarehouse.Location = new System.Drawing.Point(388, 27);
            this.dblIntoWarehouse.Margin = new System.Windows.Forms.Padding(0);
            this.dblIntoWarehouse.Name = "dblIntoWarehouse";
            this.dblIntoWarehouse.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblIntoWarehouse.Properties.Appearance.Options.UseBackColor = true;
            this.dblIntoWarehouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblIntoWarehouse.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblIntoWarehouse.Size = new System.Drawing.Size(140, 18);
            this.dblIntoWarehouse.TabIndex = 55;
            this.dblIntoWarehouse.TabStop = false;
            this.dblIntoWarehouse.DoubleClick += new System.EventHandler(this.DataLabelDoubleClick);
            // 
            // cbmTaskSummary
            // 
            this.cbmTaskSummary.BoundType = typeof(CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask.CustomsWarehouseJobTaskStatusViewObject);
            dateConverter1.FormatString = "g";
            this.cbmTaskSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblWarehouseId, typeof(CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask.CustomsWarehouseJobTaskStatusViewObject), "WarehouseId"));
            this.cbmTaskSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblIntoWarehouse, typeof(CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask.CustomsWarehouseJobTaskStatusViewObject), "IntoWarehouseDateTime", dateConverter1));
            this.cbmTaskSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblStockId, typeof(CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask.CustomsWarehouseJobTaskStatusViewObject), "StockNumber"));
            // 
            // bmBarManager
            // 
            this.bmBarManager.DockControls.Add(this.barDockControlTop);
            this.bmBarManager.DockControls.Add(this.barDockControlBottom);
            this.bmBarManager.DockControls.Add(this.barDockControlLeft);
            this.bmBarManager.DockControls.Add(this.barDockControlRight);
            this.bmBarManager.Form = this;
            this.bmBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenStockRecord});
            this.bmBarManager.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(593, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 94);
            this.barDockControlBottom.Size = new System.Drawing.Size(593, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 94);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(593, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 94);
            // 
            // btnOpenStockRecord
            // 
            this.btnOpenStockRecord.Caption = "Open Stock Record";
            this.btnOpenStockRecord.Id = 0;
            this.btnOpenStockRecord.Name = "btnOpenStockRecord";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenStockRecord)});
            this.mnuTaskContextMenu.Manager = this.bmBarManager;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // WarehouseJobTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpStockSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WarehouseJobTaskView";
            this.bmBarManager.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(593, 94);
            this.DoubleClick += new System.EventHandler(this.OnWarehouseJobTaskViewDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.tlpStockSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpStockSummary.ResumeLayout(false);
            this.tlpStockSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblWarehouseId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStockId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblIntoWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTaskSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpStockSummary;
        private DevExpress.XtraEditors.LabelControl lblWarehouseId;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblWarehouseId;
        private DevExpress.XtraEditors.LabelControl lblIntoWarehouse;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStockId;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblIntoWarehouse;
        private FensaFen.UI.WinForms.ControlBindingManager cbmTaskSummary;
        private DevExpress.XtraBars.BarManager bmBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnOpenStockRecord;
    }
}
