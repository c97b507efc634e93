namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce
{
    partial class AccountNoteAlertForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Deserialize and initialize components.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.dtbAccountNotes = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.xbmAlerts = new FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager(this.components);
            this.gvAlerts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAlertType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAlerts = new DevExpress.XtraGrid.GridControl();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xbmAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbAccountNotes
            // 
            this.dtbAccountNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbAccountNotes.Description = "Alerts have been detected for the Accounts listed below";
            this.dtbAccountNotes.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbAccountNotes.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.dtbAccountNotes.Location = new System.Drawing.Point(0, 0);
            this.dtbAccountNotes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtbAccountNotes.Name = "dtbAccountNotes";
            this.dtbAccountNotes.Size = new System.Drawing.Size(610, 50);
            this.dtbAccountNotes.TabIndex = 0;
            this.dtbAccountNotes.Title = "Account Notes Alert";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(523, 202);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.OkClick);
            // 
            // xbmAlerts
            // 
            this.xbmAlerts.ColumnView = this.gvAlerts;
            this.xbmAlerts.DisableColorAdjustment = false;
            // 
            // gvAlerts
            // 
            // 
            // gvAlerts.Appearance
            // 
            this.gvAlerts.Appearance.RowSeparator.BackColor = System.Drawing.Color.Black;
            this.gvAlerts.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gvAlerts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAlertType,
            this.colNameColumn,
            this.colNotes});
            this.gvAlerts.GridControl = this.gcAlerts;
            this.gvAlerts.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gvAlerts.Name = "gvAlerts";
            // 
            // gvAlerts.OptionsBehavior
            // 
            this.gvAlerts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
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
            this.gvAlerts.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            this.gvAlerts.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvAlerts.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.CustomUnboundColumnDataHandler);
            // 
            // colAlertType
            // 
            this.colAlertType.Caption = "Level";
            this.colAlertType.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colAlertType.FieldName = "Image";
            this.colAlertType.Name = "colAlertType";
            this.colAlertType.OptionsColumn.AllowEdit = false;
            this.colAlertType.OptionsColumn.AllowFocus = false;
            this.colAlertType.OptionsColumn.AllowIncrementalSearch = false;
            this.colAlertType.OptionsColumn.AllowMove = false;
            this.colAlertType.OptionsColumn.AllowShowHide = false;
            this.colAlertType.OptionsColumn.ShowInCustomizationForm = false;
            this.colAlertType.OptionsColumn.TabStop = false;
            this.colAlertType.OptionsFilter.AllowAutoFilter = false;
            this.colAlertType.OptionsFilter.AllowFilter = false;
            this.colAlertType.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colAlertType.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colAlertType.Visible = true;
            this.colAlertType.VisibleIndex = 0;
            this.colAlertType.Width = 71;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // colNameColumn
            // 
            this.colNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.colNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNameColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.colNameColumn.FieldName = "Name";
            this.colNameColumn.Name = "colNameColumn";
            this.colNameColumn.OptionsColumn.AllowEdit = false;
            this.colNameColumn.OptionsColumn.AllowFocus = false;
            this.colNameColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.colNameColumn.OptionsColumn.AllowMove = false;
            this.colNameColumn.OptionsColumn.AllowShowHide = false;
            this.colNameColumn.OptionsColumn.ReadOnly = true;
            this.colNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.colNameColumn.OptionsColumn.TabStop = false;
            this.colNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.colNameColumn.OptionsFilter.AllowFilter = false;
            this.colNameColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colNameColumn.Visible = true;
            this.colNameColumn.VisibleIndex = 1;
            this.colNameColumn.Width = 129;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colNotes
            // 
            this.colNotes.AppearanceCell.Options.UseTextOptions = true;
            this.colNotes.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNotes.Caption = "Note";
            this.colNotes.FieldName = "ClientNote";
            this.colNotes.Name = "colNotes";
            this.colNotes.OptionsColumn.AllowEdit = false;
            this.colNotes.OptionsColumn.AllowFocus = false;
            this.colNotes.OptionsColumn.AllowIncrementalSearch = false;
            this.colNotes.OptionsColumn.AllowMove = false;
            this.colNotes.OptionsColumn.AllowShowHide = false;
            this.colNotes.OptionsColumn.ShowInCustomizationForm = false;
            this.colNotes.OptionsColumn.TabStop = false;
            this.colNotes.OptionsFilter.AllowAutoFilter = false;
            this.colNotes.OptionsFilter.AllowFilter = false;
            this.colNotes.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colNotes.Visible = true;
            this.colNotes.VisibleIndex = 2;
            this.colNotes.Width = 381;
            // 
            // gcAlerts
            // 
            this.gcAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAlerts.Location = new System.Drawing.Point(13, 58);
            this.gcAlerts.MainView = this.gvAlerts;
            this.gcAlerts.Name = "gcAlerts";
            this.gcAlerts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemPictureEdit1});
            this.gcAlerts.Size = new System.Drawing.Size(585, 128);
            this.gcAlerts.TabIndex = 2;
            this.gcAlerts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAlerts});
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // AccountNoteAlertForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(610, 237);
            this.Controls.Add(this.gcAlerts);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dtbAccountNotes);
            this.Name = "AccountNoteAlertForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account  Alerts";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.xbmAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbAccountNotes;
		private DevExpress.XtraEditors.SimpleButton btnOk;
        private FensaFen.UI.WinForms.DevExpressControls.XtraGridBindingManager xbmAlerts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAlerts;
        private DevExpress.XtraGrid.Columns.GridColumn colNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn colAlertType;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraGrid.GridControl gcAlerts;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
    }
}
