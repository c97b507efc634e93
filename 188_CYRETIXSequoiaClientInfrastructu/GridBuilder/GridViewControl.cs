/*
 * A DevExpress grid control that serves as the view for IGridPresenter<TEntity>. BuildGrid creates
 * the GridView and a binding manager typed to TEntity, gives both to the adapter, lets the grid
 * builder add its columns, and only then subscribes to the view's events. Those events pass user
 * actions to the presenter: double click, Return, Delete, Down on the last row, key presses and
 * the context menu. They pass unbound column data, the export menu and the Tab-key policy to the
 * adapter. Opening a cell editor can be vetoed by the presenter's IsReadOnlyHandler and by
 * per-field lock delegates. Most members use the view, so BuildGrid has to run first, and
 * Presenter has to be set before events arrive.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Controls.WinForms;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using FensaFen.UI.WinForms.DevExpressControls;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

    /// <summary>
    /// The class constraint on TEntity is what lets SelectedRows cast rows with "as TEntity".
    /// </summary>
    public class GridViewControl<TEntity> : DynamicUiGridControl, IGridView<TEntity> where TEntity : class
    {
        /// <summary>
        /// This stays null until BuildGrid runs, so it also marks whether the grid is built: a
        /// second BuildGrid call returns at once. Dispose sets it back to null.
        /// </summary>
        private XtraGridBindingManager m_BindingManager;
        private GridView m_GridView;
        /// <summary>
        /// Maps a column FieldName to a predicate over the row object. The dictionary itself is
        /// exposed through DynamicCellLockDelegates, so callers add entries to it directly.
        /// </summary>
        private Dictionary<string, Func<object, bool>> m_DynamicCellLockDelegates = new Dictionary<string, Func<object, bool>>();
        /// <summary>
        /// Filled on the first Tab out of the grid by FindParentContainerControl and reused for
        /// every later Tab, because nothing resets it.
        /// </summary>
        private ContainerControl m_TopLevelContainerControl;
        /// <summary>
        /// Copied from the adapter at the end of BuildGrid, so later changes to the adapter's
        /// DisableExportMenu do not affect this control.
        /// </summary>
        private bool m_DisableExportMenu;

        public GridViewControl(BarManager barManager, IGridViewAdapter gridViewAdapter)
        {
            // When the bar manager is not an IDXMenuManager, the "as" cast yields null and the
            // control gets no menu manager.
            MenuManager = barManager as DevExpress.Utils.Menu.IDXMenuManager;
            GridViewAdapter = gridViewAdapter;
        }

        public IGridPresenter<TEntity> Presenter { get; set; }

        public List<TEntity> SelectedRows
        {
            get
            {
                // Selected handles whose row object is not a TEntity, including a null row, are
                // skipped, so the list can be shorter than the selection.
                var result = new List<TEntity>();
                foreach (var rowHandle in m_GridView.GetSelectedRows())
                {
                    if (m_GridView.GetRow(rowHandle) is TEntity)
                    {
                        result.Add(m_GridView.GetRow(rowHandle) as TEntity);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Only the detail view of the first selected parent row is read. An empty list comes back
        /// when no parent row is selected or that parent has no detail view open.
        /// </summary>
        public List<Object> SelectedChildRows
        {
            get
            {
                var selectedParentRows = m_GridView.GetSelectedRows();
                if (selectedParentRows.Length == 0)
                {
                    return new List<object>();
                }

                var childView = GetChildView(selectedParentRows);

                if (childView == null)
                {
                    return new List<object>();
                }

                return GetSelectedChildRows(childView);
            }
        }

        protected IGridViewAdapter GridViewAdapter { get; private set; }

        public Dictionary<string, Func<object, bool>> DynamicCellLockDelegates
        {
            get { return m_DynamicCellLockDelegates; }
        }

        public GridColumnCollection Columns
        {
            get { return m_GridView.Columns; }
        }

        /// <summary>
        /// The order matters: the adapter gets the builder type and the binding manager before
        /// gridBuilder.Build runs, and events are wired only after the columns exist.
        /// </summary>
        public void BuildGrid(IGridBuilder gridBuilder)
        {
            if (m_BindingManager != null) return;
            GridViewAdapter.GridBuilderType = gridBuilder.GetType();
            // The factory creates the GridView for this control. Columns keep the widths set by
            // the builder because ColumnAutoWidth is switched off on the next line.
            m_GridView = GridViewFactory.BuildUpGridViewControl(this);
            m_GridView.OptionsView.ColumnAutoWidth = false;
            m_BindingManager = new XtraGridBindingManager(m_GridView, typeof(TEntity));
            GridViewAdapter.BindingManager = m_BindingManager;
            gridBuilder.Build(GridViewAdapter);
            BindToGridViewEvents();
            // Read once here. GridViewShowGridMenu later consults only this copy.
            m_DisableExportMenu = GridViewAdapter.DisableExportMenu;
        }

        /// <summary>
        /// Does nothing before BuildGrid, or when the column or its binding descriptor is missing.
        /// Otherwise it sets three flags together: the column's AllowEdit, the descriptor's
        /// Editability and the column's ReadOnly, so the grid and the binding layer agree.
        /// </summary>
        public void SetColumnReadOnly(string columnFieldName, bool readOnly)
        {
            if (m_GridView == null ||
                m_GridView.Columns.ColumnByFieldName(columnFieldName) == null ||
                m_BindingManager.Descriptors.IndexOfBindingName(columnFieldName) == -1)
            {
                return;
            }

            m_GridView.Columns[columnFieldName].OptionsColumn.AllowEdit = (!readOnly);
            m_BindingManager.Descriptors.Get(columnFieldName).DataConverter.Editability = (readOnly ? FensaFen.UI.Editability.ReadOnly : FensaFen.UI.Editability.ReadWrite);
            m_GridView.Columns[columnFieldName].OptionsColumn.ReadOnly = readOnly;

        }

        /// <summary>
        /// Virtual and paired with UnBindGridViewEvents. ShowingEditor gets two handlers, and
        /// either one can cancel opening an editor.
        /// </summary>
        protected virtual void BindToGridViewEvents()
        {
            m_GridView.ShowGridMenu += GridViewShowGridMenu;
            m_GridView.MouseDown += GridViewMouseDown;
            m_GridView.CustomUnboundColumnData += SetUnboundColumnData;
            m_GridView.KeyDown += GridViewKeyDown;
            m_GridView.ShowingEditor += GridViewShowCell;
            m_GridView.GridControl.KeyPress += GridControlProcessKeyPress;
            m_GridView.GridControl.ProcessGridKey += GridControlProcessGridKey;
            m_GridView.ShowingEditor += OnGridViewShowingEditor;
            m_GridView.InvalidRowException += OnGridViewInvalidRowException;
        }

        /// <summary>
        /// NoAction stops the grid from showing its own error for an invalid row.
        /// </summary>
        private static void OnGridViewInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// The lock delegates are consulted only for an editable focused column with exactly one
        /// selected, non-null row.
        /// </summary>
        private void OnGridViewShowingEditor(object sender, CancelEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null) return;
            if (gridView.FocusedColumn == null) return;
            if (gridView.FocusedColumn.ReadOnly) return;

            var selectedRowIndices = gridView.GetSelectedRows();
            // With two or more selected rows the lock delegates are skipped and the editor opens
            // as far as this handler is concerned.
            if (selectedRowIndices.Count() != 1) return;

            object dataRow = gridView.GetRow(selectedRowIndices[0]);
            if (dataRow == null) return;


            // Keys are unique, so at most one entry matches the focused field. A delegate
            // returning false cancels the editor. Example: the focused column is "Amount", the
            // delegate for "Amount" returns false for the row, so e.Cancel becomes true.
            foreach (var dynamicCellLocker in DynamicCellLockDelegates)
            {
                if (dynamicCellLocker.Key != gridView.FocusedColumn.FieldName) continue;
                if (dynamicCellLocker.Value.Invoke(dataRow)) continue;
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Assumes Presenter has been set.
        /// </summary>
        private void GridControlProcessKeyPress(object sender, KeyPressEventArgs e)
        {
            Presenter.HandleKeyPress(e);
        }

        /// <summary>
        /// Returns early when the grid was never built. The GridControl check guards the two
        /// handlers hooked on the control rather than on the view.
        /// </summary>
        protected virtual void UnBindGridViewEvents()
        {
            if (m_GridView == null) return;
            m_GridView.ShowGridMenu -= GridViewShowGridMenu;
            m_GridView.MouseDown -= GridViewMouseDown;
            m_GridView.CustomUnboundColumnData -= SetUnboundColumnData;
            m_GridView.KeyDown -= GridViewKeyDown;
            m_GridView.ShowingEditor -= GridViewShowCell;
            if (m_GridView.GridControl != null)
            {
                m_GridView.GridControl.KeyPress -= GridControlProcessKeyPress;
                m_GridView.GridControl.ProcessGridKey -= GridControlProcessGridKey;
            }
            m_GridView.ShowingEditor -= OnGridViewShowingEditor;
        }

        /// <summary>
        /// Only the Tab key is handled. The adapter's PreventTabbingAwayFromGrid chooses between
        /// wrapping within the grid and leaving it.
        /// </summary>
        private void GridControlProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Tab)
            {
                return;
            }

            if (GridViewAdapter.PreventTabbingAwayFromGrid)
            {
                HandleTabbingWithinGrid(sender, e);
            }
            else
            {
                HandleTabbingOutOfGrid(sender, e);
            }
        }

        /// <summary>
        /// Shift+Tab is left to the grid. A forward Tab on the last row, when every remaining
        /// column is read-only, moves focus to the first editable column of that same row (RowCount
        /// - 1) instead of leaving the grid.
        /// </summary>
        private void HandleTabbingWithinGrid(object sender, KeyEventArgs e)
        {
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

            // tabbing forward
            if (e.Modifiers == Keys.None && gridView.IsLastRow && CheckRemainingColumnsReadOnly(gridView))
            {
                SetFocusFirstColumn(gridView.RowCount - 1);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focus leaves the grid in four cases: no focused column, an empty grid, a forward Tab on
        /// the last row past the editable columns, or Shift+Tab in the first visible column of the
        /// first row.
        /// </summary>
        private void HandleTabbingOutOfGrid(object sender, KeyEventArgs e)
        {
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
            if (gridView.FocusedColumn == null || gridView.RowCount == 0 ||

                // tabbing forward or backward
                 (e.Modifiers == Keys.None && gridView.IsLastRow && CheckRemainingColumnsReadOnly(gridView)) ||
                 (e.Modifiers == Keys.Shift && gridView.IsFirstRow && gridView.FocusedColumn.VisibleIndex == 0))
            {
                // CloseEditor ends the edit and posts the typed value before focus moves away.
                if (gridView.IsEditing)
                {
                    gridView.CloseEditor();
                }
                // The move is forward when no modifier is held and backward for Shift. It is
                // limited to tab stops, includes nested controls and wraps around.
                FindParentContainerControl(gridControl.Parent)
                    .SelectNextControl(gridControl, e.Modifiers == Keys.None, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true when the focused column is the last visible one, or when every later
        /// visible column has a read-only ColumnEdit. A later column without a ColumnEdit counts as
        /// editable. Example: focus on A, then B (read-only editor), then C (no editor) gives false
        /// at C.
        /// </summary>
        private static bool CheckRemainingColumnsReadOnly(GridView gridView)
        {
            if (gridView.FocusedColumn.VisibleIndex == gridView.VisibleColumns.Count - 1)
            {
                return true;
            }

            for (int visibleColumnControlIdx = gridView.FocusedColumn.VisibleIndex + 1; visibleColumnControlIdx < gridView.VisibleColumns.Count; visibleColumnControlIdx++)
            {
                if (gridView.VisibleColumns[visibleColumnControlIdx].ColumnEdit == null ||
                    gridView.VisibleColumns[visibleColumnControlIdx].ColumnEdit.ReadOnly == false)
                {
                    return false;
                }

                if (gridView.VisibleColumns[visibleColumnControlIdx].ColumnEdit.ReadOnly &&
                            visibleColumnControlIdx == gridView.VisibleColumns.Count - 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recursively look for a parent ContainerControl that is at the root level
        /// in other words, the control has a Parent of null.
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>Parent control</returns>
        private ContainerControl FindParentContainerControl(Control parent)
        {
            // Climbs Parent until it finds a ContainerControl with no parent and caches it. If the
            // chain ends without one, the cache stays null and null is returned.
            if (m_TopLevelContainerControl == null && parent != null)
            {
                if (parent is ContainerControl && parent.Parent == null)
                {
                    m_TopLevelContainerControl = parent as ContainerControl;

                }
                else
                {
                    return FindParentContainerControl(parent.Parent);
                }
            }

            return m_TopLevelContainerControl;
        }

        /// <summary>
        /// A menu is created when none was supplied. Presenter items and the export menu are added
        /// only over a row cell or an empty-row area. Built-in items are removed when grouping or
        /// column moving is disabled.
        /// </summary>
        private void GridViewShowGridMenu(object sender, GridMenuEventArgs args)
        {
            if (args.Menu == null) args.Menu = new GridViewMenu(m_GridView);
            if (GridClicked(args.Point))
            {
                Presenter.ConfigureGridMenu(GridViewAdapter.ContextMenuUri, new GridViewContextMenuAdapter(args.Menu));
                if (m_DisableExportMenu == false)
                {
                    GridViewAdapter.SetExportMenu(args.Menu, typeof(TEntity));
                }
            }

            if (!m_GridView.OptionsCustomization.AllowGroup)
                RemoveMenuItem(args.Menu, "Show Group By Box");

            if (!m_GridView.OptionsCustomization.AllowColumnMoving)
                RemoveMenuItem(args.Menu, "Remove This Column");

        }

        /// <summary>
        /// Items are matched by exact Caption text, so an item whose caption differs from the given
        /// string is left in place.
        /// </summary>
        private void RemoveMenuItem(GridViewMenu menu, string menuCaption)
        {
            var removableMenuItem = menu.Items.Cast<DXMenuItem>().FirstOrDefault(menuItem => menuItem.Caption == menuCaption);
            if (removableMenuItem != null) menu.Items.Remove(removableMenuItem);
        }

        /// <summary>
        /// A double click counts only with the left button and over a row cell or an empty-row
        /// area, by the same test the context menu uses.
        /// </summary>
        private void GridViewMouseDown(object sender, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Left && args.Clicks == 2 && GridClicked(args.Location))
            {
                Presenter.HandleDoubleClick();
            }
        }

        /// <summary>
        /// Passes the row object and the event args to the adapter, which supplies the unbound
        /// column value.
        /// </summary>
        private void SetUnboundColumnData(object sender, CustomColumnDataEventArgs args)
        {
            GridViewAdapter.SetUnboundColumnData(m_GridView.GetRow(args.RowHandle), args);
        }

        /// <summary>
        /// The three checks are independent. Down on the last row asks the presenter for a new row
        /// only when AllowNewRowOnDownArrow is true; null and false do nothing. Return is treated
        /// like a double click.
        /// </summary>
        private void GridViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && m_GridView.IsLastRow == true)
            {
                if (GridViewAdapter.AllowNewRowOnDownArrow.HasValue)
                {
                    if (GridViewAdapter.AllowNewRowOnDownArrow.Value == true)
                    {
                        Presenter.HandleDownArrow();
                        // Runs after the presenter has handled Down, so focus lands on an editable
                        // column of the focused row.
                        SetFocusFirstEditableColumn();
                    }
                }
            }

            if (e.KeyCode == Keys.Delete)
            {
                Presenter.HandleDeleteButton();
            }

            if (e.KeyCode == Keys.Return)
            {
                Presenter.HandleDoubleClick();
            }
        }

        /// <summary>
        /// When the presenter has an IsReadOnlyHandler, a true result for the focused row cancels
        /// the editor. Without a handler nothing is cancelled here.
        /// </summary>
        private void GridViewShowCell(object sender, CancelEventArgs e)
        {
            if (Presenter.IsReadOnlyHandler != null)
            {
                var row = m_GridView.GetRow(m_GridView.FocusedRowHandle);
                e.Cancel = Presenter.IsReadOnlyHandler(row) == true;
            }
        }

        /// <summary>
        /// Walks the visible columns that are tab stops and have a ColumnEdit, focusing each in
        /// turn and stopping at the first one that is not read-only. If none is editable, focus
        /// ends on the last such column. Columns without a ColumnEdit are never focused.
        /// </summary>
        private void SetFocusFirstEditableColumn()
        {
            for (var columnIndex = 0; columnIndex < m_GridView.VisibleColumns.Count; columnIndex++)
            {
                if (m_GridView.VisibleColumns[columnIndex].OptionsColumn.TabStop && m_GridView.VisibleColumns[columnIndex].ColumnEdit != null)
                {
                    m_GridView.FocusedColumn = m_GridView.VisibleColumns[columnIndex];
                    if (m_GridView.VisibleColumns[columnIndex].ColumnEdit.ReadOnly == false)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// True when the hit row handle differs from the fixed value compared against and the hit
        /// is an empty-row area or a row cell. The hit test is computed afresh for each check.
        /// </summary>
        private bool GridClicked(Point clickedPoint)
        {
            return
                m_GridView.CalcHitInfo(clickedPoint).RowHandle != -999997 &&
                (
                    m_GridView.CalcHitInfo(clickedPoint).HitTest ==
                        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow ||
                    m_GridView.CalcHitInfo(clickedPoint).HitTest ==
                        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell
                );
        }

        /// <summary>
        /// Uses only the first selected parent handle and that row's visible detail relation.
        /// </summary>
        private ColumnView GetChildView(int[] selectedParentHandles)
        {
            var parentHandle = selectedParentHandles[0];
            var childDetailLevel = m_GridView.GetVisibleDetailRelationIndex(parentHandle);
            return m_GridView.GetDetailView(parentHandle, childDetailLevel) as ColumnView;
        }

        private static List<Object> GetSelectedChildRows(ColumnView childView)
        {
            var childRows = new List<Object>();
            foreach (var rowHandle in childView.GetSelectedRows())
            {
                childRows.Add(childView.GetRow(rowHandle));
            }

            return childRows;
        }

        /// <summary>
        /// Throws before BuildGrid. Each call builds a new BindingSource and binds the presenter's
        /// SelectedItemChangedCommand to its Current item, so Presenter must be set.
        /// </summary>
        public void SetDataSource<T>(IEnumerable<T> sourceData)
        {
            if (m_BindingManager == null)
                throw new System.InvalidOperationException("BindingManager has not been configured.");

            var bindingSource = new BindingSource();

            BindingSourceCurrentItemChangedCommandBinder.Bind(
                Presenter.SelectedItemChangedCommand,
                bindingSource,
                source => source.Current
            );

            // The data is assigned after the command binding exists, so the binder is in place
            // before Current first takes a value.
            bindingSource.DataSource = sourceData;
            m_BindingManager.BindingSource = bindingSource;
        }

        /// <summary>
        /// Turns a data-source index into a row handle. A negative handle means there is no row for
        /// that index, and the call does nothing. Otherwise the row is expanded and focused.
        /// </summary>
        public void ExpandRow(int dataSourceIndex)
        {
            var rowHandle = m_GridView.GetRowHandle(dataSourceIndex);
            if (rowHandle < 0) return;
            m_GridView.SetMasterRowExpanded(rowHandle, true);
            m_GridView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// Expands the parent if it is collapsed, then uses detail level 0. It focuses the first
        /// editable visible column, or the last visible column if none is editable, then focuses
        /// row childRowIndex and opens its editor.
        /// </summary>
        public void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex)
        {
            var parentRowHandle = m_GridView.GetRowHandle(parentRowIndex);
            if (m_GridView.GetMasterRowExpanded(parentRowHandle) == false)
            {
                ExpandRow(parentRowIndex);
            }

            var childView = m_GridView.GetDetailView(parentRowHandle, 0) as GridView;
            if (childView == null)
            {
                return;
            }

            for (int columIndex = 0; columIndex < childView.VisibleColumns.Count; columIndex++)
            {
                childView.FocusedColumn = childView.VisibleColumns[columIndex];
                if (childView.VisibleColumns[columIndex].ColumnEdit != null && childView.VisibleColumns[columIndex].ColumnEdit.ReadOnly == false)
                {
                    break;
                }
            }

            childView.FocusedRowHandle = childRowIndex;
            childView.MakeRowVisible(childRowIndex, false);
            childView.ShowEditor();
        }

        /// <summary>
        /// Does nothing when the index has no row handle.
        /// </summary>
        public void CollapseRow(int dataSourceIndex)
        {
            var rowHandle = m_GridView.GetRowHandle(dataSourceIndex);
            if (rowHandle > -1) m_GridView.SetMasterRowExpanded(rowHandle, false);
        }

        public void Validate()
        {
            // Commit pending changes if not done so already
            if (m_GridView.IsEditing)
            {
                m_GridView.CloseEditor();
            }
        }

        /// <summary>
        /// Events are unhooked first so no handler runs against a disposed view. Each column's
        /// editor is disposed, the columns are cleared, and the binding manager is emptied,
        /// detached from its source, disposed and nulled.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnBindGridViewEvents();
                if (m_GridView != null)
                {
                    foreach (GridColumn dataColumn in m_GridView.Columns)
                    {
                        if (dataColumn.ColumnEdit != null) dataColumn.ColumnEdit.Dispose();
                    }
                    m_GridView.Columns.Clear();
                    m_GridView.Dispose();
                }


                if (m_BindingManager != null)
                {
                    if (m_BindingManager.Descriptors != null) m_BindingManager.Descriptors.Clear();
                    m_BindingManager.BindingSource = null;
                    m_BindingManager.Dispose();
                    m_BindingManager = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must be paired with EndDataUpdate, which the grid needs before it refreshes again.
        /// </summary>
        public void BeginDataUpdate()
        {
            m_GridView.BeginDataUpdate();
        }

        public void EndDataUpdate()
        {
            m_GridView.EndDataUpdate();
        }

        public void MoveFirst()
        {
            m_GridView.MoveFirst();
        }

        /// <summary>
        /// Scrolls the view horizontally so the first visible column is in view.
        /// </summary>
        public void MakeFirstColumnVisible()
        {
            if (m_GridView.Columns.Count > 0)
            {
                m_GridView.MakeColumnVisible(m_GridView.VisibleColumns[0]);
            }
        }

        /// <summary>
        /// dataRowIndex is used directly as the row handle. The Tab wrap passes RowCount - 1 here.
        /// </summary>
        public void SetFocusFirstColumn(int dataRowIndex)
        {
            m_GridView.FocusedRowHandle = dataRowIndex;

            m_GridView.MakeRowVisible(dataRowIndex, false);
            SetFocusFirstEditableColumn();
            m_GridView.ShowEditor();
        }

        /// <summary>
        /// A SortIndex of -1 takes a column out of sorting, so this clears sorting on every column.
        /// </summary>
        public void RemoveSortIndex()
        {
            for (int columIndex = 0; columIndex < m_GridView.Columns.Count; columIndex++)
            {
                m_GridView.Columns[columIndex].SortIndex = -1;
            }
        }

        /// <summary>
        /// The extension is matched without regard to case through ToUpper. For example, "pdf"
        /// becomes "PDF" and calls ExportToPdf. An extension other than the five listed leads to no
        /// export.
        /// </summary>
        public void PerformExport(string fileExtension, string fileName)
        {
            // Toggle column autowidth and save current setting
            var orginalAutoWidth = m_GridView.OptionsPrint.AutoWidth;

            // ColumnAutoWidth will increase the gridview size when this is true.
            // Exporting causes the gridview to trigger BestFitColumns which we 
            // want to disallow so the exported data is formatted properly. It is reset
            // to the original state after exporting.
            m_GridView.OptionsPrint.AutoWidth = false;

            // Export to the respective file format
            switch (fileExtension.ToUpper())
            {
                case "HTML":
                    ExportToHtml(fileName);
                    break;
                case "PDF":
                    ExportToPdf(fileName);
                    break;
                case "RTF":
                    ExportToRtf(fileName);
                    break;
                case "TXT":
                    ExportToText(fileName);
                    break;
                case "XLS":
                    // TextExportMode.Value writes cell values rather than their display text to
                    // the XLS file.
                    ExportToXls(fileName, new XlsExportOptions(TextExportMode.Value));
                    break;
                default:
                    return;
            }

            // Reset the autowidth
            m_GridView.OptionsPrint.AutoWidth = orginalAutoWidth;
        }

        #region Implementation of IGridView<TEntity>

        /// <summary>
        /// Explicit implementation that maps the interface's Enabled onto the control's own
        /// Enabled.
        /// </summary>
        bool IGridView<TEntity>.Enabled { get { return Enabled; } set { Enabled = value; } }

        #endregion
    }
}
