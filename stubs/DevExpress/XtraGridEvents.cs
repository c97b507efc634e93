// Stand-in for DevExpress.XtraGrid event arguments and hit information (DevExpress grid): unbound column data, grid
// menus, invalid rows, focused detail views and hit tests, and the summary kinds of DevExpress.Data.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Data {
  public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraEditors.DXErrorProvider {
  public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

  /// <summary>The error of an object or one of its properties, filled by IDXDataErrorInfo.</summary>
  public class ErrorInfo {
    public ErrorType ErrorType { get; set; }
    public string ErrorText { get; set; }
  }

  /// <summary>An object that tells the editors bound to it its errors.</summary>
  public interface IDXDataErrorInfo {
    void GetPropertyError(string propertyName, ErrorInfo info);
    void GetError(ErrorInfo info);
  }

  /// <summary>Shows the errors of the objects of its DataSource beside the bound editors of its ContainerControl (the WinForms ErrorProvider).</summary>
  public class DXErrorProvider : System.Windows.Forms.ErrorProvider {
  }
}


namespace DevExpress.XtraGrid.Views.Base {
  /// <summary>Asks for (IsGetData) or hands on (IsSetData) the value of an unbound column's cell.</summary>
  public class CustomColumnDataEventArgs : EventArgs {
    public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData) {
      Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData;
    }
    public GridColumn Column { get; private set; }
    public int ListSourceRowIndex { get; private set; }
    public object Row { get; private set; }
    public object Value { get; set; }
    public bool IsGetData { get; private set; }
    public bool IsSetData { get { return !IsGetData; } }
    /// <summary>The row's handle (the bound list's index here).</summary>
    public int RowHandle { get { return ListSourceRowIndex; } }
  }
  public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

  public class ViewFocusEventArgs : EventArgs {
    public ViewFocusEventArgs(BaseView previousView, BaseView view) { PreviousView = previousView; View = view; }
    public BaseView PreviousView { get; private set; }
    public BaseView View { get; private set; }
  }
  public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid {
  using DevExpress.XtraGrid.Menu;
  using DevExpress.XtraGrid.Views.Grid.ViewInfo;

  public enum GridMenuType { User, Column, Group, Summary, Row }

  /// <summary>Raised before a grid menu shows; handlers may set or fill Menu, or clear Allow.</summary>
  public class GridMenuEventArgs : EventArgs {
    public GridMenuEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; }
    public GridMenuType MenuType { get; private set; }
    public GridViewMenu Menu { get; set; }
    public GridHitInfo HitInfo { get; private set; }
    public bool Allow { get; set; } = true;
    /// <summary>Where the menu is shown, in the grid's coordinates.</summary>
    public System.Drawing.Point Point { get; set; }
  }
  public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

  public class InvalidRowExceptionEventArgs : EventArgs {
    public InvalidRowExceptionEventArgs(int rowHandle, object row, Exception exception) {
      RowHandle = rowHandle; Row = row; Exception = exception; ErrorText = exception == null ? null : exception.Message;
    }
    public int RowHandle { get; private set; }
    public object Row { get; private set; }
    public Exception Exception { get; private set; }
    public string ErrorText { get; set; }
    public string WindowCaption { get; set; }
    public DevExpress.XtraEditors.Controls.ExceptionMode ExceptionMode { get; set; } = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;
  }
  public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
  public enum GridHitTest { None, RowCell, RowIndicator, Column, ColumnButton, GroupPanel, Footer, EmptyRow, Row }

  /// <summary>What is at a point of a grid view: the row and column, and the kind of element.</summary>
  public class GridHitInfo {
    public int RowHandle { get; set; } = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
    public GridColumn Column { get; set; }
    public GridHitTest HitTest { get; set; }
    public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
    public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
    public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnButton; } }
  }
}
