namespace CYRETIX.Sequoia.Client.Customs.UK.FecFailures
{
    partial class FecConfirmationDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grdFecConfirmation = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dtbFecConfirmation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.gbmFecFailures = new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdFecConfirmation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbmFecFailures)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirm.Location = new System.Drawing.Point(140, 336);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 336);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // grdFecConfirmation
            // 
            this.grdFecConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdFecConfirmation.Location = new System.Drawing.Point(14, 60);
            this.grdFecConfirmation.MainView = this.gridView1;
            this.grdFecConfirmation.Name = "grdFecConfirmation";
            this.grdFecConfirmation.Size = new System.Drawing.Size(282, 268);
            this.grdFecConfirmation.TabIndex = 2;
            this.grdFecConfirmation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView1.GridControl = this.grdFecConfirmation;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Failure";
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 245;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "Confirmed";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.ShowCaption = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 33;
            // 
            // dtbFecConfirmation
            // 
            this.dtbFecConfirmation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbFecConfirmation.Description = "Tick the boxes to confirm the queries.";
            this.dtbFecConfirmation.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbFecConfirmation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbFecConfirmation.Location = new System.Drawing.Point(0, 0);
            this.dtbFecConfirmation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbFecConfirmation.Name = "dtbFecConfirmation";
            this.dtbFecConfirmation.Size = new System.Drawing.Size(310, 50);
            this.dtbFecConfirmation.TabIndex = 3;
            this.dtbFecConfirmation.Title = "CHIEF FEC Confirmation";
            // 
            // gbmFecFailures
            // 
            this.gbmFecFailures.BoundType = typeof(CYRETIX.Sequoia.Client.Customs.UK.FecFailures.FecFailureDialogRow);
            this.gbmFecFailures.ColumnView = this.gridView1;
            this.gbmFecFailures.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("Failure", typeof(CYRETIX.Sequoia.Client.Customs.UK.FecFailures.FecFailureDialogRow), "Name", typeof(DevExpress.XtraEditors.TextEdit)));
            this.gbmFecFailures.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("", typeof(CYRETIX.Sequoia.Client.Customs.UK.FecFailures.FecFailureDialogRow), "Confirmed", typeof(DevExpress.XtraEditors.CheckEdit)));
            this.gbmFecFailures.DisableColorAdjustment = false;
            // 
            // FecConfirmationDialog
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 366);
            this.Controls.Add(this.dtbFecConfirmation);
            this.Controls.Add(this.grdFecConfirmation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FecConfirmationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chief FEC Confirmation";
            ((System.ComponentModel.ISupportInitialize)(this.grdFecConfirmation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbmFecFailures)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl grdFecConfirmation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbFecConfirmation;
        private FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager gbmFecFailures;
    }
}
