// Stand-in for DevExpress.XtraGrid (DevExpress grid): GridControl is a DataGridView whose columns and rows follow its main
// view (GridView/CardView); grid columns format and parse cells through their repository items. No skins, grouping or cards drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid {
  /// <summary>
  /// GridControl here derives from the WinForms DataGridView, so its rows, columns, cells,
  /// scrolling and events are DataGridView ones; the DevExpress GridControl is not a DataGridView
  /// and draws its views itself.
  /// </summary>
  public class GridControl : DataGridView {
    public const int InvalidRowHandle = int.MinValue;
    /// <summary>The handle of the auto filter row above the data rows.</summary>
    public const int AutoFilterRowHandle = -2147483646;
    BaseView mainView;

    public GridControl() {
      AutoGenerateColumns = false;
      LevelTree = new GridLevelNode(null, null);
    }

    public GridLevelNode LevelTree { get; private set; }

    /// <summary>The bar manager whose menus the grid's editors use.</summary>
    public object MenuManager { get; set; }
    /// <summary>The record navigator below the grid (not shown here).</summary>
    public Control EmbeddedNavigator { get; } = new Control();
    /// <summary>The view that has the focus: the main view here (detail views are not shown).</summary>
    public BaseView FocusedView { get { return MainView; } }
    public event ViewFocusEventHandler FocusedViewChanged;
    /// <summary>Raised for a key press in a cell editor.</summary>
    public event KeyPressEventHandler EditorKeyPress;
    /// <summary>Raised for a key going down in the grid, before it moves the focus.</summary>
    public event KeyEventHandler ProcessGridKey;
    protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) {
      base.OnEditingControlShowing(e);
      e.Control.KeyPress -= OnEditorKeyPress;
      e.Control.KeyPress += OnEditorKeyPress;
    }
    void OnEditorKeyPress(object sender, KeyPressEventArgs e) { EditorKeyPress?.Invoke(this, e); }
    protected override void OnKeyDown(KeyEventArgs e) {
      ProcessGridKey?.Invoke(this, e);
      if (!e.Handled) (mainView as ColumnView)?.RaiseKeyDown(e);
      if (!e.Handled) base.OnKeyDown(e);
    }
    protected override void OnMouseDown(MouseEventArgs e) {
      base.OnMouseDown(e);
      (mainView as ColumnView)?.RaiseMouseDown(e);
      var view = mainView as GridView;
      if (view != null && e.Button == MouseButtons.Right) view.ShowMenuAt(e.Location);
    }
    /// <summary>The controller asked for the tooltip of what is under the mouse.</summary>
    public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
    protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e) {
      base.OnCellToolTipTextNeeded(e);
      var info = ToolTipController == null ? null : ToolTipController.GetToolTipInfo(this, PointToClient(Cursor.Position));
      if (info != null) e.ToolTipText = info.Text;
    }
    /// <summary>Lets the main view's CustomDrawCell handlers draw a cell (a handled cell is not drawn by the grid).</summary>
    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) {
      base.OnCellPainting(e);
      var view = mainView as GridView;
      if (view != null && !e.Handled && e.RowIndex >= 0 && e.ColumnIndex >= 0) e.Handled = view.RaiseCustomDrawCell(e.Graphics, e.CellBounds, e.RowIndex, GridColumnAt(e.ColumnIndex), e.Value, e.FormattedValue as string);
    }
    internal void RaiseFocusedViewChanged(BaseView previous, BaseView view) { FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(previous, view)); }

    public void ExportToText(string filePath) { GridExport.Text(this, filePath); }
    public void ExportToHtml(string filePath) { GridExport.Html(this, filePath); }
    public void ExportToRtf(string filePath) { GridExport.Rtf(this, filePath); }
    /// <summary>Writes the rows as an HTML table, which Excel opens as a worksheet.</summary>
    public void ExportToXls(string filePath) { GridExport.Html(this, filePath); }
    /// <summary>
    /// The options are ignored and the file is written as an HTML table, as by the overload above;
    /// DevExpress writes a native XLS workbook.
    /// </summary>
    public void ExportToXls(string filePath, DevExpress.XtraPrinting.XlsExportOptions options) { GridExport.Html(this, filePath); }
    /// <summary>
    /// Both XLSX overloads throw NotSupportedException here, while DevExpress writes an XLSX file.
    /// </summary>
    public void ExportToXlsx(string filePath) { throw new NotSupportedException("XLSX export has no writer in this stand-in."); }
    public void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptions options) { ExportToXlsx(filePath); }
    /// <summary>
    /// Throws NotSupportedException here, while DevExpress writes the grid to a PDF file.
    /// </summary>
    public void ExportToPdf(string filePath) { throw new NotSupportedException("PDF export has no writer in this stand-in."); }

    protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e) {
      base.OnCellMouseClick(e);
      var view = mainView as GridView;
      if (view == null || e.RowIndex < 0) return;
      view.ClearSelection();
      view.SelectRow(e.RowIndex);
      view.RaiseRowClick(new RowClickEventArgs(e, e.RowIndex));
    }
    /// <summary>Editors kept by the grid for its columns (ColumnEdit).</summary>
    public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
    public List<BaseView> ViewCollection { get; } = new List<BaseView>();

    /// <summary>
    /// SuspendLayout and ResumeLayout only hold back layout, not painting; the DevExpress
    /// BeginUpdate/EndUpdate pair holds back the grid's repainting until the matching EndUpdate.
    /// </summary>
    public void BeginUpdate() { SuspendLayout(); }
    public void EndUpdate() { ResumeLayout(); }
    /// <summary>Shows the bound list's current rows again.</summary>
    public void RefreshDataSource() { var source = DataSource as BindingSource; if (source != null) source.ResetBindings(false); Refresh(); }
    public bool ShowOnlyPredefinedDetails { get; set; }

    public BaseView MainView {
      get { if (mainView == null) MainView = new GridView(this); return mainView; }
      set {
        mainView = value;
        LevelTree.LevelTemplate = value;
        if (value != null) value.GridControl = this;
        SyncColumns();
      }
    }

    /// <summary>Rows of the bound list (DataSource/DataMember).</summary>
    internal IList BoundRows { get { return DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IList; } }

    /// <summary>Shows the main view's visible columns, in their visible order, as the DataGridView's columns.</summary>
    internal void SyncColumns() {
      var view = mainView as ColumnView;
      Columns.Clear();
      if (view == null) return;
      foreach (var column in view.VisibleColumns) {
        // Every visible column becomes a plain text box column whatever its ColumnEdit, so check,
        // combo or button editors show only as display text and are edited as text. Only
        // OptionsColumn.ReadOnly makes a cell read-only here; AllowEdit and
        // OptionsBehavior.Editable are not read. DevExpress uses the column's own editor and
        // honours those options.
        var c = new DataGridViewTextBoxColumn {
          Name = column.Name ?? column.FieldName, HeaderText = column.Caption, DataPropertyName = column.FieldName,
          ReadOnly = column.OptionsColumn.ReadOnly, Tag = column
        };
        if (column.Width > 0) c.Width = column.Width;
        Columns.Add(c);
      }
    }

    GridColumn GridColumnAt(int index) { return index >= 0 && index < Columns.Count ? Columns[index].Tag as GridColumn : null; }

    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) {
      var column = GridColumnAt(e.ColumnIndex);
      if (column != null) { e.Value = column.RealColumnEdit.GetDisplayText(e.Value); e.FormattingApplied = true; }
      base.OnCellFormatting(e);
    }

    protected override void OnCellParsing(DataGridViewCellParsingEventArgs e) {
      var column = GridColumnAt(e.ColumnIndex);
      if (column != null && column.ColumnEdit != null) { e.Value = column.ColumnEdit.ParseEditValueCore(e.Value); e.ParsingApplied = true; }
      base.OnCellParsing(e);
    }

    protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) {
      var view = mainView as ColumnView;
      if (view != null && view.RaiseInvalidValue(GridColumnAt(e.ColumnIndex), e.Exception, Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue)) {
        e.ThrowException = false;
        return;
      }
      base.OnDataError(displayErrorDialogIfNoHandler, e);
    }

    protected override void OnCurrentCellChanged(EventArgs e) {
      base.OnCurrentCellChanged(e);
      var view = mainView as ColumnView;
      if (view != null && CurrentCell != null) {
        view.SetFocus(CurrentCell.RowIndex, GridColumnAt(CurrentCell.ColumnIndex));
      }
    }
  }

  /// <summary>A level of the grid's view tree: the root (main view) or a detail relation.</summary>
  public class GridLevelNode {
    public GridLevelNode() : this(null, null) { }
    internal GridLevelNode(string relationName, GridLevelNode parent) { RelationName = relationName; Parent = parent; Nodes = new GridLevelNodeCollection(this); }
    public string RelationName { get; set; }
    public GridLevelNode Parent { get; internal set; }
    public bool IsRootLevel { get { return Parent == null; } }
    public BaseView LevelTemplate { get; set; }
    public GridLevelNodeCollection Nodes { get; private set; }
  }

  public class GridLevelNodeCollection : IEnumerable {
    readonly GridLevelNode owner;
    readonly List<GridLevelNode> nodes = new List<GridLevelNode>();
    internal GridLevelNodeCollection(GridLevelNode owner) { this.owner = owner; }
    public int Count { get { return nodes.Count; } }
    public GridLevelNode Add(string relationName, BaseView template) {
      var node = new GridLevelNode(relationName, owner) { LevelTemplate = template };
      nodes.Add(node);
      return node;
    }
    public void AddRange(GridLevelNode[] levelNodes) { foreach (var node in levelNodes) { node.Parent = owner; nodes.Add(node); } }
    public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
  }
}

