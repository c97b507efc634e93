namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Controls.WinForms;

    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraPrinting;

    using FensaFen.UI;
    using FensaFen.UI.WinForms;
    using FensaFen.UI.WinForms.DevExpressControls;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

    #endregion

    /// <summary>
    /// The grid view control.
    /// </summary>
    /// <typeparam name="TEntity">
    /// The type of the entity.
    /// </typeparam>
    public class GridViewControl<TEntity> : DynamicUiGridControl, IGridView<TEntity> where TEntity : class
    {
        #region Fields

        /// <summary>
        /// The m_ binding manager.
        /// </summary>
        private XtraGridBindingManager m_BindingManager;

        /// <summary>
        /// The m_ grid view.
        /// </summary>
        private GridView m_GridView;

        private ContainerControl m_TopLevelContainerControl;

        private bool m_DisableExportMenu;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        public ISequoiaEntityGridPresenter<TEntity> Presenter { get; set; }
        /// <summary>
        /// The selected rows.
        /// </summary>
        public List<TEntity> SelectedRows
        {
            get
            {
                var selectedRows = new List<TEntity>();
                foreach (int rowNumber in this.m_GridView.GetSelectedRows())
                {
                    if (this.m_GridView.GetRow(rowNumber) is TEntity)
                    {
                        selectedRows.Add(this.m_GridView.GetRow(rowNumber) as TEntity);
                    }
                }

                return selectedRows;
            }
        }

        /// <summary>
        /// Gets SelectedChildRows.
        /// </summary>
        public List<object> SelectedChildRows
        {
            get
            {
                // check for selected rows within grid view
                int[] selectedParentHandles = this.m_GridView.GetSelectedRows();
                if (selectedParentHandles.Length == 0)
                {
                    return new List<object>();
                }

                ColumnView childView = this.GetChildView(selectedParentHandles);
                if (childView == null)
                {
                    return new List<object>();
                }

                return GetSelectedChildRows(childView);
            }
        }

        /// <summary>
        /// Get the grid view columns.
        /// </summary>
        public GridColumnCollection Columns
        {
            get
            {
                return this.m_GridView.Columns;
            }
        }

        /// <summary>
        /// Gets the grid view adapter.
        /// </summary>
        protected ISequoiaEntityGridViewAdapter GridViewAdapter { get; private set; }
        /// <summary>
        /// Gets the dynamic cell lock delegates.
        /// </summary>
        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates
        {
            get
            {
                return this.m_DynamicCellLockDelegates;
            }
        }

        #endregion

        /// <summary>
        /// The m_ dynamic cell lock delegates.
        /// </summary>
        private Dictionary<string, Func<object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<object, bool>>();
        /// <summary>
        /// The grid view control.
        /// </summary>
        /// <param name="barManager">
        /// The bar manager.
        /// </param>
        /// <param name="gridViewAdapter">
        /// The grid view adapter.
        /// </param>
        public GridViewControl(DevExpress.XtraBars.BarManager barManager, ISequoiaEntityGridViewAdapter gridViewAdapter)
        {
            this.MenuManager = barManager;
            this.GridViewAdapter = gridViewAdapter;
        }

        #region Public Methods and Operators

        /// <summary>
        /// The build grid.
        /// </summary>
        /// <param name="gridBuilder">
        /// The grid builder entity.
        /// </param>
        public void BuildGrid(ISequoiaEntityGridBuilder gridBuilder)
        {
            // does not support more than one type of grid at a time
            // this is because bindings to context menu action are set when the grid builder is initialzied
            if (this.m_BindingManager != null)
            {
                return;
            }

            this.GridViewAdapter.GridBuilderType = gridBuilder.GetType();
            this.GridViewAdapter.DynamicUpdateableColumns = this.DynamicUpdateableColumns;

            this.m_GridView = GridViewFactory.BuildUpGridViewControl(this);
            this.m_GridView.OptionsView.ColumnAutoWidth = false;
            this.m_BindingManager = new XtraGridBindingManager(this.m_GridView, typeof(TEntity));

            this.GridViewAdapter.BindingManager = this.m_BindingManager;
            gridBuilder.Build(this.GridViewAdapter);
            this.BindToGridViewEvents();
            this.m_DisableExportMenu = this.GridViewAdapter.DisableExportMenu;
        }
        /// <summary>
        /// The set column data readonly
        /// </summary>
        /// <remarks>
        /// This method also makes the column readonly on the UI.
        /// </remarks>
        /// <param name="columnFieldName">
        /// The column name.
        /// </param>
        /// <param name="readOnly">
        /// The read only.
        /// </param>
        public void SetColumnReadOnly(string columnFieldName, bool readOnly)
        {
            if (this.m_GridView == null || this.m_GridView.Columns.ColumnByFieldName(columnFieldName) == null || this.m_BindingManager.Descriptors.IndexOfBindingName(columnFieldName) == -1) { return; }

            this.m_GridView.Columns[columnFieldName].OptionsColumn.AllowEdit = !readOnly;
            this.m_BindingManager.Descriptors.Get(columnFieldName).DataConverter.Editability = readOnly ? Editability.ReadOnly : Editability.Default;
            this.m_GridView.Columns[columnFieldName].OptionsColumn.ReadOnly = readOnly;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles binding event to grid view events.
        /// </summary>
        protected virtual void BindToGridViewEvents()
        {
            this.m_GridView.ShowGridMenu += this.GridViewShowGridMenu;
            this.m_GridView.MouseDown += this.GridViewMouseDown;
            this.m_GridView.CustomUnboundColumnData += this.SetUnboundColumnData;
            this.m_GridView.KeyDown += this.GridViewKeyDown;
            this.m_GridView.GridControl.EditorKeyPress += this.OnGridControlEditorKeyPress;
            ((Control)this.m_GridView.GridControl).KeyPress += this.GridControlProcessKeyPress;
            this.m_GridView.GridControl.ProcessGridKey += this.GridControlProcessGridKey;
            this.m_GridView.ShowingEditor += this.OnGridViewShowingEditor;
            this.m_GridView.InvalidRowException += OnGridViewInvalidRowException;
        }

        private void OnGridControlEditorKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
            {
                return;
            }

            var gridControl = sender as GridControl;
            if (gridControl == null)
            {
                return;
            }

            var gridView = gridControl.FocusedView as GridView;
            if (gridView == null)
            {
                return;
            }

            GridColumn gridColumn = gridView.FocusedColumn;
            if (gridColumn == null)
            {
                return;
            }

            string editValue = null;
            if (gridView.ActiveEditor.EditValue == null || gridView.ActiveEditor.EditValue is String)
            {
                editValue = gridView.ActiveEditor.EditValue == null ? string.Empty : (string)gridView.ActiveEditor.EditValue;
            }
            else if (gridView.ActiveEditor.EditValue is int)
            {
                editValue = ((int)gridView.ActiveEditor.EditValue).ToString();
            }

            if (editValue == null)
            {
                return;
            }

            this.Presenter.HandleQuestionMarkPressed(new GridQuestionMarkArgs(gridColumn.FieldName, editValue));
            e.Handled = true;
        }

        private static void OnGridViewInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// Handles pre validation of updated values in a grid.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">The event params.</param>
        private void OnGridViewShowingEditor(object sender, CancelEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            if (gridView.FocusedColumn == null)
            {
                return;
            }

            if (gridView.FocusedColumn.ReadOnly)
            {
                return;
            }

            var selectedRows = gridView.GetSelectedRows();
            if (selectedRows.Count() != 1)
            {
                return;
            }

            var rowObject = gridView.GetRow(selectedRows[0]);
            if (rowObject == null)
            {
                return;
            }

            // per row dynamic locking
            if ((Presenter.MakeReadOnlyRow != null) && Presenter.MakeReadOnlyRow(rowObject))
            {
                e.Cancel = true;
                return;
            }

            // per value dynamic locking
            gridView.ShownEditor -= OnEditorShow;
            gridView.ShownEditor += OnEditorShow;
            foreach (var dynamicLocks in this.DynamicCellLockDelegates)
            {
                if ((dynamicLocks.Key == gridView.FocusedColumn.FieldName) && (dynamicLocks.Value(rowObject) == false))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        void OnEditorShow(object sender, EventArgs e)
        {
            if (!this.DynamicUpdateableColumns.Contains(this.m_GridView.FocusedColumn.FieldName))
            {
                return;
            }

            this.m_GridView.ActiveEditor.EditValueChanged -= OnEditValueChanged;
            this.m_GridView.ActiveEditor.EditValueChanged += OnEditValueChanged;
            this.m_GridView.ActiveEditor.Leave -= OnEditorLeave;
            this.m_GridView.ActiveEditor.Leave += OnEditorLeave;
        }

        void OnEditorLeave(object sender, EventArgs e)
        {
            if (this.m_GridView.ActiveEditor != null)
            {
                this.m_GridView.ActiveEditor.EditValueChanged -= OnEditValueChanged;
            }
        }

        /// <summary>
        /// Posts editor values for immediate update.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The event params.</param>
        void OnEditValueChanged(object sender, EventArgs e)
        {
            this.m_GridView.PostEditor();
        }

        /// <summary>
        /// Handles the grid control's processing of the key press event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void GridControlProcessKeyPress(object sender, KeyPressEventArgs e)
        {
            this.Presenter.HandleKeyPress(e);
        }

        /// <summary>
        /// Unbind events from grid view.
        /// </summary>
        protected virtual void UnBindGridViewEvents()
        {
            if (this.m_GridView != null)
            {
                this.m_GridView.ShowGridMenu -= this.GridViewShowGridMenu;
                this.m_GridView.MouseDown -= this.GridViewMouseDown;
                this.m_GridView.CustomUnboundColumnData -= this.SetUnboundColumnData;
                this.m_GridView.KeyDown -= this.GridViewKeyDown;
                if (this.m_GridView.GridControl != null)
                {
                    ((Control)this.m_GridView.GridControl).KeyPress -= this.GridControlProcessKeyPress;
                    this.m_GridView.GridControl.ProcessGridKey -= this.GridControlProcessGridKey;
                    this.m_GridView.GridControl.EditorKeyPress -= this.OnGridControlEditorKeyPress;
                }

                this.m_GridView.ShowingEditor -= this.OnGridViewShowingEditor;
            }
        }

        /// <summary>
        /// Handle the grid control's process grid key event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void GridControlProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Tab)
            {
                return;
            }

            if (this.GridViewAdapter.PreventTabbingAwayFromGrid)
            {
                HandleTabbingWithinGrid(sender, e);
            }
            else
            {
                HandleTabbingOutOfGrid(sender, e);
            }
        }

        private void HandleTabbingWithinGrid(object sender, KeyEventArgs e)
        {
            var grid = sender as GridControl;
            if (grid == null)
            {
                return;
            }

            var gridView = grid.FocusedView as GridView;
            if (gridView == null)
            {
                return;
            }

            // tabbing forward, we need to repeat to start if last row and last column
            if ((e.Modifiers == Keys.None) && gridView.IsLastRow && CheckRemainingColumnsReadOnly(gridView))
            {
                SetFocusFirstColumn(gridView.RowCount - 1);                
                e.Handled = true;
            }
        }

        private void HandleTabbingOutOfGrid(object sender, KeyEventArgs e)
        {
            var grid = sender as GridControl;
            if (grid == null)
            {
                return;
            }

            var gridView = grid.FocusedView as GridView;
            if (gridView == null)
            {
                return;
            }

            if (gridView.FocusedColumn == null || gridView.RowCount == 0 ||
            (e.Modifiers == Keys.None && gridView.IsLastRow && CheckRemainingColumnsReadOnly(gridView)) ||
            (e.Modifiers == Keys.Shift && gridView.IsFirstRow && gridView.FocusedColumn.VisibleIndex == 0))
            {
                //exit out of grid
                if (gridView.IsEditing)
                {
                    gridView.CloseEditor();
                }
                this.FindParentContainerControl(grid.Parent).SelectNextControl(grid, (e.Modifiers == Keys.None), true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks if all subsequent fields in same row are read only (or at end of row already)
        /// Used to determine if user should be exited from grid on tab key press.
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns>True if columns are read only, false otherwise.</returns>
        private static bool CheckRemainingColumnsReadOnly(GridView gridView)
        {
            if (gridView.FocusedColumn.VisibleIndex == gridView.VisibleColumns.Count - 1) { return true; }

            for (int columnCount = gridView.FocusedColumn.VisibleIndex + 1; columnCount < gridView.VisibleColumns.Count; columnCount++)
            {
                if (gridView.VisibleColumns[columnCount].ColumnEdit == null ||
                    gridView.VisibleColumns[columnCount].ColumnEdit.ReadOnly == false)
                {
                    return false;
                }

                if (gridView.VisibleColumns[columnCount].ColumnEdit.ReadOnly && columnCount == gridView.VisibleColumns.Count - 1) //end of row
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Find the containing instance of a ContainerControl as found recursively up from the passed in control.
        /// </summary>
        /// <param name="parent">
        /// </param>
        private ContainerControl FindParentContainerControl(Control parent)
        {
            if (this.m_TopLevelContainerControl == null && parent != null)
            {
                if (parent is ContainerControl && parent.Parent == null)
                {
                    this.m_TopLevelContainerControl = parent as ContainerControl;
                }
                else
                {
                    return this.FindParentContainerControl(parent.Parent);
                }
            }

            return this.m_TopLevelContainerControl;
        }

        /// <summary>
        /// The grid view show grid menu.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void GridViewShowGridMenu(object sender, GridMenuEventArgs args)
        {
            if (args.Menu == null)
            {
                args.Menu = new GridViewMenu(this.m_GridView);
            }

            if (this.GridClicked(args.Point))
            {
                // check for bind actions
                this.Presenter.ConfigureGridMenu(this.GridViewAdapter.ContextMenuUri, new GridViewContextMenuAdapter(args.Menu));
                if (!this.m_DisableExportMenu) { this.GridViewAdapter.SetExportMenu(args.Menu, typeof(TEntity)); }
            }

            // remove the option to group by
            if (!this.m_GridView.OptionsCustomization.AllowGroup)
            {
                this.RemoveMenuItem(args.Menu, "Show Group By Box");
            }

            // remove the option to move or remove columns
            if (!this.m_GridView.OptionsCustomization.AllowColumnMoving)
            {
                this.RemoveMenuItem(args.Menu, "Remove This Column");
            }
        }

        /// <summary>
        /// The remove menu item.
        /// </summary>
        /// <param name="menu">
        /// The menu.
        /// </param>
        /// <param name="menuCaption">
        /// The menu caption.
        /// </param>
        private void RemoveMenuItem(GridViewMenu menu, string menuCaption)
        {
            DXMenuItem itemToBeRemoved = menu.Items.Cast<DXMenuItem>().FirstOrDefault(menuItem => menuItem.Caption == menuCaption);
            if (itemToBeRemoved != null)
            {
                menu.Items.Remove(itemToBeRemoved);
            }
        }

        /// <summary>
        /// The grid view mouse down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void GridViewMouseDown(object sender, MouseEventArgs args)
        {
            if ((args.Button == MouseButtons.Left) && (args.Clicks == 2))
            {
                if (this.GridClicked(args.Location))
                {
                    this.Presenter.HandleDoubleClick();
                }
            }
        }

        /// <summary>
        /// The set unbound column data.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void SetUnboundColumnData(object sender, CustomColumnDataEventArgs args)
        {
            this.GridViewAdapter.SetUnboundColumnData(this.m_GridView.GetRow(args.RowHandle), args);
        }

        /// <summary>
        /// The grid view key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void GridViewKeyDown(object sender, KeyEventArgs e)
        {
            // new row logic
            if ((e.KeyCode == Keys.Down) && this.m_GridView.IsLastRow && this.GridViewAdapter.AllowNewRowOnDownArrow != null)
            {
                if (this.GridViewAdapter.AllowNewRowOnDownArrow == true)
                {
                    this.Presenter.HandleDownArrow();

                    // focus on row first column
                    this.SetFocusFirstEditableColumn();
                }
            }

            // delete row logic
            if (e.KeyCode == Keys.Delete)
            {
                this.Presenter.HandleDeleteButton();
            }

            if (e.KeyCode == Keys.Return)
            {
                this.Presenter.HandleDoubleClick();
            }
        }

        private void SetFocusFirstEditableColumn()
        {
            for (int colCount = 0; colCount < this.m_GridView.VisibleColumns.Count; colCount++)
            {
                if (this.m_GridView.VisibleColumns[colCount].OptionsColumn.TabStop && this.m_GridView.VisibleColumns[colCount].ColumnEdit != null)
                {
                    this.m_GridView.FocusedColumn = this.m_GridView.VisibleColumns[colCount];
                    if (this.m_GridView.VisibleColumns[colCount].ColumnEdit.ReadOnly == false)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The grid clicked.
        /// </summary>
        /// <param name="clickedPoint">
        /// The clicked point.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool GridClicked(Point clickedPoint)
        {
            return (this.m_GridView.CalcHitInfo(clickedPoint).RowHandle != -999997) && (this.m_GridView.CalcHitInfo(clickedPoint).HitTest == GridHitTest.RowCell || this.m_GridView.CalcHitInfo(clickedPoint).HitTest == GridHitTest.RowIndicator);
        }

        /// <summary>
        /// The get child view.
        /// </summary>
        /// <param name="selectedParentHandles">
        /// The selected parent handles.
        /// </param>
        /// <returns>
        /// The <see cref="ColumnView"/>.
        /// </returns>
        private ColumnView GetChildView(int[] selectedParentHandles)
        {
            int masterControl = selectedParentHandles[0];
            return this.m_GridView.GetDetailView(masterControl, this.m_GridView.GetVisibleDetailRelationIndex(masterControl)) as ColumnView;
        }

        /// <summary>
        /// The get selected child rows.
        /// </summary>
        /// <param name="childView">
        /// The child View.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private static List<object> GetSelectedChildRows(ColumnView childView)
        {
            var selectRows = new List<object>();
            foreach (int rowHandle in childView.GetSelectedRows())
            {
                selectRows.Add(childView.GetRow(rowHandle));
            }

            return selectRows;
        }

        public void SetDataSource<T>(IEnumerable<T> sourceData)
        {
            if (this.m_BindingManager == null)
            {
                throw new InvalidOperationException("BindingManager has not been configured.");
            }

            var bindingSource = new BindingSource();
            BindingSourceCurrentItemChangedCommandBinder.Bind(
                this.Presenter.SelectedItemChangedCommand,
                bindingSource,
                (BindingSource b) => b.Current);

            bindingSource.DataSource = sourceData;
            this.m_BindingManager.BindingSource = bindingSource;
        }

        /// <summary>
        /// The expand row.
        /// </summary>
        /// <param name="dataSourceIndex">
        /// The index.
        /// </param>
        public void ExpandRow(int dataSourceIndex)
        {
            int rowHandle = this.m_GridView.GetRowHandle(dataSourceIndex);
            if (rowHandle < 0)
            {
                return;
            }

            this.m_GridView.SetMasterRowExpanded(rowHandle, true);
            this.m_GridView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// The set focus first column child row.
        /// </summary>
        /// <param name="parentRowIndex">
        /// The parent row index.
        /// </param>
        /// <param name="childRowIndex">
        /// The child row index.
        /// </param>
        public void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex)
        {
            // if parent row not expanded, expand it
            int parentRowHandle = this.m_GridView.GetRowHandle(parentRowIndex);
            if (this.m_GridView.GetMasterRowExpanded(parentRowHandle) == false)
            {
                this.ExpandRow(parentRowIndex);
            }

            // child row data index
            var childView = this.m_GridView.GetDetailView(parentRowHandle, 0) as GridView;
            if (childView == null)
            {
                return;
            }

            // focus on child row and first column
            for (int colCount = 0; colCount < childView.VisibleColumns.Count; colCount++)
            {
                childView.FocusedColumn = childView.VisibleColumns[colCount];
                if (childView.VisibleColumns[colCount].ColumnEdit != null && childView.VisibleColumns[colCount].ColumnEdit.ReadOnly == false)
                {
                    break;
                }
            }

            childView.FocusedRowHandle = childRowIndex;

            childView.MakeRowVisible(childRowIndex, false);
            childView.ShowEditor();
        }

        /// <summary>
        /// The collapse row.
        /// </summary>
        /// <param name="dataSourceIndex">
        /// The index number.
        /// </param>
        public void CollapseRow(int dataSourceIndex)
        {
            int rowHandle = this.m_GridView.GetRowHandle(dataSourceIndex);
            if (rowHandle > -1)
            {
                this.m_GridView.SetMasterRowExpanded(rowHandle, false);
            }
        }

        /// <summary>
        /// The validate.
        /// </summary>
        public new void Validate()
        {
            if (this.m_GridView.IsEditing)
            {
                this.m_GridView.CloseEditor();
            }
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnBindGridViewEvents();
                if (this.m_GridView != null)
                {
                    foreach (GridColumn gridView in this.m_GridView.Columns)
                    {
                        if (gridView.ColumnEdit != null)
                        {
                            gridView.ColumnEdit.Dispose();
                        }
                    }

                    this.m_GridView.Columns.Clear();
                    this.m_GridView.Dispose();
                }

                if (this.m_BindingManager != null)
                {
                    if (this.m_BindingManager.Descriptors != null)
                    {
                        this.m_BindingManager.Descriptors.Clear();
                    }

                    this.m_BindingManager.BindingSource = null;
                    this.m_BindingManager.Dispose();
                    this.m_BindingManager = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The begin data update.
        /// </summary>
        public void BeginDataUpdate()
        {
            this.m_GridView.BeginDataUpdate();
        }

        /// <summary>
        /// The end data update.
        /// </summary>
        public void EndDataUpdate()
        {
            this.m_GridView.EndDataUpdate();
        }

        /// <summary>
        /// The move first.
        /// </summary>
        public void MoveFirst()
        {
            this.m_GridView.MoveFirst();
        }

        /// <summary>
        /// Moves the left to the first column.
        /// </summary>
        public void MakeFirstColumnVisible()
        {
            if (this.m_GridView.Columns.Count > 0)
            {
                this.m_GridView.MakeColumnVisible(this.m_GridView.VisibleColumns[0]);
            }
        }

        /// <summary>
        /// The set first focus to first column.
        /// </summary>
        /// <param name="dataRowIndex">
        /// The data row.
        /// </param>
        public void SetFocusFirstColumn(int dataRowIndex)
        {
            this.m_GridView.FocusedRowHandle = dataRowIndex;
            this.m_GridView.MakeRowVisible(dataRowIndex, false);
            this.SetFocusFirstEditableColumn();
            this.m_GridView.ShowEditor();
        }

        /// <summary>
        /// The remove sort index.
        /// </summary>
        public void RemoveSortIndex()
        {
            for (int gridCol = 0; gridCol < this.m_GridView.Columns.Count; gridCol++)
            {
                this.m_GridView.Columns[gridCol].SortIndex = -1;
            }
        }

        /// <summary>
        /// The perform export.
        /// </summary>
        /// <param name="fileExtension">
        /// The file extension.
        /// </param>
        /// <param name="fileName">
        /// The file name.
        /// </param>
        public void PerformExport(string fileExtension, string fileName)
        {
            var autoWidth = this.m_GridView.OptionsPrint.AutoWidth;
            this.m_GridView.OptionsPrint.AutoWidth = false;
            switch (fileExtension.ToUpper())
            {
                case "HTML":
                    this.ExportToHtml(fileName);
                    break;

                case "PDF":
                    this.ExportToPdf(fileName);
                    break;

                case "RTF":
                    this.ExportToRtf(fileName);
                    break;

                case "TXT":
                    this.ExportToText(fileName);
                    break;

                case "XLSX":
                    this.ExportToXlsx(fileName, new XlsxExportOptions(TextExportMode.Value));
                    break;
            }

            this.m_GridView.OptionsPrint.AutoWidth = autoWidth;
        }

        #endregion

        bool IGridView<TEntity>.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
    }
}
