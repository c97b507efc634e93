#region

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    partial class DeclarationCreationDeclarationTypeView
    {
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name = "disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treDeclarationTypes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtTreeViewSearch = new DevExpress.XtraEditors.TextEdit();
            this.lblDeclarationSearch = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.treDeclarationTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreeViewSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treDeclarationTypes
            // 
            this.treDeclarationTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treDeclarationTypes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treDeclarationTypes.Location = new System.Drawing.Point(3, 32);
            this.treDeclarationTypes.Name = "treDeclarationTypes";
            this.treDeclarationTypes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treDeclarationTypes.OptionsBehavior.AllowIncrementalSearch = true;
            this.treDeclarationTypes.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treDeclarationTypes.OptionsBehavior.Editable = false;
            this.treDeclarationTypes.OptionsBehavior.ExpandNodeOnDrag = false;
            this.treDeclarationTypes.OptionsBehavior.ImmediateEditor = false;
            this.treDeclarationTypes.OptionsBehavior.KeepSelectedOnClick = false;
            this.treDeclarationTypes.OptionsBehavior.ResizeNodes = false;
            this.treDeclarationTypes.OptionsBehavior.ShowToolTips = false;
            this.treDeclarationTypes.OptionsBehavior.SmartMouseHover = false;
            this.treDeclarationTypes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treDeclarationTypes.OptionsView.ShowColumns = false;
            this.treDeclarationTypes.OptionsView.ShowFocusedFrame = false;
            this.treDeclarationTypes.OptionsView.ShowHorzLines = false;
            this.treDeclarationTypes.OptionsView.ShowIndicator = false;
            this.treDeclarationTypes.OptionsView.ShowVertLines = false;
            this.treDeclarationTypes.Size = new System.Drawing.Size(656, 388);
            this.treDeclarationTypes.TabIndex = 2;
            this.treDeclarationTypes.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            this.treDeclarationTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNewBlankDeclarationControlKeyDown);
            this.treDeclarationTypes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnTreeViewMouseDoubleClick);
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
            this.txtTreeViewSearch.Size = new System.Drawing.Size(573, 20);
            this.txtTreeViewSearch.TabIndex = 1;
            this.txtTreeViewSearch.TextChanged += new System.EventHandler(this.OnTreeViewSearchTextChanged);
            this.txtTreeViewSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNewBlankDeclarationControlKeyDown);
            // 
            // lblDeclarationSearch
            // 
            this.lblDeclarationSearch.Location = new System.Drawing.Point(21, 7);
            this.lblDeclarationSearch.Name = "lblDeclarationSearch";
            this.lblDeclarationSearch.Size = new System.Drawing.Size(58, 13);
            this.lblDeclarationSearch.TabIndex = 0;
            this.lblDeclarationSearch.Text = "Declaration:";
            // 
            // DeclarationCreationDeclarationTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treDeclarationTypes);
            this.Controls.Add(this.txtTreeViewSearch);
            this.Controls.Add(this.lblDeclarationSearch);
            this.Name = "DeclarationCreationDeclarationTypeView";
            this.Size = new System.Drawing.Size(661, 423);
            ((System.ComponentModel.ISupportInitialize)(this.treDeclarationTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreeViewSearch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TreeList treDeclarationTypes;
        private TextEdit txtTreeViewSearch;
        private LabelControl lblDeclarationSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
    }
}
