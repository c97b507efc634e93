namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor
{
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System.Windows.Forms;

    public partial class DeclarationErrorView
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

        private void InitializeComponent()
        {
            this.dtbDeclarationError = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpErrors = new System.Windows.Forms.TableLayoutPanel();
            this.treErrorMessages = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.treAdditionInfoGroups = new DevExpress.XtraTreeList.TreeList();
            this.colActions = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMrn = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.txtMrn = new DevExpress.XtraEditors.TextEdit();
            this.lblCdsErrorsGuidance = new DevExpress.XtraEditors.LabelControl();
            this.lblMoreInformation = new DevExpress.XtraEditors.LabelControl();
            this.btnErrorGuidance = new DevExpress.XtraEditors.SimpleButton();
            this.tlpGuidance = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tlpErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treErrorMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treAdditionInfoGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            this.tlpGuidance.SuspendLayout();
            this.SuspendLayout();
            //
            // dtbDeclarationError
            //
            this.dtbDeclarationError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbDeclarationError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbDeclarationError.Description = "The most recently reported errors for this declaration";
            this.dtbDeclarationError.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDeclarationError.Location = new System.Drawing.Point(0, 0);
            this.dtbDeclarationError.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtbDeclarationError.Name = "dtbDeclarationError";
            this.dtbDeclarationError.Size = new System.Drawing.Size(777, 52);
            this.dtbDeclarationError.TabIndex = 0;
            this.dtbDeclarationError.Title = "Errors Reported";
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(692, 622);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&OK";
            this.btnClose.Click += new System.EventHandler(this.BtnClick);

            //
            // label1
            //
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(743, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "Additional Information";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tlpErrors
            //
            this.tlpErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpErrors.ColumnCount = 2;
            this.tlpErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpErrors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpErrors.Controls.Add(this.treErrorMessages, 0, 1);
            this.tlpErrors.Controls.Add(this.treAdditionInfoGroups, 0, 3);
            this.tlpErrors.Controls.Add(this.label1, 0, 2);
            this.tlpErrors.Controls.Add(this.panel1, 0, 0);
            this.tlpErrors.Location = new System.Drawing.Point(3, 88);
            this.tlpErrors.Name = "tlpErrors";
            this.tlpErrors.RowCount = 4;
            this.tlpErrors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpErrors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpErrors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpErrors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpErrors.Size = new System.Drawing.Size(769, 524);
            this.tlpErrors.TabIndex = 5;
            //
            // treErrorMessages
            //
            this.treErrorMessages.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treErrorMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treErrorMessages.Location = new System.Drawing.Point(3, 77);
            this.treErrorMessages.Name = "treErrorMessages";
            this.treErrorMessages.OptionsMenu.EnableColumnMenu = false;
            this.treErrorMessages.OptionsMenu.EnableFooterMenu = false;
            this.treErrorMessages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treErrorMessages.OptionsView.ShowFocusedFrame = false;
            this.treErrorMessages.OptionsView.ShowHorzLines = false;
            this.treErrorMessages.OptionsView.ShowIndicator = false;
            this.treErrorMessages.OptionsView.ShowRoot = false;
            this.treErrorMessages.OptionsView.ShowVertLines = false;
            this.treErrorMessages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
            this.treErrorMessages.Size = new System.Drawing.Size(743, 163);
            this.treErrorMessages.TabIndex = 8;
            //
            // treeListColumn1
            //
            this.treeListColumn1.Caption = "Error Message(s)";
            this.treeListColumn1.ColumnEdit = this.repositoryItemMemoEdit2;
            this.treeListColumn1.FieldName = "ErrorMessage";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowFocus = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            //
            // repositoryItemMemoEdit2
            //
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            //
            // treAdditionInfoGroups
            //
            this.treAdditionInfoGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colActions,
            this.treeListColumn2});
            this.treAdditionInfoGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treAdditionInfoGroups.Location = new System.Drawing.Point(3, 273);
            this.treAdditionInfoGroups.Name = "treAdditionInfoGroups";
            this.treAdditionInfoGroups.OptionsMenu.EnableColumnMenu = false;
            this.treAdditionInfoGroups.OptionsMenu.EnableFooterMenu = false;
            this.treAdditionInfoGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treAdditionInfoGroups.OptionsView.ShowColumns = false;
            this.treAdditionInfoGroups.OptionsView.ShowFocusedFrame = false;
            this.treAdditionInfoGroups.OptionsView.ShowHorzLines = false;
            this.treAdditionInfoGroups.OptionsView.ShowIndicator = false;
            this.treAdditionInfoGroups.OptionsView.ShowVertLines = false;
            this.treAdditionInfoGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.treAdditionInfoGroups.Size = new System.Drawing.Size(743, 248);
            this.treAdditionInfoGroups.TabIndex = 2;
            //
            // colActions
            //
            this.colActions.Caption = "treeListColumn1";
            this.colActions.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colActions.FieldName = "Caption";
            this.colActions.Name = "colActions";
            this.colActions.OptionsColumn.AllowEdit = false;
            this.colActions.OptionsColumn.AllowMove = false;
            this.colActions.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActions.OptionsColumn.AllowSize = false;
            this.colActions.OptionsColumn.AllowSort = false;
            this.colActions.OptionsColumn.ShowInCustomizationForm = false;
            this.colActions.Visible = true;
            this.colActions.VisibleIndex = 0;
            //
            // repositoryItemMemoEdit1
            //
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            //
            // treeListColumn2
            //
            this.treeListColumn2.Caption = "treeListColumn2";
            this.treeListColumn2.FieldName = "Position";
            this.treeListColumn2.Name = "treeListColumn2";
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tlpGuidance);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 68);
            this.panel1.TabIndex = 9;
            //
            // lblMrn
            //
            this.lblMrn.AutoSize = true;
            this.lblMrn.Location = new System.Drawing.Point(4, 63);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(35, 13);
            this.lblMrn.TabIndex = 1;
            this.lblMrn.Text = "MRN:";
            //
            // lblInfo
            //
            this.lblInfo.Location = new System.Drawing.Point(339, 57);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(350, 28);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "This MRN may not be the same value when the declaration is accepted. You may need" +
                " this when talking to QUASALIX.";
            //
            // btnCopy
            //
            this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCopy.Location = new System.Drawing.Point(258, 58);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.BtnCopyClick);
            //
            // txtMrn
            //
            this.txtMrn.Location = new System.Drawing.Point(42, 60);
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.Properties.ReadOnly = true;
            this.txtMrn.Size = new System.Drawing.Size(207, 20);
            this.txtMrn.TabIndex = 7;
            //
            // lblCdsErrorsGuidance
            //
            this.lblCdsErrorsGuidance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblCdsErrorsGuidance.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblCdsErrorsGuidance.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCdsErrorsGuidance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblCdsErrorsGuidance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCdsErrorsGuidance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCdsErrorsGuidance.Location = new System.Drawing.Point(522, 22);
            this.lblCdsErrorsGuidance.Name = "lblCdsErrorsGuidance";
            this.lblCdsErrorsGuidance.Size = new System.Drawing.Size(129, 13);
            this.lblCdsErrorsGuidance.TabIndex = 15;
            this.lblCdsErrorsGuidance.Text = "CDS Errors guidance";
            this.lblCdsErrorsGuidance.Click += new System.EventHandler(this.OnErrorGuidanceClick);
            //
            // lblMoreInformation
            //
            this.lblMoreInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblMoreInformation.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoreInformation.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblMoreInformation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblMoreInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMoreInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMoreInformation.Location = new System.Drawing.Point(33, 44);
            this.lblMoreInformation.Name = "lblMoreInformation";
            this.lblMoreInformation.Size = new System.Drawing.Size(177, 18);
            this.lblMoreInformation.TabIndex = 14;
            this.lblMoreInformation.Text = "Click here for more information";
            this.lblMoreInformation.Click += new System.EventHandler(this.OnMoreInformationLabelClick);

            //
            // btnErrorGuidance
            //
            this.btnErrorGuidance.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnErrorGuidance.Appearance.Options.UseBackColor = true;
            this.btnErrorGuidance.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnErrorGuidance.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Info_black1;
            this.btnErrorGuidance.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnErrorGuidance.Location = new System.Drawing.Point(3, 41);
            this.btnErrorGuidance.Name = "btnErrorGuidance";
            this.btnErrorGuidance.Size = new System.Drawing.Size(24, 21);
            this.btnErrorGuidance.TabIndex = 13;
            this.btnErrorGuidance.Text = "simpleButton1";
            this.btnErrorGuidance.Click += new System.EventHandler(this.OnBtnErrorGuidanceClick);
            //
            // tlpGuidance
            //
            this.tlpGuidance.ColumnCount = 4;
            this.tlpGuidance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpGuidance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 489F));
            this.tlpGuidance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpGuidance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGuidance.Controls.Add(this.labelControl2, 0, 1);
            this.tlpGuidance.Controls.Add(this.labelControl1, 0, 0);
            this.tlpGuidance.Controls.Add(this.btnErrorGuidance, 0, 2);
            this.tlpGuidance.Controls.Add(this.lblMoreInformation, 1, 2);
            this.tlpGuidance.Controls.Add(this.lblCdsErrorsGuidance, 2, 1);
            this.tlpGuidance.Location = new System.Drawing.Point(0, 0);
            this.tlpGuidance.Name = "tlpGuidance";
            this.tlpGuidance.RowCount = 4;
            this.tlpGuidance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpGuidance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpGuidance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpGuidance.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpGuidance.Size = new System.Drawing.Size(741, 66);
            this.tlpGuidance.TabIndex = 0;
            //
            // labelControl1
            //
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpGuidance.SetColumnSpan(this.labelControl1, 3);
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(648, 13);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "The error(s) you have received are generated by CDS and unfortunately not somethi" +
                "ng we at CYRETIX can resolve for you.";
            //
            // labelControl2
            //
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpGuidance.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl2.Location = new System.Drawing.Point(3, 22);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(513, 13);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "You may find the resolution to your QUASALIX CDS error response on the gov.uk website" +
                ", please see a link here:";
            //
            // DeclarationErrorView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtMrn);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblMrn);
            this.Controls.Add(this.tlpErrors);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dtbDeclarationError);
            this.Name = "DeclarationErrorView";
            this.Size = new System.Drawing.Size(777, 658);
            this.tlpErrors.ResumeLayout(false);
            this.tlpErrors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treErrorMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treAdditionInfoGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            this.tlpGuidance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationError;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private Label label1;
        private TableLayoutPanel tlpErrors;
        private TreeList treAdditionInfoGroups;
        private TreeListColumn colActions;
        private TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private TreeList treErrorMessages;
        private Label lblMrn;
        private Label lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.TextEdit txtMrn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private TreeListColumn treeListColumn1;
        private Panel panel1;
        private TableLayoutPanel tlpGuidance;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnErrorGuidance;
        private DevExpress.XtraEditors.LabelControl lblMoreInformation;
        private DevExpress.XtraEditors.LabelControl lblCdsErrorsGuidance;
    }
}
