namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.Constants;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// The ToolbarGridView class hosts a grid view below a toolbar. The
    /// toolbar can be extended with extra items and the grid can be
    /// expanded into a separate window for easier editing.
    /// </summary>
    public class ToolbarGridView<TEntity> : UserControl, IToolbarGridView<TEntity> where TEntity : class
    {
        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates
        {
            get { return m_DynamicCellLockDelegates; }
            set { m_DynamicCellLockDelegates = value; }
        }

        /// <summary>
        /// This method is used to set the enabled property of the grid view.
        /// </summary>
        public new bool Enabled
        {
            get { return m_GridView.Enabled; }
            set
            {
                m_GridView.Enabled = value;

                foreach (BarItem item in this.barManager.Items)
                {
                    if (item.Name != "bbtnExpand")
                    {
                        item.Enabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// The ToolbarGridView constructor is used to initialize the form
        /// components on the window and order the toolbar objects.
        /// </summary>
        public ToolbarGridView(GridViewControl<TEntity> gridView)
        {
            InitializeComponent();
            m_GridView = gridView;
            AttachViewToForm();
        }

        /// <summary>
        /// This method is used to attach the view to the form on this user
        /// control.
        /// </summary>
        private void AttachViewToForm()
        {
            this.SuspendLayout();
            this.labelControl1.Visible = false;
            this.Controls.Add(m_GridView);
            m_GridView.Dock = DockStyle.Fill;

            this.ResumeLayout();
        }

        private void DetachViewFromForm()
        {
            this.SuspendLayout();
            this.Controls.Remove(m_GridView);
            this.labelControl1.Visible = true;

            this.ResumeLayout();
        }

        /// <summary>
        /// Get/Set the presenter for this view.
        /// </summary>
        public IGridPresenter<TEntity> Presenter
        {
            get { return m_GridView.Presenter; }
            set { m_GridView.Presenter = value; }
        }

        /// <summary>
        /// Gets the selected rows.  This function always returns a list of rows, regardless of if multi-select is turned on.
        /// </summary>
        /// <value>The selected rows.</value>
        public List<TEntity> SelectedRows
        {
            get { return m_GridView.SelectedRows; }
        }

        public List<object> SelectedChildRows
        {
            get { return m_GridView.SelectedChildRows; }
        }

        /// <summary>
        /// Provide a way to get/set the datasource for this view
        /// </summary>
        public object DataSource
        {
            get { return m_GridView.DataSource; }
            set { m_GridView.DataSource = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is busy.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is busy; otherwise, <c>false</c>.
        /// </value>
        public bool IsBusy
        {
            get { return m_GridView.IsBusy; }
            set { m_GridView.IsBusy = value; }
        }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        /// <value>The columns.</value>
        public DevExpress.XtraGrid.Columns.GridColumnCollection Columns
        {
            get { return m_GridView.Columns; }
        }

        /// <summary>
        /// This method is used to build the grid with the passed in grid
        /// builder.
        /// </summary>
        public void BuildGrid(IGridBuilder gridBuilder)
        {
            m_GridView.BuildGrid(gridBuilder);
        }

        /// <summary>
        /// Change the ReadOnly property for a specific column
        /// </summary>
        /// <param name="columnFieldName"></param>
        /// <param name="readOnly"></param>
        public void SetColumnReadOnly(string columnFieldName, bool readOnly)
        {
            m_GridView.SetColumnReadOnly(columnFieldName, readOnly);
        }

        /// <summary>
        /// This method is used to expand the row in the master-detail gridview
        /// to allow support of the expansion view of the master-detail view.
        /// </summary>
        public void ExpandRow(int dataSourceIndex)
        {
            m_GridView.ExpandRow(dataSourceIndex);
        }

        /// <summary>
        /// This method is used to collapse the row in the master-detail
        /// gridview which will not allow the user to see the details of a
        /// given row.
        /// </summary>
        public void CollapseRow(int dataSourceIndex)
        {
            m_GridView.CollapseRow(dataSourceIndex);
        }

        /// <summary>
        /// This method is provided to give the user control over the ability
        /// to validate the gridview controls.
        /// </summary>
        public void Validate()
        {
            m_GridView.Validate();
        }

        private void OnButtonItem1ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupGridInWindow();
        }

        private void PopupGridInWindow()
        {
            DetachViewFromForm();
            var form = new Form
            {
                Owner = this.ParentForm,
                MinimizeBox = false,
                MaximizeBox = false,
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                Controls = {m_GridView}
            };
            form.ShowDialog();
            form.Controls.Remove(m_GridView);

            AttachViewToForm();
        }


        /// <summary>
        /// This method is provided for to give the user control over adding
        /// extra toolbar items without the need to use the gridbuilder.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, string itemUri, float order)
        {
            var subItem = new BarSubItem(barManager, caption)
                              {Name = itemUri, Glyph = image, PaintStyle = BarItemPaintStyle.CaptionGlyph};
            barToolbar.AddItem(subItem);
        }


        /// <summary>
        /// This method is provided for to give the user control over adding
        /// extra toolbar subitems without the need to use the gridbuilder.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, float order, ICommand command, string parentUri)
        {
            BarButtonItem button = new BarButtonItem(barManager, caption) {Glyph = image, PaintStyle = BarItemPaintStyle.CaptionGlyph};
            button.ItemClick += (o, e) =>
                                    {
                                        command.Execute(new List<object> {((BindingSource)DataSource).Current});
                                    };

            command.CanExecuteChanged += (sender, e) => { button.Enabled = command.CanExecute(null); };
            BarSubItem parentItem = barManager.Items[parentUri] as BarSubItem;
            if (parentItem == null)
                return;
            parentItem.AddItem(button);
        }

        /// <summary>
        /// This method is provided for to give the user control over adding
        /// extra toolbar items without the need to use the gridbuilder.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, float order, ICommand command)
        {
            BarButtonItem button = new BarButtonItem(barManager, caption) {Glyph = image, PaintStyle= BarItemPaintStyle.CaptionGlyph};
            button.ItemClick += (o, e) =>
                                    {
                                        command.Execute(new List<object> {((BindingSource)DataSource).Current});
                                    };

            command.CanExecuteChanged += (sender, e) => { button.Enabled = command.CanExecute(null); };

            barToolbar.AddItem(button);
        }

        /// <summary>
        /// This method is provided for to give the user control over adding
        /// extra toolbar items without the need to use the gridbuilder.
        /// </summary>
        public void AddToolbarItem(string caption, Image image, float order)
        {
            var label = new BarStaticItem {Caption = caption, Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder};

            Font currentFont = label.Font;
            Font font2 = new Font(currentFont.FontFamily, currentFont.Size, System.Drawing.FontStyle.Bold);
            label.Appearance.Font = font2;
            label.Appearance.ForeColor = GridConstants.DefaultGridLabelColor;
            barToolbar.AddItem(label);
        }

        /// <summary>
        /// This method is used to begin updating the grid control
        /// </summary>
        public void BeginDataUpdate()
        {
            m_GridView.BeginDataUpdate();
        }

        /// <summary>
        /// This method is used to stop updating the grid control
        /// </summary>
        public void EndDataUpdate()
        {
            m_GridView.EndDataUpdate();
        }

        public void MoveFirst()
        {
            m_GridView.MoveFirst();
        }

        public void MakeFirstColumnVisible()
        {
            m_GridView.MakeFirstColumnVisible();
        }

        /// <summary>
        /// This method is used focus on the specified row in the grid.
        /// </summary>
        /// <param name="dataRowIndex">Represents the index of the row to be
        /// focused on</param>
        public void SetFocusFirstColumn(int dataRowIndex)
        {
            m_GridView.SetFocusFirstColumn(dataRowIndex);
        }

        /// <summary>
        /// This method is used focus on the specified row in a child grid.
        /// </summary>
        /// <param name="parentRowIndex">Represents the index of the parent row to be
        /// focused on</param>
        /// <param name="childRowIndex">Represents the index of the child row to be
        /// focused on</param>
        public void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex)
        {
            m_GridView.SetFocusFirstColumnChildRow(parentRowIndex, childRowIndex);
        }

        public void RemoveSortIndex()
        {
            m_GridView.RemoveSortIndex();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                if (m_GridView != null)
                {
                    m_GridView.Dispose();
                    m_GridView = null;
                }

                if (barToolbar != null)
                {
                    barToolbar.Dispose();
                    barToolbar = null;
                }
            }
            base.Dispose(disposing);
        }

        public void PerformExport(string fileExtension, string fileName)
        {
            switch (fileExtension.ToUpper())
            {
                case "HTML":
                    m_GridView.ExportToHtml(fileName);
                    break;
                case "PDF":
                    m_GridView.ExportToPdf(fileName);
                    break;
                case "RTF":
                    m_GridView.ExportToRtf(fileName);
                    break;
                case "TXT":
                    m_GridView.ExportToText(fileName);
                    break;
                case "XLS":
                    m_GridView.ExportToXls(fileName, new DevExpress.XtraPrinting.XlsExportOptions(DevExpress.XtraPrinting.TextExportMode.Value));
                    break;
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// This method is required for the designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbar = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.bbtnExpand = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnExpand,
            this.barStaticItem1});
            this.barManager.MaxItemId = 3;
            // 
            // barToolbar
            // 
            this.barToolbar.BarName = "Tools";
            this.barToolbar.DockCol = 0;
            this.barToolbar.DockRow = 0;
            this.barToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnExpand)});
            this.barToolbar.OptionsBar.AllowQuickCustomization = false;
            this.barToolbar.OptionsBar.DrawDragBorder = false;
            this.barToolbar.OptionsBar.UseWholeRow = true;
            this.barToolbar.Text = "Tools";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Id = 2;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bbtnExpand
            // 
            this.bbtnExpand.Caption = "Expand";
            this.bbtnExpand.Glyph = global::CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties.Resources.photo;
            this.bbtnExpand.Id = 0;
            this.bbtnExpand.Name = "bbtnExpand";
            toolTipTitleItem1.Text = "Expand Table";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Open the table in a new Window for easier editing.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.bbtnExpand.SuperTip = superToolTip1;
            this.bbtnExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnButtonItem1ItemClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(107, 42);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(155, 306);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Table open in another Window. Close it to continue.";
            // 
            // ToolbarGridView
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ToolbarGridView";
            this.Size = new System.Drawing.Size(391, 368);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables/Constants

        private GridViewControl<TEntity> m_GridView;
        private Dictionary<string, Func<Object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<Object, bool>>();   
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barToolbar;
        private DevExpress.XtraBars.BarButtonItem bbtnExpand;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        #endregion
    }
}