namespace DevExpress.XtraGrid.Columns {
  public class OptionsColumn {
    public bool ReadOnly { get; set; }
    public bool AllowEdit { get; set; } = true;
    public bool AllowFocus { get; set; } = true;
    public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    public bool AllowSize { get; set; } = true;
    public bool FixedWidth { get; set; }
    public bool ShowCaption { get; set; } = true;
    public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
    public bool AllowMove { get; set; } = true;
    public bool AllowShowHide { get; set; } = true;
    public bool TabStop { get; set; } = true;
    public bool AllowIncrementalSearch { get; set; } = true;
    public bool ShowInCustomizationForm { get; set; } = true;
  }

  public enum FixedStyle { None, Left, Right }
  public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; public bool AllowAutoFilter { get; set; } = true; public bool ImmediateUpdateAutoFilter { get; set; } = true; public DefaultBoolean FilterBySortField { get; set; } public DefaultBoolean AllowFilterModeChanging { get; set; } }
  /// <summary>The total shown below a column.</summary>
  public class GridColumnSummaryItem {
    public DevExpress.Data.SummaryItemType SummaryType { get; set; } = DevExpress.Data.SummaryItemType.None;
    public string DisplayFormat { get; set; }
    public string FieldName { get; set; }
  }

  /// <summary>A column filter given as a criteria string.</summary>
  public class ColumnFilterInfo {
    public ColumnFilterInfo(string filterString) { FilterString = filterString ?? string.Empty; }
    public string FilterString { get; private set; }
  }

  public class GridColumn {
    string fieldName = string.Empty, caption, name = string.Empty;
    public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    public FixedStyle Fixed { get; set; }
    public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
    public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
    /// <summary>Whether the cells cannot be changed (OptionsColumn.ReadOnly, or editing not allowed).</summary>
    public bool ReadOnly { get { return OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit; } }
    /// <summary>The column's place among the sorted columns (-1: not sorted).</summary>
    public int SortIndex { get; set; } = -1;
    public ColumnSortOrder SortOrder { get; set; }
    int visibleIndex = -1, width = 75;
    RepositoryItem columnEdit, defaultEdit;

    public ColumnView View { get; internal set; }
    public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    /// <summary>The format of the cells' text (that of the column's editor).</summary>
    public FormatInfo DisplayFormat { get { return RealColumnEdit.DisplayFormat; } }
    public UnboundColumnType UnboundType { get; set; }
    public int ImageIndex { get; set; } = -1;
    public int MaxWidth { get; set; }
    /// <summary>The column's filter (a criteria string); the stand-in grid keeps it but shows every row.</summary>
    public ColumnFilterInfo FilterInfo { get; set; } = new ColumnFilterInfo(string.Empty);

    public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(); } }
    public string Name { get { return name; } set { name = value ?? string.Empty; Changed(); } }
    /// <summary>Header text; the field name when no caption was given.</summary>
    public string Caption { get { return string.IsNullOrEmpty(caption) ? FieldName : caption; } set { caption = value; Changed(); } }
    public int Width { get { return width; } set { width = value; Changed(); } }
    public int MinWidth { get; set; }
    public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }
    public bool Visible {
      get { return visibleIndex >= 0; }
      set {
        if (value == Visible) return;
        VisibleIndex = value ? (View == null ? 0 : View.VisibleColumns.Count) : -1;
      }
    }

    public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
    /// <summary>The editor used for the cells: ColumnEdit, else a text editor.</summary>
    public RepositoryItem RealColumnEdit { get { return columnEdit ?? (defaultEdit ?? (defaultEdit = new RepositoryItemTextEdit())); } }

    public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

    /// <summary>Widens the column to its caption or widest cell text.</summary>
    public void BestFit() {
      var texts = new List<string> { Caption };
      var rows = View == null ? null : View.DataRows;
      if (rows != null && !string.IsNullOrEmpty(FieldName)) {
        foreach (var row in rows) {
          var property = TypeDescriptor.GetProperties(row).Find(FieldName, true);
          if (property != null) texts.Add(RealColumnEdit.GetDisplayText(property.GetValue(row)));
        }
      }
      var font = View != null && View.GridControl != null ? View.GridControl.Font : Control.DefaultFont;
      Width = texts.Max(t => TextRenderer.MeasureText(t ?? string.Empty, font).Width) + 10;
    }

    void Changed() { if (View != null) View.LayoutChanged(); }
  }

  public class GridColumnSortInfo {
    public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
    public GridColumn Column { get; private set; }
    public ColumnSortOrder SortOrder { get; private set; }
  }

  public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo> {
    public void AddRange(GridColumnSortInfo[] sortInfos) { foreach (var s in sortInfos) Add(s); }
  }

  public class GridColumnCollection : Collection<GridColumn> {
    readonly ColumnView view;
    public GridColumnCollection(ColumnView view) { this.view = view; }

    public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
    public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
    public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
    public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
    public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
    public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

    protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.LayoutChanged(); }
    protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.LayoutChanged(); }
    protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.LayoutChanged(); }
  }
}

