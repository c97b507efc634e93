using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace FensaFen.UI.WinForms.DevExpressControls {
  /// <summary>
  /// Useful helper methods for XtraGrid operations.
  /// </summary>
  public class XtraGridFns {

    /// <summary>
    /// Returns a column by looking up the binding name against a collection of columns.
    /// </summary>
    /// <param name="pColumns">The columns to inspect.</param>
    /// <param name="pBindingName">The binding name to use in the search.</param>
    /// <returns>The matching column, or <c>null</c>.</returns>
    public static GridColumn GetColumnByBindingName(IEnumerable pColumns, string pBindingName) {
      foreach (GridColumn lColumn in pColumns) {
        if (lColumn.FieldName.Equals(pBindingName)) return lColumn;
      }
      return null;
    }

    /// <summary>
    /// Returns <c>true</c> if the specified row handle is a data row.
    /// </summary>
    /// <param name="pGridView">The view associated with the row.</param>
    /// <param name="pRowHandle">The row's handle.</param>
    public static bool IsDataRow(GridView pGridView, int pRowHandle) {
      if (pRowHandle == GridControl.InvalidRowHandle) return false;
      return !pGridView.IsGroupRow(pRowHandle);
    }

    /// <summary>
    /// Returns selected rows.
    /// </summary>
    /// <param name="pGridView">Grid for which to return selected rows.</param>
    public static IList GetSelectedRows(GridView pGridView) {
      IList lResult = new ArrayList();
      if (pGridView.SelectedRowsCount > 0) {
        var lRowHandles = pGridView.GetSelectedRows();
        foreach (var lRowHandle in lRowHandles) {
          if (IsDataRow(pGridView, lRowHandle)) {
            var lRow = pGridView.GetRow(lRowHandle);
            if (lRow != null) {
              lResult.Add(lRow);
            }
          }
        }
      }
      if ((lResult.Count == 0) && (pGridView.FocusedRowHandle >= 0)) {
        // Returns a value if the focused row is in the entity list.
        var lFocused = pGridView.GetRow(pGridView.FocusedRowHandle);
        if (lFocused != null) {
          lResult.Add(lFocused);
        }
      }
      return lResult;
    }

    /// <summary>
    /// Returns the focused row, or <c>NULL</c> if not in the list.
    /// </summary>
    /// <param name="pGridView">Grid for which to return the focused row.</param>
    public static object GetFocusedRow(GridView pGridView) {
      var lRow = pGridView.FocusedRowHandle;
      if (IsDataRow(pGridView, lRow)) {
        return pGridView.GetRow(lRow);
      }
      else {
        return null;
      }
    }

    /// <summary>
    /// Update column alignment.
    /// </summary>
    /// <param name="pColumn">Column to update.</param>
    /// <param name="pAlignment">New style.</param>
    public static void SetColumnAlignment(GridColumn pColumn, HorzAlignment pAlignment) {
      pColumn.AppearanceCell.TextOptions.HAlignment = pAlignment;
      pColumn.View.LayoutChanged();
    }

    /// <summary>
    /// Best fit each of the columns in the grid that are fixed.
    /// </summary>
    /// <param name="pGridView">View in which to fit.</param>
    public static void BestFitColumns(ColumnView pGridView) {
      foreach (GridColumn lCol in pGridView.Columns) {
        if (lCol.OptionsColumn.FixedWidth) {
          lCol.BestFit();
        }
      }
    }

    /// <summary>
    /// Returns the row handle for the specified item, or -1 if not found.
    /// </summary>
    /// <param name="pGridView">Grid view for which to search.</param>
    /// <param name="pItem">Item for which to find handle.</param>
    public static int GetRowHandle(ColumnView pGridView, object pItem) {
      var lGridRowCount = pGridView.RowCount;
      for (var lRowHandle = 0; lRowHandle < lGridRowCount; lRowHandle++) {
        if (pGridView.GetRow(lRowHandle) == pItem) {
          return lRowHandle;
        }
      }
      return -1;
    }

    /// <summary>
    /// Scrolls to and focuses on the specified item.
    /// </summary>
    /// <param name="pGridView">Grid view for which to focus on the item.</param>
    /// <param name="pItem">Item to focus on.</param>
    public static void FocusOnItem(ColumnView pGridView, object pItem) {
      var lRowHandle = GetRowHandle(pGridView, pItem);
      if (lRowHandle < 0) return;
      var lView = pGridView as GridView;
      if (lView != null) lView.MakeRowVisible(lRowHandle, false);
      pGridView.FocusedRowHandle = lRowHandle;
    }

    /// <summary>
    /// Clears the selection so that no rows are focused or current.
    /// </summary>
    /// <param name="pGridView">GridView on which to clear selections.</param>
    public static void ClearSelectedRows(ColumnView pGridView) {
      pGridView.ClearSelection();
      pGridView.FocusedRowHandle = GridControl.InvalidRowHandle;
    }
  }
}
