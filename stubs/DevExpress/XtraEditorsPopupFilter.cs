// Stand-in for DevExpress (XtraEditors, Utils, Data.Filtering): the drop-down form and popup container, the rich-text and
// most-recently-used editors' settings, the EditValueChanging arguments, the tooltip controller and the filter editor's columns.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup {
  /// <summary>The form a drop-down editor shows its list in.</summary>
  public class PopupBaseForm : Form {
    public PopupBaseForm() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; }
  }
}

namespace DevExpress.XtraEditors {
  /// <summary>The panel a PopupContainerEdit drops down.</summary>
  public class PopupContainerControl : Panel, ISupportInitialize {
    public void BeginInit() { }
    public void EndInit() { }
  }
}

namespace DevExpress.XtraEditors.Controls {
  /// <summary>Raised before an edit value changes; Cancel keeps the old value.</summary>
  public class ChangingEventArgs : CancelEventArgs {
    public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
    public object OldValue { get; private set; }
    public object NewValue { get; set; }
  }
  public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository {
  /// <summary>Settings of a rich-text editor.</summary>
  public class RepositoryItemRichTextEdit : RepositoryItem {
    public bool ShowCaretInReadOnly { get; set; } = true;
    public int VerticalIndent { get; set; }
  }

  /// <summary>Settings of a most-recently-used combo box: its list, sorted or not, and the editor events that the settings pass on.</summary>
  public class RepositoryItemMRUEdit : RepositoryItemComboBox {
    public bool Sorted { get; set; }
    public bool IsDisposed { get; private set; }
    protected override void Dispose(bool disposing) { IsDisposed = true; base.Dispose(disposing); }
    public event EventHandler EditValueChanged;
    public event ChangingEventHandler EditValueChanging;
    public event KeyEventHandler KeyUp;
    internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
    internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
    internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
  }
}

namespace DevExpress.Utils {
  /// <summary>Shows tooltips for the controls it is set on.</summary>
  public class ToolTipController : Component {
    public ToolTipController() { }
    public ToolTipController(IContainer container) { container?.Add(this); }
    /// <summary>How long (ms) a shown tooltip stays up (236's address editor sets it).</summary>
    public int AutoPopDelay { get; set; } = 5000;
    public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
    /// <summary>The tooltip the GetActiveObjectInfo handlers give for the point of the control (null: none).</summary>
    public ToolTipControlInfo GetToolTipInfo(System.Windows.Forms.Control control, System.Drawing.Point point) {
      var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, point, null);
      GetActiveObjectInfo?.Invoke(this, e);
      return e.Info;
    }
  }
}

namespace DevExpress.Data.Filtering.Helpers {
  public enum FilterColumnClauseClass { Generic, String, Lookup, DateTime, Blob }

}

namespace DevExpress.XtraEditors.Filtering {
  using DevExpress.Data.Filtering.Helpers;

  /// <summary>A column offered by the filter editor: its caption, field, type, editor and the clauses it allows.</summary>
  public abstract class FilterColumn {
    public string ColumnCaption { get; private set; }
    public abstract string FieldName { get; }
    public abstract Type ColumnType { get; }
    public abstract RepositoryItem ColumnEditor { get; }
    public abstract FilterColumnClauseClass ClauseClass { get; }
    public void SetColumnCaption(string caption) { ColumnCaption = caption; }
  }

  /// <summary>A filter column not bound to a grid column.</summary>
  public class UnboundFilterColumn : FilterColumn {
    readonly string fieldName; readonly Type columnType; readonly RepositoryItem columnEditor; readonly FilterColumnClauseClass clauseClass;
    public UnboundFilterColumn(string caption, string fieldName, Type columnType, RepositoryItem columnEditor, FilterColumnClauseClass clauseClass) {
      SetColumnCaption(caption); this.fieldName = fieldName; this.columnType = columnType; this.columnEditor = columnEditor; this.clauseClass = clauseClass;
    }
    public override string FieldName { get { return fieldName; } }
    public override Type ColumnType { get { return columnType; } }
    public override RepositoryItem ColumnEditor { get { return columnEditor; } }
    public override FilterColumnClauseClass ClauseClass { get { return clauseClass; } }
  }
}