namespace DevExpress.XtraGrid.Views.Base {
  public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
  public enum ScrollVisibility { Auto, Always, Never }

  public class FocusedRowChangedEventArgs : EventArgs {
    public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
    public int PrevFocusedRowHandle { get; private set; }
    public int FocusedRowHandle { get; private set; }
  }
  public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

  public class BaseView : Component, ISupportInitialize {
    public GridControl GridControl { get; set; }
    public BorderStyles BorderStyle { get; set; }
    /// <summary>The master view of a detail view (null for the main view).</summary>
    public BaseView ParentView { get; internal set; }
    /// <summary>The master row of a detail view.</summary>
    public int SourceRowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    public string Name { get; set; }
    /// <summary>
    /// BeginInit and EndInit do nothing here, so settings made between them take effect at once;
    /// DevExpress holds back the view's updates until EndInit.
    /// </summary>
    public void BeginInit() { }
    public void EndInit() { }
    public string ViewCaption { get; set; }
    protected bool IsMainView { get { return GridControl != null && ReferenceEquals(GridControl.MainView, this); } }
  }

  /// <summary>A view of the grid's rows through columns; row handles are indexes into the bound list.</summary>
  public class ColumnView : BaseView {
    int focusedRowHandle = GridControl.InvalidRowHandle;
    readonly List<int> selected = new List<int>();

