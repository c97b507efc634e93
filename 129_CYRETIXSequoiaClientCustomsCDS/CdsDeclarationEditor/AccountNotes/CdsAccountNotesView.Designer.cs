namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes
{
    partial class CdsAccountNotesView
    {
        #region Visual Designer generated code - Do not edit manually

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbAccountNotes = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gvAlerts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAlertType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbAccountNotes
            // 
            this.dtbAccountNotes.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dtbAccountNotes.Description = "Alerts have been detected for the Accounts listed below";
            this.dtbAccountNotes.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbAccountNotes.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbAccountNotes.Location = new System.Drawing.Point(0, 0);
            this.dtbAccountNotes.Margin = new System.Windows.Forms.Padding(4);
            this.dtbAccountNotes.Name = "dtbAccountNotes";
            this.dtbAccountNotes.Size = new System.Drawing.Size(523, 50);
            this.dtbAccountNotes.TabIndex = 2;
            this.dtbAccountNotes.Title = "Account Notes Alert";
            this.dtbAccountNotes.UseWaitCursor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(442, 267);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.OnCloseForm);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(8, 58);
            this.gridControl1.MainView = this.gvAlerts;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEdit1});
            this.gridControl1.Size = new System.Drawing.Size(507, 201);
            this.gridControl1.TabIndex = 8;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAlerts});
            // 
            // gvAlerts
            // 
            this.gvAlerts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAlertType,
            this.colNameColumn,
            this.colNotes});
            this.gvAlerts.GridControl = this.gridControl1;
            this.gvAlerts.Name = "gvAlerts";
            this.gvAlerts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvAlerts.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvAlerts.OptionsCustomization.AllowColumnMoving = false;
            this.gvAlerts.OptionsCustomization.AllowFilter = false;
            this.gvAlerts.OptionsCustomization.AllowGroup = false;
            this.gvAlerts.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvAlerts.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvAlerts.OptionsFilter.AllowFilterEditor = false;
            this.gvAlerts.OptionsFilter.AllowMRUFilterList = false;
            this.gvAlerts.OptionsMenu.EnableColumnMenu = false;
            this.gvAlerts.OptionsMenu.EnableFooterMenu = false;
            this.gvAlerts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvAlerts.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvAlerts.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvAlerts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAlerts.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvAlerts.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvAlerts.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAlerts.OptionsView.RowAutoHeight = true;
            this.gvAlerts.OptionsView.ShowGroupPanel = false;
            this.gvAlerts.OptionsView.ShowIndicator = false;
            this.gvAlerts.OptionsView.ShowVertLines = false;
            // 
            // colAlertType
            // 
            this.colAlertType.Caption = "Level";
            this.colAlertType.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colAlertType.FieldName = "Level";
            this.colAlertType.MaxWidth = 50;
            this.colAlertType.MinWidth = 50;
            this.colAlertType.Name = "colAlertType";
            this.colAlertType.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colAlertType.Visible = true;
            this.colAlertType.VisibleIndex = 0;
            this.colAlertType.Width = 50;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // colNameColumn
            // 
            this.colNameColumn.Caption = "Name";
            this.colNameColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.colNameColumn.FieldName = "Name";
            this.colNameColumn.MaxWidth = 120;
            this.colNameColumn.MinWidth = 120;
            this.colNameColumn.Name = "colNameColumn";
            this.colNameColumn.Visible = true;
            this.colNameColumn.VisibleIndex = 1;
            this.colNameColumn.Width = 120;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colNotes
            // 
            this.colNotes.Caption = "Note";
            this.colNotes.FieldName = "Note";
            this.colNotes.Name = "colNotes";
            this.colNotes.Visible = true;
            this.colNotes.VisibleIndex = 2;
            // 
            // CdsAccountNotesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dtbAccountNotes);
            this.Name = "CdsAccountNotesView";
            this.Size = new System.Drawing.Size(523, 298);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbAccountNotes;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAlerts;
        private DevExpress.XtraGrid.Columns.GridColumn colAlertType;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colNameColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    }
}
