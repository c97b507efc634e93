/*
 * A WinForms user control that edits a navigation folder's caption, filter criteria, visibility
 * level and description, and exposes the edited values through read-only properties. Callers fill
 * the visibility combo with SetFolderViewOptions and the filter columns with SetFilterFields, then
 * call BindToEntity to copy a node into the controls. Options must be loaded before binding,
 * because BindToEntity selects among the combo's existing items. Setting Presenter ties the OK
 * button to the presenter's save command, and the lambda reads the node stored by BindToEntity
 * rather than capturing one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Navigation.Properties;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    /// <summary>
    /// A visibility choice shown in cboVisibility; ToString returns ViewDescription, so that text
    /// is what the combo displays.
    /// </summary>
    public class NavigationFolderViewOption
    {
        public string ViewDescription { get; set; }
        public int ViewSecurityLevel { get; set; }

        public override string ToString()
        {
            return ViewDescription;
        }
    }

    public class NavigationFolderEditorView : UserControl, INavigationFolderEditorView, IViewInfoProvider
    {
        private INavigationFolderEditorPresenter m_Presenter;
        private INavigationFolderNode m_NavigationFolderNode;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Set only through SetReadOnly, from the bound node's IsUserEditable flag.
        /// </summary>
        public bool ReadOnly { get; private set; }

        protected IResourceService ResourceService { get; private set; }

        public INavigationFolderEditorPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public string FolderCaption
        {
            get { return txtFolderName.Text; }
        }

        public string FilterString
        {
            get { return fltQueryFilterEditor.FilterString; }
        }

        public FilterColumnCollection FilterColumns
        {
            get { return fltQueryFilterEditor.FilterColumns; }
        }

        public Type ValidationType { get; set; }

        /// <summary>
        /// Mirrors the ViewSecurityLevel of the combo's selected option, updated by
        /// OnVisibilityEditValueChanged.
        /// </summary>
        public int SecurityLevel { get; private set; }
        public string Description{
          get{return edtDescription.Text;
          }
        }

        public NavigationFolderEditorView(IResourceService resourceService, IMessageBoxService messageBoxService)
        {
            ResourceService = resourceService;
            m_MessageBoxService = messageBoxService;
            InitializeComponent();
        }

        /// <summary>
        /// The handler is attached after the items are added and before index 0 is selected, so the
        /// first option's level becomes SecurityLevel at once. An empty array throws at
        /// navigationFolderViewOptions[0].
        /// </summary>
        public void SetFolderViewOptions(NavigationFolderViewOption[] navigationFolderViewOptions)
        {
            foreach (var option in navigationFolderViewOptions)
            {
                cboVisibility.Properties.Items.Add(option);
            }
            cboVisibility.EditValueChanged += OnVisibilityEditValueChanged;
            cboVisibility.SelectedItem = navigationFolderViewOptions[0];
        }

        private void OnVisibilityEditValueChanged(object sender, EventArgs e)
        {
            SecurityLevel = ((NavigationFolderViewOption)cboVisibility.SelectedItem).ViewSecurityLevel;
        }


        /// <summary>
        /// The folder name box stays enabled but read-only, so its text can still be selected,
        /// while the filter, visibility and description editors are disabled entirely.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
             ReadOnly = readOnly;
              txtFolderName.Properties.ReadOnly = readOnly;
              fltQueryFilterEditor.Enabled = !readOnly;
              cboVisibility.Enabled = !readOnly;
              edtDescription.Enabled = !readOnly;
        }


        /// <summary>
        /// The host reads these keys for the window caption and a requested size of 400 by 500.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo["info://caption"] = Resources.FolderPropertiesWindowCaption;
            viewInfo["info://requestedSize"] = new Size(400, 500);
            return viewInfo;
        }

        public void BindToEntity(INavigationFolderNode node, string filterClause)
        {
            Check.ArgumentNotNull(node, "node");

            m_NavigationFolderNode = node; // Maintain a reference so it can be passed to the command associated with the OK button
            

            txtFolderName.Text = node.Caption;
            // A non-empty filterClause overrides the node's stored Parameters. For example,
            // passing "" or null loads node.Parameters into the filter editor.
            fltQueryFilterEditor.FilterString = !string.IsNullOrEmpty(filterClause) ? filterClause : node.Parameters;
            edtDescription.Text = node.Description;
            SetReadOnly(!node.IsUserEditable);
            // With a level of 0 or less, the combo keeps its current selection, which is the first
            // option set by SetFolderViewOptions. A positive level must match an option, or First
            // throws InvalidOperationException. Selecting the match raises EditValueChanged, which
            // updates SecurityLevel.
            if(node.SecurityLevel >0 ){
             var options = new List<NavigationFolderViewOption>();
             foreach (var item in this.cboVisibility.Properties.Items)
             {
                 options.Add((NavigationFolderViewOption)item);
             }
             NavigationFolderViewOption viewOption=options.Where(x => x.ViewSecurityLevel == node.SecurityLevel).First();
               cboVisibility.SelectedItem=viewOption;
        }
        }

        public void SetFilterFields(FilterColumnCollection columns)
        {
            Check.ArgumentNotNull(columns, "columns");

            // Defines which fields the filter editor offers when building criteria.
            fltQueryFilterEditor.SetFilterColumnsCollection(columns);
        }

        // For debugging query criteria
        private void OnViewQueryClick(object sender, EventArgs e)
        {
            // Shows the raw filter string. The button that raises this is hidden in the designer
            // settings.
            m_MessageBoxService.Alert("Debug: Query String", "Query String", fltQueryFilterEditor.FilterString);
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind<INavigationFolderNode>(Presenter.SaveCommand, btnOK, node => m_NavigationFolderNode);
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
       this.fltQueryFilterEditor = new DevExpress.XtraEditors.FilterControl();
       this.edtDescription = new DevExpress.XtraEditors.MemoEdit();
       this.lblDescription = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
       this.lblSecurity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
       this.pnlTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
       this.btnViewQuery = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
       this.lblFolderName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore();
       this.txtFolderName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
       this.btnOK = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
       this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
       this.cboVisibility = new DevExpress.XtraEditors.ComboBoxEdit();
          ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
     ((System.ComponentModel.ISupportInitialize)(this.txtFolderName.Properties)).BeginInit();
     ((System.ComponentModel.ISupportInitialize)(this.cboVisibility.Properties)).BeginInit();
     this.SuspendLayout();
     this.fltQueryFilterEditor.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left|AnchorStyles.Right);
     this.fltQueryFilterEditor.Cursor = Cursors.Arrow;
     this.fltQueryFilterEditor.Location = new Point(12, 84);
     this.fltQueryFilterEditor.Name = "fltQueryFilterEditor";
     this.fltQueryFilterEditor.Size = new Size(338, 180);
     this.fltQueryFilterEditor.TabIndex = 3;
     this.fltQueryFilterEditor.Text = "filterControl1";
     this.edtDescription.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
     this.edtDescription.Location = new Point(13, 310);
     this.edtDescription.Name = "edtDescription";
     this.edtDescription.Properties.MaxLength = 200;
     this.edtDescription.Size = new Size(338, 53);
     this.edtDescription.TabIndex = 7;
     this.lblDescription.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
     this.lblDescription.AutoSize = true;
     this.lblDescription.Location = new Point(13, 295);
     this.lblDescription.Name = "lblDescription";
     this.lblDescription.Size = new Size(64, 13);
     this.lblDescription.TabIndex = 6;
     this.lblDescription.Text = "Description:";
     this.lblSecurity.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
     this.lblSecurity.AutoSize = true;
     this.lblSecurity.Location = new Point(13, 274);
     this.lblSecurity.Name = "lblSecurity";
     this.lblSecurity.Size = new Size(124, 13);
     this.lblSecurity.TabIndex = 4;
     this.lblSecurity.Text = "Who can see this folder:";
     this.pnlTitleBar.BackColor = Color.FromArgb(102, 147, 207);
     this.pnlTitleBar.Description = "Choose the criteria for items in this folder.";
    
     this.pnlTitleBar.Dock = DockStyle.Top;
     this.pnlTitleBar.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
     this.pnlTitleBar.Location = new Point(0, 0);
     this.pnlTitleBar.Margin = new Padding(4);
     this.pnlTitleBar.Name = "pnlTitleBar";
     this.pnlTitleBar.Size = new Size(364, 50);
     this.pnlTitleBar.TabIndex = 0;
     this.pnlTitleBar.Title = "Folders";
     this.btnViewQuery.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
     this.btnViewQuery.Location = new Point(12, 369);
     this.btnViewQuery.Name = "btnViewQuery";
     this.btnViewQuery.Size = new Size(121, 23);
     this.btnViewQuery.TabIndex = 8;
     this.btnViewQuery.Text = "Debug: View Query";
     this.btnViewQuery.Visible = false;
    
     this.btnViewQuery.Click += this.OnViewQueryClick;
     this.lblFolderName.AutoSize = true;
     this.lblFolderName.Location = new Point(13, 61);
     this.lblFolderName.Name = "lblFolderName";
     this.lblFolderName.Size = new Size(71, 13);
     this.lblFolderName.TabIndex = 1;
     this.lblFolderName.Text = "Folder Name:";
     this.txtFolderName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
     this.txtFolderName.EditMask = "";
     this.txtFolderName.Location = new Point(98, 58);
     this.txtFolderName.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
     this.txtFolderName.Name = "txtFolderName";
     this.txtFolderName.SelectAllOnEnter = true;
     this.txtFolderName.ShowPlaceHolders = true;
     this.txtFolderName.Size = new Size(253, 20);
     this.txtFolderName.TabIndex = 2;
     this.txtFolderName.TextBehavior.CueBannerText = null;
     this.txtFolderName.TextBehavior.SelectAllOnEnter = true;
     this.txtFolderName.UseMaskAsDisplayFormat = false;
     this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
     this.btnOK.Enabled = false;
     this.btnOK.Location = new Point(183, 369);
     this.btnOK.Name = "btnOK";
     this.btnOK.Size = new Size(81, 23);
     this.btnOK.TabIndex = 9;
     this.btnOK.Text = "&OK";
     this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
     this.btnCancel.DialogResult = DialogResult.Cancel;
     this.btnCancel.Location = new Point(270, 369);
     this.btnCancel.Name = "btnCancel";
     this.btnCancel.Size = new Size(81, 23);
     this.btnCancel.TabIndex = 10;
     this.btnCancel.Text = "&Cancel";
     this.cboVisibility.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
     this.cboVisibility.Location = new Point(153, 271);
     this.cboVisibility.Name = "cboVisibility";
     this.cboVisibility.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
     this.cboVisibility.Size = new Size(198, 20);
     this.cboVisibility.TabIndex = 11;
     this.AutoScaleDimensions = new SizeF(6f, 13f);
     this.AutoScaleMode = AutoScaleMode.Font;
     this.Controls.Add(this.cboVisibility);
     this.Controls.Add(this.edtDescription);
     this.Controls.Add(this.lblDescription);
     this.Controls.Add(this.lblSecurity);
     this.Controls.Add(this.pnlTitleBar);
     this.Controls.Add(this.btnViewQuery);
     this.Controls.Add(this.fltQueryFilterEditor);
     this.Controls.Add(this.lblFolderName);
     this.Controls.Add(this.txtFolderName);
     this.Controls.Add(this.btnOK);
     this.Controls.Add(this.btnCancel);
     this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
     this.Name = "NavigationFolderEditorView";
     this.Size = new Size(364, 402);
          ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
     ((System.ComponentModel.ISupportInitialize)(this.txtFolderName.Properties)).EndInit();
     ((System.ComponentModel.ISupportInitialize)(this.cboVisibility.Properties)).EndInit();
     this.ResumeLayout(false);
     this.PerformLayout();
        }

        #endregion

        private IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnOK;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFolderName;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblFolderName;
        private FilterControl fltQueryFilterEditor;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnViewQuery;
        private DialogTitleBar pnlTitleBar;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblSecurity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.LabelCore lblDescription;
        /// <summary>
        /// The designer sets MaxLength to 200, which caps the Description text.
        /// </summary>
        private MemoEdit edtDescription;
        /// <summary>
        /// Its selection is the only source of SecurityLevel.
        /// </summary>
        private ComboBoxEdit cboVisibility;
    }
}