    public ColumnView() { Columns = new GridColumnCollection(this); }
    public ColumnView(GridControl grid) : this() { GridControl = grid; }

    public GridColumnCollection Columns { get; private set; }
    public IList<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList().AsReadOnly(); } }
    GridColumn focusedColumn;
    public GridColumn FocusedColumn {
      get { return focusedColumn; }
      set { var previous = focusedColumn; focusedColumn = value; if (previous != value) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, value)); }
    }
    public event FocusedColumnChangedEventHandler FocusedColumnChanged;
    public ShowButtonModeEnum ShowButtonMode { get; set; }

    public event InvalidValueExceptionEventHandler InvalidValueException;
    public event FocusedRowChangedEventHandler FocusedRowChanged;
    public event KeyEventHandler KeyDown;
    public event MouseEventHandler MouseDown;
    /// <summary>Raised to get the value of an unbound column's cell.</summary>
    public event CustomColumnDataEventHandler CustomUnboundColumnData;
    public event CancelEventHandler ShowingEditor;
    public event EventHandler ShownEditor;
    internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
    internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
    /// <summary>The value of an unbound column's cell, from the CustomUnboundColumnData handlers.</summary>
    internal object GetUnboundValue(GridColumn column, int rowHandle) {
      var e = new CustomColumnDataEventArgs(column, rowHandle, GetRow(rowHandle), null, true);
      CustomUnboundColumnData?.Invoke(this, e);
      return e.Value;
    }

    /// <summary>The editor of the focused cell while it is edited.</summary>
    public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; private set; }
    public bool IsEditing { get { return IsMainView && GridControl.IsCurrentCellInEditMode; } }
    /// <summary>Starts editing the focused cell (unless a ShowingEditor handler cancels).</summary>
    public void ShowEditor() {
      var e = new CancelEventArgs();
      ShowingEditor?.Invoke(this, e);
      if (e.Cancel || !IsMainView || !GridControl.BeginEdit(true)) return;
      // The active editor is always a new TextEdit holding the current cell's value, whatever the
      // column's ColumnEdit, and it is not the control the DataGridView edits in; DevExpress makes
      // ActiveEditor the column's own in-place editor.
      ActiveEditor = new DevExpress.XtraEditors.TextEdit { EditValue = GridControl.CurrentCell == null ? null : GridControl.CurrentCell.Value };
      ShownEditor?.Invoke(this, EventArgs.Empty);
    }
    public void CloseEditor() { if (IsMainView) GridControl.EndEdit(); }
    public bool PostEditor() { return !IsMainView || GridControl.EndEdit(); }
    public void MoveFirst() { FocusedRowHandle = 0; }
    public void BeginDataUpdate() { if (IsMainView) GridControl.BeginUpdate(); }
    public void EndDataUpdate() { if (IsMainView) { GridControl.EndUpdate(); GridControl.RefreshDataSource(); } }
    /// <summary>The row handle of the bound list's row (the same index here: rows are not sorted or grouped by the view).</summary>
    public int GetRowHandle(int dataSourceIndex) { return dataSourceIndex; }
    public bool IsFirstRow { get { return FocusedRowHandle == 0; } }
    public bool IsLastRow { get { return FocusedRowHandle == RowCount - 1; } }
    public bool IsLastVisibleRow { get { return IsLastRow; } }

    internal IList DataRows { get { return IsMainView ? GridControl.BoundRows : null; } }
    public int RowCount { get { var rows = DataRows; return rows == null ? 0 : rows.Count; } }
    /// <summary>The value of the row's cell in <paramref name="column"/> (its FieldName).</summary>
    public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
    /// <summary>The value of the row's property named <paramref name="fieldName"/>.</summary>
    public object GetRowCellValue(int rowHandle, string fieldName) {
      var row = GetRow(rowHandle);
      if (row == null) return null;
      var property = TypeDescriptor.GetProperties(row)[fieldName];
      return property == null ? null : property.GetValue(row);
    }
    public object GetRow(int rowHandle) {
      var rows = DataRows;
      return rows != null && rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
    }

    public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

    public int FocusedRowHandle {
      get { return focusedRowHandle; }
      set {
        RaiseFocusedRowChanged(value);
        if (!IsMainView || value < 0) return;
        var source = GridControl.DataSource as BindingSource;
        if (source != null && value < source.Count) source.Position = value;
        if (value < GridControl.Rows.Count && GridControl.Columns.Count > 0) GridControl.CurrentCell = GridControl.Rows[value].Cells[0];
      }
    }
    internal void SetFocus(int rowHandle, GridColumn column) { RaiseFocusedRowChanged(rowHandle); FocusedColumn = column; }
    void RaiseFocusedRowChanged(int rowHandle) {
      var previous = focusedRowHandle;
      focusedRowHandle = rowHandle;
      if (previous != rowHandle && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(previous, rowHandle));
    }

    /// <summary>
    /// Only handles passed to SelectRow, which a cell click also calls, are counted here, whatever
    /// MultiSelect is; with MultiSelect off, DevExpress reports the focused row as the selection.
    /// </summary>
    public int SelectedRowsCount { get { return selected.Count; } }
    public int[] GetSelectedRows() { return selected.ToArray(); }
    /// <summary>
    /// The handle is only added to this view's list and the DataGridView's row selection is left as
    /// it is, so the row is not drawn selected, unlike DevExpress.
    /// </summary>
    public void SelectRow(int rowHandle) { if (!selected.Contains(rowHandle)) selected.Add(rowHandle); }
    public void ClearSelection() { selected.Clear(); if (IsMainView) GridControl.ClearSelection(); }

    /// <summary>Applies column changes to the grid.</summary>
    public void LayoutChanged() { if (IsMainView) GridControl.SyncColumns(); }

    /// <summary>Raises InvalidValueException; true when the handlers took the error (not ThrowException).</summary>
    internal bool RaiseInvalidValue(GridColumn column, Exception exception, object value) {
      if (InvalidValueException == null) return false;
      if (column != null) FocusedColumn = column;
      var e = new InvalidValueExceptionEventArgs(exception == null ? null : exception.Message, exception, value);
      InvalidValueException(this, e);
      return e.ExceptionMode != ExceptionMode.ThrowException;
    }
  }
}

