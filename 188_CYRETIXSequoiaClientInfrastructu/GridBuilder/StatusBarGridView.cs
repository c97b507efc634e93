/*
 * Wraps a grid view control in a user control that has a status bar along the bottom. Nearly every
 * grid member is passed straight through to the hosted grid. The Expand button moves the grid into
 * a modal popup window, shows a placeholder label in its place while it is away, and puts it back
 * once the popup closes. The presenter adds items to the status bar through AddBarItem, and the
 * width methods report that bar's size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class StatusBarGridView<TEntity> : UserControl, IStatusBarGridView<TEntity> where TEntity : class
    {
        /// <summary>
        /// The hosted grid. It moves between this control and the popup window, and it is disposed
        /// here.
        /// </summary>
        private GridViewControl<TEntity> m_GridView;
        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        private BarButtonItem bbtnExpand;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LabelControl labelControl1;
        private Bar statusBar;
        private RepositoryItemProgressBar repositoryItemProgressBar1;

        private Dictionary<string, Func<object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<object, bool>>();
        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates
        {
            get { return m_DynamicCellLockDelegates; }
            set { m_DynamicCellLockDelegates = value; }
        }


        /// <summary>
        /// Besides the grid, this disables every status bar item except the Expand button, which
        /// stays usable.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_GridView.Enabled;
            }
            set
            {
                m_GridView.Enabled = value;

                foreach (BarItem item in barManager.Items)
                {
                    // Matched by the Name given to the Expand button in InitializeComponent.
                    if (item.Name != "bbtnExpand")
                        item.Enabled = value;
                }

            }
        }



        /// <summary>
        /// Constructor that hosts the given grid view control above a status bar.
        /// </summary>
        /// <param name="gridView">The grid view control to host</param>
        public StatusBarGridView(GridViewControl<TEntity> gridView)
        {
            // Must run first, because AttachViewToForm uses labelControl1, which
            // InitializeComponent creates.
            InitializeComponent();

            m_GridView = gridView;

            AttachViewToForm();
        }

        /// <summary>
        /// Attaches the view to the forms
        /// </summary>
        private void AttachViewToForm()
        {
            SuspendLayout();

            // The placeholder label is hidden whenever the grid is shown inside this control.
            labelControl1.Visible = false;

            Controls.Add(m_GridView);
            // Fill docking sizes the grid to the space left above the status bar. It also makes
            // the grid fill the popup when it is moved there.
            m_GridView.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        private void DetachViewFromForm()
        {

            SuspendLayout();

            // Removing the grid exposes the placeholder label, which tells the user the table is
            // open in another window.
            Controls.Remove(m_GridView);

            labelControl1.Visible = true;



            ResumeLayout();
        }

        #region IStatusBarGridView<TEntity> Members



        public IGridPresenter<TEntity> Presenter
        {
            get { return m_GridView.Presenter; }
            set { m_GridView.Presenter = value; }
        }

        /// <summary>
        /// Returns the TEntity objects corresponding to the currently selected rows.
        /// </summary>
        public List<TEntity> SelectedRows
        {
            get { return m_GridView.SelectedRows; }
        }

        public List<object> SelectedChildRows
        {
            get { return m_GridView.SelectedChildRows; }
        }

        /// <summary>
        /// Sets or retrieves the source of data used to populate the grid view.
        /// </summary>
        public object DataSource
        {
            get { return m_GridView.DataSource; }
            set { m_GridView.DataSource = value; }
        }

        /// <summary>
        /// Gets or Sets the busy state of the grid.
        /// </summary>
        public bool IsBusy
        {
            get { return m_GridView.IsBusy; }
            set { m_GridView.IsBusy = value; }
        }


        public void BuildGrid(IGridBuilder gridBuilder)
        {
            m_GridView.BuildGrid(gridBuilder);
        }

        public void SetColumnReadOnly(string columnFieldName, bool readOnly)
        {
            m_GridView.SetColumnReadOnly(columnFieldName, readOnly);
        }

        public void ExpandRow(int dataSourceIndex)
        {
            m_GridView.ExpandRow(dataSourceIndex);
        }

        public void CollapseRow(int dataSourceIndex)
        {
            m_GridView.CollapseRow(dataSourceIndex);
        }

        /// <summary>
        /// Validates any in-place editors that belong to the grid view.
        /// </summary>
        public void Validate()
        {
            m_GridView.Validate();
        }

        public DevExpress.XtraGrid.Columns.GridColumnCollection Columns
        {
            get { return m_GridView.Columns; }
        }
        #endregion

        private void OnButtonItem1ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PopupGridInWindow();
        }

        /// <summary>
        /// ShowDialog blocks until the popup closes, so the steps here always run in order: detach,
        /// show modally, take the grid back, reattach.
        /// </summary>
        private void PopupGridInWindow()
        {
            DetachViewFromForm();

            Form result = new Form();

            // Owning the popup by the parent form keeps it in front of that form.
            result.Owner = ParentForm;
            result.MinimizeBox = false;
            result.MaximizeBox = false;
            result.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            result.Controls.Add(m_GridView);

            result.ShowDialog();

            // The grid is taken out of the popup before reattaching, so it ends up parented to
            // this control again.
            result.Controls.Remove(m_GridView);


            AttachViewToForm();
        }

        /// <summary>
        /// Disables the generation of events when updating data in the grid.  Call the EndDataUpdate
        /// method to reenable event generation.
        /// </summary>
        public void BeginDataUpdate()
        {
            m_GridView.BeginDataUpdate();
        }

        /// <summary>
        /// Re-enables the generation of events when updating data in the grid after a prior call
        /// to the BeginDataUpdate method.
        /// </summary>
        public void EndDataUpdate()
        {
            m_GridView.EndDataUpdate();
        }



        /// <summary>
        /// Moves the focus to the cell located in the data row that was displayed in the first row of the View.
        /// Does nothing if there is less than 1 visible row.
        /// </summary>
        public void MoveFirst()
        {
            m_GridView.MoveFirst();
        }

        /// <summary>
        /// Makes the first column of the specified type for the selected grid visible.
        /// </summary>
        public void MakeFirstColumnVisible()
        {
            m_GridView.MakeFirstColumnVisible();
        }

        /// <summary>
        /// Moves the focus to the cell where the sorting was last specified.
        /// </summary>
        public void SetFocusFirstColumn(int dataRowIndex)
        {
            m_GridView.SetFocusFirstColumn(dataRowIndex);
        }

        /// <summary>
        /// Moves the focus to the cell where the sorting was last specified in a child row.
        /// Only supports one level of child row.
        /// </summary>
        public void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex)
        {
            m_GridView.SetFocusFirstColumnChildRow(parentRowIndex, childRowIndex);
        }

        /// <summary>
        /// Removes any applied sorting from the specified column.
        /// </summary>
        public void RemoveSortIndex()
        {
            m_GridView.RemoveSortIndex();
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so after construction this branch
            // depends only on disposing. The grid and status bar are disposed explicitly and their
            // fields set to null.
            if (disposing && (components != null))
            {
                components.Dispose();

                if (m_GridView != null)
                {
                    m_GridView.Dispose();
                    m_GridView = null;
                }

                if (statusBar != null)
                {
                    statusBar.Dispose();
                    statusBar = null;
                }

            }
            base.Dispose(disposing);
        }

        #region IStatusBarGridView Members

        public void AddBarItem(BarItem barItem)
        {
            // Items are appended in call order, so their order on the bar follows the order of the
            // presenter's Add calls.
            statusBar.AddItem(barItem);
        }

        public int GetWidthOfStatusBar()
        {
            return statusBar.Size.Width;
        }

        public int GetUsedStatusBarWidth()
        {
            // Adds up the width of every item link on the status bar; a bar with no links gives 0.
            int usedWidth = 0;
            foreach (BarItemLink linkItem in statusBar.ItemLinks)
            {
                usedWidth += linkItem.Width;
            }
            return usedWidth;
        }


        public void PerformExport(string fileExtension, string fileName)
        {
            // Uses the same case-insensitive mapping as GridViewMenuHelper, but it exports the
            // hosted grid, opens no file and catches no exceptions. Unknown extensions do nothing.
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
                    m_GridView.ExportToXls(fileName, new XlsExportOptions(TextExportMode.Value));
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnExpand = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnExpand});
            this.barManager.MaxItemId = 5;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.barManager.StatusBar = this.statusBar;
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Custom 2";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Custom 2";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.repositoryItemProgressBar1.Appearance.ForeColor2 = System.Drawing.Color.Black;
            this.repositoryItemProgressBar1.EndColor = System.Drawing.Color.LawnGreen;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ReadOnly = true;
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.StartColor = System.Drawing.Color.Red;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(391, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 346);
            this.barDockControlBottom.Size = new System.Drawing.Size(391, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 346);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(391, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 346);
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
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom))));
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(107, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(155, 306);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Table open in another Window. Close it to continue.";
            // 
            // StatusBarGridView
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StatusBarGridView";
            this.Size = new System.Drawing.Size(391, 368);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



    }
}
