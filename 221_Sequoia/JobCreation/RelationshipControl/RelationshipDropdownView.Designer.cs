namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
  partial class RelationshipDropdownView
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
      FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
      FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
      this.gbmCustomerRelationships = new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager(this.components);
      this.gvRelationships = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colConsignor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colConsignee = new DevExpress.XtraGrid.Columns.GridColumn();
      this.grdCustomerRelationships = new DevExpress.XtraGrid.GridControl();
      this.lblNoCustomerSet = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.gbmCustomerRelationships)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvRelationships)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdCustomerRelationships)).BeginInit();
      this.SuspendLayout();
      // 
      // gbmCustomerRelationships
      // 
      this.gbmCustomerRelationships.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountRelationship);
      this.gbmCustomerRelationships.ColumnView = this.gvRelationships;
      defaultConverter1.Editability = FensaFen.UI.Editability.None;
      defaultConverter2.Editability = FensaFen.UI.Editability.None;
      this.gbmCustomerRelationships.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("Consignor", typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountRelationship), "Consignor.ShortCode", defaultConverter1, typeof(DevExpress.XtraEditors.TextEdit)));
      this.gbmCustomerRelationships.Descriptors.Add(new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingDescriptor("Consignee", typeof(CYRETIX.Sequoia.BusinessObjectModel.AccountRelationship), "Consignee.ShortCode", defaultConverter2, typeof(DevExpress.XtraEditors.TextEdit)));
      this.gbmCustomerRelationships.DisableColorAdjustment = false;
      // 
      // gvRelationships
      // 
      this.gvRelationships.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colConsignor,
            this.colConsignee});
      this.gvRelationships.GridControl = this.grdCustomerRelationships;
      this.gvRelationships.Name = "gvRelationships";
      this.gvRelationships.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
      this.gvRelationships.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
      this.gvRelationships.OptionsCustomization.AllowColumnMoving = false;
      this.gvRelationships.OptionsCustomization.AllowColumnResizing = false;
      this.gvRelationships.OptionsCustomization.AllowFilter = false;
      this.gvRelationships.OptionsCustomization.AllowGroup = false;
      this.gvRelationships.OptionsCustomization.AllowQuickHideColumns = false;
      this.gvRelationships.OptionsDetail.AllowZoomDetail = false;
      this.gvRelationships.OptionsFilter.AllowColumnMRUFilterList = false;
      this.gvRelationships.OptionsFilter.AllowFilterEditor = false;
      this.gvRelationships.OptionsFilter.AllowMRUFilterList = false;
      this.gvRelationships.OptionsMenu.EnableColumnMenu = false;
      this.gvRelationships.OptionsMenu.EnableFooterMenu = false;
      this.gvRelationships.OptionsMenu.EnableGroupPanelMenu = false;
      this.gvRelationships.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
      this.gvRelationships.OptionsMenu.ShowGroupSortSummaryItems = false;
      this.gvRelationships.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gvRelationships.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gvRelationships.OptionsView.ShowGroupPanel = false;
      this.gvRelationships.OptionsView.ShowHorzLines = false;
      this.gvRelationships.OptionsView.ShowIndicator = false;
      this.gvRelationships.OptionsView.ShowVertLines = false;
      this.gvRelationships.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridViewKeyDown);
      this.gvRelationships.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridViewMouseDown);
      // 
      // colConsignor
      // 
      this.colConsignor.Caption = "Consignor";
      this.colConsignor.FieldName = "__Consignor_ShortCode";
      this.colConsignor.Name = "colConsignor";
      this.colConsignor.OptionsColumn.AllowEdit = false;
      this.colConsignor.Visible = true;
      this.colConsignor.VisibleIndex = 0;
      // 
      // colConsignee
      // 
      this.colConsignee.Caption = "Consignee";
      this.colConsignee.FieldName = "__Consignee_ShortCode";
      this.colConsignee.Name = "colConsignee";
      this.colConsignee.OptionsColumn.AllowEdit = false;
      this.colConsignee.Visible = true;
      this.colConsignee.VisibleIndex = 1;
      // 
      // grdCustomerRelationships
      // 
      this.grdCustomerRelationships.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdCustomerRelationships.Location = new System.Drawing.Point(0, 0);
      this.grdCustomerRelationships.MainView = this.gvRelationships;
      this.grdCustomerRelationships.Name = "grdCustomerRelationships";
      this.grdCustomerRelationships.Size = new System.Drawing.Size(500, 150);
      this.grdCustomerRelationships.TabIndex = 0;
      this.grdCustomerRelationships.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRelationships});
      // 
      // lblNoCustomerSet
      // 
      this.lblNoCustomerSet.Appearance.Options.UseTextOptions = true;
      this.lblNoCustomerSet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.lblNoCustomerSet.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblNoCustomerSet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.lblNoCustomerSet.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNoCustomerSet.Location = new System.Drawing.Point(0, 0);
      this.lblNoCustomerSet.Name = "lblNoCustomerSet";
      this.lblNoCustomerSet.Size = new System.Drawing.Size(500, 150);
      this.lblNoCustomerSet.TabIndex = 1;
      this.lblNoCustomerSet.Text = "Select a customer to view relationships.";
      // 
      // RelationshipDropdownView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grdCustomerRelationships);
      this.Controls.Add(this.lblNoCustomerSet);
      this.Name = "RelationshipDropdownView";
      this.Size = new System.Drawing.Size(500, 150);
      ((System.ComponentModel.ISupportInitialize)(this.gbmCustomerRelationships)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvRelationships)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdCustomerRelationships)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager gbmCustomerRelationships;
    private DevExpress.XtraGrid.Columns.GridColumn colConsignor;
    private DevExpress.XtraGrid.Columns.GridColumn colConsignee;
    private DevExpress.XtraEditors.LabelControl lblNoCustomerSet;
    private DevExpress.XtraGrid.Views.Grid.GridView gvRelationships;
    private DevExpress.XtraGrid.GridControl grdCustomerRelationships;
  }
}