namespace DevExpress.XtraGrid.Views.Grid {
  public class RowClickEventArgs : System.Windows.Forms.MouseEventArgs {
    public RowClickEventArgs(System.Windows.Forms.MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
    public int RowHandle { get; private set; }
    public bool Handled { get; set; }
  }
  public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

  /// <summary>
  /// The option classes below only hold their values and nothing in this file reads them, so
  /// settings such as Editable, ShowFooter, MultiSelect or ShowAutoFilterRow change nothing here,
  /// while DevExpress applies them to the view.
  /// </summary>
  public class GridOptionsBehavior {
    public bool AutoPopulateColumns { get; set; } = true; public bool Editable { get; set; } = true;
    public DefaultBoolean AllowAddRows { get; set; } public DefaultBoolean AllowDeleteRows { get; set; }
    public bool AutoSelectAllInEditor { get; set; } = true; public bool AutoUpdateTotalSummary { get; set; } = true;
    public bool CopyToClipboardWithColumnHeaders { get; set; } = true; public bool KeepFocusedRowOnUpdate { get; set; } = true;
    public bool ReadOnly { get; set; }
    public DefaultBoolean AllowFixedGroups { get; set; }
    public bool AllowIncrementalSearch { get; set; }
  }
  public class GridOptionsCustomization {
    public bool AllowColumnResizing { get; set; } = true;
    public bool AllowSort { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowGroup { get; set; } = true;
    public bool AllowFilter { get; set; } = true; public bool AllowColumnMoving { get; set; } = true;
  }
  public class GridOptionsFilter { public bool AllowMRUFilterList { get; set; } = true; public bool AllowFilterEditor { get; set; } = true; public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowFilterIncrementalSearch { get; set; } = true; }
  public class GridOptionsMenu { public bool EnableFooterMenu { get; set; } = true; public bool EnableColumnMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; public bool ShowDateTimeGroupIntervalItems { get; set; } = true; public bool ShowGroupSortSummaryItems { get; set; } = true; }
  [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
  /// <summary>The looks of a grid view's parts.</summary>
  public class GridViewAppearances { public DevExpress.Utils.AppearanceObject Row { get; } = new DevExpress.Utils.AppearanceObject(); public DevExpress.Utils.AppearanceObject RowSeparator { get; } = new DevExpress.Utils.AppearanceObject(); public DevExpress.Utils.AppearanceObject FocusedRow { get; } = new DevExpress.Utils.AppearanceObject(); public DevExpress.Utils.AppearanceObject Preview { get; } = new DevExpress.Utils.AppearanceObject(); }
  public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
  public class GridOptionsView {
    /// <summary>When the filter panel shows (the stand-in grid has none).</summary>
    public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    public bool ShowColumnHeaders { get; set; } = true;
    public bool ColumnAutoWidth { get; set; } = true;
    public bool ShowIndicator { get; set; } = true;
    public bool ShowGroupPanel { get; set; } = true;
    public bool ShowAutoFilterRow { get; set; }
    public bool ShowDetailButtons { get; set; } = true;
    public bool ShowGroupExpandCollapseButtons { get; set; } = true;
    public bool ShowHorzLines { get; set; } = true;
    public bool ShowVertLines { get; set; } = true;
    public bool ShowPreviewLines { get; set; } = true;
    public bool RowAutoHeight { get; set; }
    public bool ShowFooter { get; set; }
    public bool ShowGroupedColumns { get; set; }
    /// <summary>Whether each row shows its preview text (PreviewFieldName) under it.</summary>
    public bool ShowPreview { get; set; }
  }
  public class GridOptionsNavigation { public bool AutoFocusNewRow { get; set; } public bool UseTabKey { get; set; } = true; public bool EnterMoveNextColumn { get; set; } }
  public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; }
  public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; public bool AllowZoomDetail { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; }
  public class OptionsColumnLayout { public bool StoreAppearance { get; set; } }
  public class GridOptionsLayout { public bool StoreAppearance { get; set; } public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout(); }
  public class GridOptionsSelection {
    public bool EnableAppearanceFocusedCell { get; set; } = true; public bool UseIndicatorForSelection { get; set; } = true;
    public bool EnableAppearanceFocusedRow { get; set; } = true; public bool EnableAppearanceHideSelection { get; set; } = true;
    public bool MultiSelect { get; set; }
  }

