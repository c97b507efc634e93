namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
    partial class CdsTemplateCreationView
    {
        #region Private fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Protected methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.DialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tabCreationOptions = new DevExpress.XtraTab.XtraTabControl();
            this.tpgBlankTemplate = new DevExpress.XtraTab.XtraTabPage();
            this.treTemplateTypes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtTreeViewSearch = new DevExpress.XtraEditors.TextEdit();
            this.lblTemplateSearch = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabCreationOptions)).BeginInit();
            this.tabCreationOptions.SuspendLayout();
            this.tpgBlankTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treTemplateTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreeViewSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogTitleBar
            // 
            this.DialogTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.DialogTitleBar.Description = "[DESCRIPTION]";
            this.DialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.DialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.DialogTitleBar.Name = "DialogTitleBar";
            this.DialogTitleBar.Size = new System.Drawing.Size(695, 50);
            this.DialogTitleBar.TabIndex = 1;
            this.DialogTitleBar.Title = "[TITLE]";
            // 
            // tabCreationOptions
            // 
            this.tabCreationOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCreationOptions.Location = new System.Drawing.Point(8, 58);
            this.tabCreationOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tabCreationOptions.Name = "tabCreationOptions";
            this.tabCreationOptions.SelectedTabPage = this.tpgBlankTemplate;
            this.tabCreationOptions.Size = new System.Drawing.Size(679, 379);
            this.tabCreationOptions.TabIndex = 2;
            this.tabCreationOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgBlankTemplate});
            // 
            // tpgBlankTemplate
            // 
            this.tpgBlankTemplate.Controls.Add(this.treTemplateTypes);
            this.tpgBlankTemplate.Controls.Add(this.txtTreeViewSearch);
            this.tpgBlankTemplate.Controls.Add(this.lblTemplateSearch);
            this.tpgBlankTemplate.Name = "tpgBlankTemplate";
            this.tpgBlankTemplate.Size = new System.Drawing.Size(673, 353);
            this.tpgBlankTemplate.Text = "Blank Template";
            // 
            // treTemplateTypes
            // 
            this.treTemplateTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treTemplateTypes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treTemplateTypes.Location = new System.Drawing.Point(3, 32);
            this.treTemplateTypes.Name = "treTemplateTypes";
            this.treTemplateTypes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treTemplateTypes.OptionsBehavior.AllowIncrementalSearch = true;
            this.treTemplateTypes.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treTemplateTypes.OptionsBehavior.Editable = false;
            this.treTemplateTypes.OptionsBehavior.ExpandNodeOnDrag = false;
            this.treTemplateTypes.OptionsBehavior.ImmediateEditor = false;
            this.treTemplateTypes.OptionsBehavior.KeepSelectedOnClick = false;
            this.treTemplateTypes.OptionsBehavior.ResizeNodes = false;
            this.treTemplateTypes.OptionsBehavior.ShowToolTips = false;
            this.treTemplateTypes.OptionsBehavior.SmartMouseHover = false;
            this.treTemplateTypes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treTemplateTypes.OptionsView.ShowColumns = false;
            this.treTemplateTypes.OptionsView.ShowFocusedFrame = false;
            this.treTemplateTypes.OptionsView.ShowHorzLines = false;
            this.treTemplateTypes.OptionsView.ShowIndicator = false;
            this.treTemplateTypes.OptionsView.ShowVertLines = false;
            this.treTemplateTypes.Size = new System.Drawing.Size(665, 313);
            this.treTemplateTypes.TabIndex = 2;
            this.treTemplateTypes.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            this.treTemplateTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNewBlankTemplateControlKeyDown);
            this.treTemplateTypes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnTreeViewMouseDoubleClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // txtTreeViewSearch
            // 
            this.txtTreeViewSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTreeViewSearch.Location = new System.Drawing.Point(85, 4);
            this.txtTreeViewSearch.Name = "txtTreeViewSearch";
            this.txtTreeViewSearch.Size = new System.Drawing.Size(583, 20);
            this.txtTreeViewSearch.TabIndex = 1;
            this.txtTreeViewSearch.TextChanged += new System.EventHandler(this.OnTreeViewSearchTextChanged);
            this.txtTreeViewSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNewBlankTemplateControlKeyDown);
            // 
            // lblTemplateSearch
            // 
            this.lblTemplateSearch.Location = new System.Drawing.Point(21, 7);
            this.lblTemplateSearch.Name = "lblTemplateSearch";
            this.lblTemplateSearch.Size = new System.Drawing.Size(48, 13);
            this.lblTemplateSearch.TabIndex = 0;
            this.lblTemplateSearch.Text = "Template:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(608, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(527, 439);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Create";
            this.btnOk.Click += new System.EventHandler(this.OnCreateClick);
            // 
            // CdsTemplateCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabCreationOptions);
            this.Controls.Add(this.DialogTitleBar);
            this.Name = "CdsTemplateCreationView";
            this.Size = new System.Drawing.Size(695, 468);
            ((System.ComponentModel.ISupportInitialize)(this.tabCreationOptions)).EndInit();
            this.tabCreationOptions.ResumeLayout(false);
            this.tpgBlankTemplate.ResumeLayout(false);
            this.tpgBlankTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treTemplateTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreeViewSearch.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar DialogTitleBar;
        private DevExpress.XtraTab.XtraTabPage tpgBlankTemplate;
        private DevExpress.XtraTab.XtraTabControl tabCreationOptions;
        private DevExpress.XtraEditors.LabelControl lblTemplateSearch;
        private DevExpress.XtraEditors.TextEdit txtTreeViewSearch;
        private DevExpress.XtraTreeList.TreeList treTemplateTypes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
    }
}
