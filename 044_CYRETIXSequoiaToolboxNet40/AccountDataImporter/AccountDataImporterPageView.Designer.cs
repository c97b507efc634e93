namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    partial class AccountDataImporterPageView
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
            this.lblImportCromCsv = new System.Windows.Forms.Label();
            this.tlpUserContols = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.grdMainGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemValidationStatus = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShortCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEori = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colStreet1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStreet2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStreet3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelephone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefermentPrefix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefermentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefaultRepresentation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnImportFile = new DevExpress.XtraEditors.SimpleButton();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblUserContext = new DevExpress.XtraEditors.LabelControl();
            this.cboUserContext = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDataSource = new DevExpress.XtraEditors.LabelControl();
            this.beDataSource = new DevExpress.XtraEditors.ButtonEdit();
            this.btnImportData = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.popupNotificationManager = new CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager();
            this.tlpUserContols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemValidationStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUserContext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDataSource.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImportCromCsv
            // 
            this.lblImportCromCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportCromCsv.AutoSize = true;
            this.tlpUserContols.SetColumnSpan(this.lblImportCromCsv, 5);
            this.lblImportCromCsv.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportCromCsv.Location = new System.Drawing.Point(3, 4);
            this.lblImportCromCsv.Name = "lblImportCromCsv";
            this.lblImportCromCsv.Size = new System.Drawing.Size(635, 23);
            this.lblImportCromCsv.TabIndex = 4;
            this.lblImportCromCsv.Text = "Import Account Data From CSV file";
            this.lblImportCromCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpUserContols
            // 
            this.tlpUserContols.ColumnCount = 8;
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 322F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUserContols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpUserContols.Controls.Add(this.pnlGrid, 0, 3);
            this.tlpUserContols.Controls.Add(this.btnImportFile, 4, 1);
            this.tlpUserContols.Controls.Add(this.lblDescription, 0, 2);
            this.tlpUserContols.Controls.Add(this.lblImportCromCsv, 0, 0);
            this.tlpUserContols.Controls.Add(this.lblUserContext, 0, 1);
            this.tlpUserContols.Controls.Add(this.cboUserContext, 1, 1);
            this.tlpUserContols.Controls.Add(this.lblDataSource, 2, 1);
            this.tlpUserContols.Controls.Add(this.beDataSource, 3, 1);
            this.tlpUserContols.Controls.Add(this.btnImportData, 7, 4);
            this.tlpUserContols.Controls.Add(this.btnReset, 0, 4);
            this.tlpUserContols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpUserContols.Location = new System.Drawing.Point(0, 0);
            this.tlpUserContols.Name = "tlpUserContols";
            this.tlpUserContols.RowCount = 5;
            this.tlpUserContols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpUserContols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpUserContols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpUserContols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUserContols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpUserContols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpUserContols.Size = new System.Drawing.Size(1201, 614);
            this.tlpUserContols.TabIndex = 6;
            // 
            // pnlGrid
            // 
            this.tlpUserContols.SetColumnSpan(this.pnlGrid, 8);
            this.pnlGrid.Controls.Add(this.grdMainGrid);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 86);
            this.pnlGrid.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1201, 501);
            this.pnlGrid.TabIndex = 11;
            // 
            // grdMainGrid
            // 
            this.grdMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMainGrid.Location = new System.Drawing.Point(2, 2);
            this.grdMainGrid.MainView = this.gridView1;
            this.grdMainGrid.Name = "grdMainGrid";
            this.grdMainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemValidationStatus,
            this.repositoryItemTextEdit});
            this.grdMainGrid.Size = new System.Drawing.Size(1197, 497);
            this.grdMainGrid.TabIndex = 0;
            this.grdMainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStatus,
            this.colAccountName,
            this.colShortCode,
            this.colAccountNumber,
            this.colEori,
            this.colStreet1,
            this.colStreet2,
            this.colStreet3,
            this.colCity,
            this.colState,
            this.colPostcode,
            this.colCountryCode,
            this.colTelephone,
            this.colFax,
            this.colDefermentPrefix,
            this.colDefermentNumber,
            this.colDefaultRepresentation});
            this.gridView1.GridControl = this.grdMainGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // colStatus
            // 
            this.colStatus.ColumnEdit = this.repositoryItemValidationStatus;
            this.colStatus.FieldName = "ValidationStatusIcon";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.ShowCaption = false;
            this.colStatus.OptionsFilter.AllowFilter = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 0;
            this.colStatus.Width = 25;
            // 
            // repositoryItemValidationStatus
            // 
            this.repositoryItemValidationStatus.Name = "repositoryItemValidationStatus";
            // 
            // colAccountName
            // 
            this.colAccountName.Caption = "Account Name";
            this.colAccountName.FieldName = "AccountName";
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.OptionsFilter.AllowFilter = false;
            this.colAccountName.Visible = true;
            this.colAccountName.VisibleIndex = 1;
            this.colAccountName.Width = 140;
            // 
            // colShortCode
            // 
            this.colShortCode.Caption = "Short Code";
            this.colShortCode.FieldName = "ShortCode";
            this.colShortCode.Name = "colShortCode";
            this.colShortCode.OptionsFilter.AllowFilter = false;
            this.colShortCode.Visible = true;
            this.colShortCode.VisibleIndex = 2;
            this.colShortCode.Width = 110;
            // 
            // colAccountNumber
            // 
            this.colAccountNumber.Caption = "Account Number";
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Name = "colAccountNumber";
            this.colAccountNumber.OptionsFilter.AllowFilter = false;
            this.colAccountNumber.Visible = true;
            this.colAccountNumber.VisibleIndex = 3;
            this.colAccountNumber.Width = 100;
            // 
            // colEori
            // 
            this.colEori.Caption = "EORI";
            this.colEori.ColumnEdit = this.repositoryItemTextEdit;
            this.colEori.FieldName = "Eori";
            this.colEori.Name = "colEori";
            this.colEori.OptionsFilter.AllowFilter = false;
            this.colEori.Visible = true;
            this.colEori.VisibleIndex = 4;
            this.colEori.Width = 120;
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // colStreet1
            // 
            this.colStreet1.Caption = "Street 1";
            this.colStreet1.ColumnEdit = this.repositoryItemTextEdit;
            this.colStreet1.FieldName = "Street1";
            this.colStreet1.Name = "colStreet1";
            this.colStreet1.OptionsFilter.AllowFilter = false;
            this.colStreet1.Visible = true;
            this.colStreet1.VisibleIndex = 5;
            this.colStreet1.Width = 120;
            // 
            // colStreet2
            // 
            this.colStreet2.Caption = "Street 2";
            this.colStreet2.ColumnEdit = this.repositoryItemTextEdit;
            this.colStreet2.FieldName = "Street2";
            this.colStreet2.Name = "colStreet2";
            this.colStreet2.OptionsFilter.AllowFilter = false;
            this.colStreet2.Visible = true;
            this.colStreet2.VisibleIndex = 6;
            this.colStreet2.Width = 120;
            // 
            // colStreet3
            // 
            this.colStreet3.Caption = "Street 3";
            this.colStreet3.ColumnEdit = this.repositoryItemTextEdit;
            this.colStreet3.FieldName = "Street3";
            this.colStreet3.Name = "colStreet3";
            this.colStreet3.OptionsFilter.AllowFilter = false;
            this.colStreet3.Visible = true;
            this.colStreet3.VisibleIndex = 7;
            this.colStreet3.Width = 120;
            // 
            // colCity
            // 
            this.colCity.Caption = "City";
            this.colCity.ColumnEdit = this.repositoryItemTextEdit;
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            this.colCity.OptionsFilter.AllowFilter = false;
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 8;
            this.colCity.Width = 85;
            // 
            // colState
            // 
            this.colState.Caption = "State";
            this.colState.ColumnEdit = this.repositoryItemTextEdit;
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.OptionsFilter.AllowFilter = false;
            this.colState.Visible = true;
            this.colState.VisibleIndex = 9;
            this.colState.Width = 85;
            // 
            // colPostcode
            // 
            this.colPostcode.Caption = "Postcode";
            this.colPostcode.ColumnEdit = this.repositoryItemTextEdit;
            this.colPostcode.FieldName = "PostCode";
            this.colPostcode.Name = "colPostcode";
            this.colPostcode.OptionsFilter.AllowFilter = false;
            this.colPostcode.Visible = true;
            this.colPostcode.VisibleIndex = 10;
            this.colPostcode.Width = 85;
            // 
            // colCountryCode
            // 
            this.colCountryCode.Caption = "Country Code";
            this.colCountryCode.ColumnEdit = this.repositoryItemTextEdit;
            this.colCountryCode.FieldName = "CountryCode";
            this.colCountryCode.Name = "colCountryCode";
            this.colCountryCode.OptionsFilter.AllowFilter = false;
            this.colCountryCode.Visible = true;
            this.colCountryCode.VisibleIndex = 11;
            this.colCountryCode.Width = 85;
            // 
            // colTelephone
            // 
            this.colTelephone.Caption = "Telephone";
            this.colTelephone.FieldName = "TelephoneNumber";
            this.colTelephone.Name = "colTelephone";
            this.colTelephone.OptionsFilter.AllowFilter = false;
            this.colTelephone.Visible = true;
            this.colTelephone.VisibleIndex = 12;
            this.colTelephone.Width = 90;
            // 
            // colFax
            // 
            this.colFax.Caption = "Fax";
            this.colFax.FieldName = "Fax";
            this.colFax.Name = "colFax";
            this.colFax.OptionsFilter.AllowFilter = false;
            this.colFax.Visible = true;
            this.colFax.VisibleIndex = 13;
            this.colFax.Width = 90;
            // 
            // colDefermentPrefix
            // 
            this.colDefermentPrefix.Caption = "Deferment Prefix";
            this.colDefermentPrefix.ColumnEdit = this.repositoryItemTextEdit;
            this.colDefermentPrefix.FieldName = "DefermentPrefix";
            this.colDefermentPrefix.Name = "colDefermentPrefix";
            this.colDefermentPrefix.OptionsFilter.AllowFilter = false;
            this.colDefermentPrefix.Visible = true;
            this.colDefermentPrefix.VisibleIndex = 14;
            this.colDefermentPrefix.Width = 100;
            // 
            // colDefermentNumber
            // 
            this.colDefermentNumber.Caption = "Deferment Number";
            this.colDefermentNumber.FieldName = "DefermentNumber";
            this.colDefermentNumber.Name = "colDefermentNumber";
            this.colDefermentNumber.OptionsFilter.AllowFilter = false;
            this.colDefermentNumber.Visible = true;
            this.colDefermentNumber.VisibleIndex = 15;
            this.colDefermentNumber.Width = 115;
            // 
            // colDefaultRepresentation
            // 
            this.colDefaultRepresentation.Caption = "Default Representation";
            this.colDefaultRepresentation.FieldName = "DefaultRepresentation";
            this.colDefaultRepresentation.Name = "colDefaultRepresentation";
            this.colDefaultRepresentation.OptionsFilter.AllowFilter = false;
            this.colDefaultRepresentation.Visible = true;
            this.colDefaultRepresentation.VisibleIndex = 16;
            this.colDefaultRepresentation.Width = 125;
            // 
            // btnImportFile
            // 
            this.btnImportFile.Location = new System.Drawing.Point(580, 35);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(58, 20);
            this.btnImportFile.TabIndex = 6;
            this.btnImportFile.Text = "Import File";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpUserContols.SetColumnSpan(this.lblDescription, 5);
            this.lblDescription.Location = new System.Drawing.Point(3, 62);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(635, 20);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "The following Account data will be imported into Sequoia. Please correct any erro" +
    "rs shown. Only valid rows will be imported.";
            // 
            // lblUserContext
            // 
            this.lblUserContext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserContext.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUserContext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUserContext.Location = new System.Drawing.Point(3, 39);
            this.lblUserContext.Name = "lblUserContext";
            this.lblUserContext.Size = new System.Drawing.Size(74, 13);
            this.lblUserContext.TabIndex = 1;
            this.lblUserContext.Text = "User Context: ";
            // 
            // cboUserContext
            // 
            this.cboUserContext.EditValue = "";
            this.cboUserContext.Location = new System.Drawing.Point(83, 35);
            this.cboUserContext.Name = "cboUserContext";
            this.cboUserContext.Properties.ActionButtonIndex = 1;
            this.cboUserContext.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboUserContext.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboUserContext.Size = new System.Drawing.Size(147, 20);
            this.cboUserContext.TabIndex = 3;
            this.cboUserContext.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnUserContextButtonClick);
            // 
            // lblDataSource
            // 
            this.lblDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataSource.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDataSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDataSource.Location = new System.Drawing.Point(236, 39);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(67, 13);
            this.lblDataSource.TabIndex = 4;
            this.lblDataSource.Text = "Data Source:";
            // 
            // beDataSource
            // 
            this.beDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDataSource.Location = new System.Drawing.Point(309, 35);
            this.beDataSource.Name = "beDataSource";
            this.beDataSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDataSource.Size = new System.Drawing.Size(265, 20);
            this.beDataSource.TabIndex = 5;
            // 
            // btnImportData
            // 
            this.btnImportData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportData.Location = new System.Drawing.Point(1128, 591);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(70, 20);
            this.btnImportData.TabIndex = 9;
            this.btnImportData.Text = "Import Data";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpUserContols.SetColumnSpan(this.btnReset, 7);
            this.btnReset.Location = new System.Drawing.Point(1063, 591);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(59, 20);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "Reset";
            // 
            // popupNotificationManager
            // 
            this.popupNotificationManager.ContainerControl = this;
            this.popupNotificationManager.HorizontalOffset = -212;
            this.popupNotificationManager.TargetControl = this;
            this.popupNotificationManager.VerticalOffset = -18;
            // 
            // AccountDataImporterPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpUserContols);
            this.Name = "AccountDataImporterPageView";
            this.Size = new System.Drawing.Size(1201, 614);
            this.tlpUserContols.ResumeLayout(false);
            this.tlpUserContols.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemValidationStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUserContext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDataSource.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblImportCromCsv;
        private System.Windows.Forms.TableLayoutPanel tlpUserContols;
        private DevExpress.XtraEditors.LabelControl lblUserContext;
        private DevExpress.XtraEditors.ComboBoxEdit cboUserContext;
        private DevExpress.XtraEditors.LabelControl lblDataSource;
        private DevExpress.XtraEditors.ButtonEdit beDataSource;
        private DevExpress.XtraEditors.SimpleButton btnImportFile;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraGrid.GridControl grdMainGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private DevExpress.XtraEditors.SimpleButton btnImportData;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colShortCode;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEori;
        private DevExpress.XtraGrid.Columns.GridColumn colStreet1;
        private DevExpress.XtraGrid.Columns.GridColumn colStreet2;
        private DevExpress.XtraGrid.Columns.GridColumn colStreet3;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colPostcode;
        private DevExpress.XtraGrid.Columns.GridColumn colCountryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTelephone;
        private DevExpress.XtraGrid.Columns.GridColumn colFax;
        private DevExpress.XtraGrid.Columns.GridColumn colDefermentPrefix;
        private DevExpress.XtraGrid.Columns.GridColumn colDefermentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDefaultRepresentation;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemValidationStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager popupNotificationManager;
    }
}