  public class GridView : ColumnView {
    public GridView() { }
    public GridView(GridControl grid) : base(grid) { }

    public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
    public GridOptionsView OptionsView { get; } = new GridOptionsView();
    public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
    public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
    public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
    public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
    public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
    public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
    public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
    public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
    public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
    public GridViewAppearances Appearance { get; } = new GridViewAppearances();
    /// <summary>The field shown as each row's preview text, the rows' height (-1: automatic) and the fixed columns' line width.</summary>
    public string PreviewFieldName { get; set; } = string.Empty;
    public int RowHeight { get; set; } = -1;
    public int FixedLineWidth { get; set; } = 2;
    public ScrollStyleFlags ScrollStyle { get; set; } = ScrollStyleFlags.LiveVertScroll | ScrollStyleFlags.LiveHorzScroll;
    public DevExpress.XtraGrid.Views.Base.ScrollVisibility HorzScrollVisibility { get; set; }
    public DevExpress.XtraGrid.Views.Base.ScrollVisibility VertScrollVisibility { get; set; }

    /// <summary>Raised before the view's context menu shows; handlers fill or replace args.Menu.</summary>
    public event GridMenuEventHandler ShowGridMenu;
    public event PopupMenuShowingEventHandler PopupMenuShowing;
    public event DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler CustomDrawCell;
    /// <summary>Raises CustomDrawCell; true when a handler drew the cell.</summary>
    internal bool RaiseCustomDrawCell(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, int rowHandle, GridColumn column, object value, string displayText) {
      if (CustomDrawCell == null) return false;
      var e = new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs(graphics, bounds, rowHandle, column, value, displayText);
      CustomDrawCell(this, e);
      return e.Handled;
    }
    public event InvalidRowExceptionEventHandler InvalidRowException;

    /// <summary>Raises ShowGridMenu for the point and shows the menu the handlers made.</summary>
    internal void ShowMenuAt(System.Drawing.Point point) {
      var hitInfo = CalcHitInfo(point);
      var e = new PopupMenuShowingEventArgs(hitInfo.InRow ? GridMenuType.Row : GridMenuType.Column, null, hitInfo) { Point = point };
      ShowGridMenu?.Invoke(this, e);
      PopupMenuShowing?.Invoke(this, e);
      // Only a menu that a handler put into e.Menu is shown; DevExpress fills in its own
      // column-header and footer menus before raising PopupMenuShowing.
      if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0) e.Menu.Show(GridControl, point);
    }

    /// <summary>Raises InvalidRowException; true when the handlers took the error.</summary>
    internal bool RaiseInvalidRow(int rowHandle, Exception exception) {
      if (InvalidRowException == null) return false;
      var e = new InvalidRowExceptionEventArgs(rowHandle, GetRow(rowHandle), exception);
      InvalidRowException(this, e);
      return e.ExceptionMode != ExceptionMode.ThrowException;
    }

    /// <summary>What is at the point of the grid: the row and column of the cell, or the row header.</summary>
    public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(System.Drawing.Point point) {
      var info = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo();
      if (!IsMainView) return info;
      var hit = GridControl.HitTest(point.X, point.Y);
      if (hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
      if (hit.Type == DataGridViewHitTestType.Cell) { info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell; info.Column = GridControl.Columns[hit.ColumnIndex].Tag as GridColumn; }
      else if (hit.Type == DataGridViewHitTestType.RowHeader) info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator;
      else if (hit.Type == DataGridViewHitTestType.ColumnHeader) info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column;
      return info;
    }

    /// <summary>Scrolls the column into view.</summary>
    public void MakeColumnVisible(GridColumn column) {
      if (!IsMainView || column == null) return;
      foreach (DataGridViewColumn c in GridControl.Columns) if (c.Tag == column && c.Visible) GridControl.FirstDisplayedScrollingColumnIndex = c.Index;
    }

    // Master-detail: detail views are not shown by this stand-in, so no row is expanded and there is no detail view.
    readonly HashSet<int> expandedRows = new HashSet<int>();
    public bool GetMasterRowExpanded(int rowHandle) { return expandedRows.Contains(rowHandle); }
    public void SetMasterRowExpanded(int rowHandle, bool expanded) { if (expanded) expandedRows.Add(rowHandle); else expandedRows.Remove(rowHandle); }
    public int GetVisibleDetailRelationIndex(int rowHandle) { return 0; }
    public BaseView GetDetailView(int rowHandle, int relationIndex) { return null; }

    /// <summary>Raised when a row is clicked (the stand-in grid raises it for a click on one of its cells).</summary>
    public event RowClickEventHandler RowClick;
    internal void RaiseRowClick(RowClickEventArgs e) { RowClick?.Invoke(this, e); }

    /// <summary>
    /// SortInfo, like each column's SortIndex and SortOrder, is kept here but never applied, so
    /// rows stay in the bound list's order; DevExpress sorts the view's rows by these settings.
    /// </summary>
    public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

    /// <summary>Group rows have negative handles (there is no grouping here, so none arise).</summary>
    public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle; }

    public void BestFitColumns() { foreach (var c in Columns) c.BestFit(); }

    public void MakeRowVisible(int rowHandle, bool invalidate) {
      if (IsMainView && rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.FirstDisplayedScrollingRowIndex = rowHandle;
    }
  }
}

namespace DevExpress.XtraGrid.Views.Card {
  public class CardView : ColumnView {
    public CardView() { }
    public CardView(GridControl grid) : base(grid) { }
  }
}
