using System;
using DevExpress.XtraGrid.Columns;

using FensaFen.UI;

using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace FensaFen.UI.WinForms.DevExpressControls {
  /// <summary>
  /// Abstract base class for all XtraGrid data binding providers.
  /// </summary>
  public abstract class XtraGridColumnBinder : DataBinder {

    /// <summary>
    /// Constructor.
    /// </summary>
    protected XtraGridColumnBinder() {
    }

    /// <summary>
    /// Binding map containing all known data converters and their associated <c>DataBinders</c>.
    /// </summary>
    /// <seealso cref="FensaFen.UI.UIDataBinderMap"/>.
    public override UIDataBinderMap BinderMap {
      get { return XtraGridBinderMap.Instance; }
    }

    /// <summary>
    /// Binds the specified column to the supplied managed type property using
    /// the specified managed editing control.
    /// </summary>
    /// <param name="pBindingDescriptor">The target binding descriptor that is used to help setup the column.</param>
    public void BindColumn(XtraGridBindingDescriptor pBindingDescriptor) {

      var lGridColumn = pBindingDescriptor.Column;
      var lViewDescriptor = pBindingDescriptor.ViewDescriptor;

      this.SetColumnProperties(lGridColumn, lViewDescriptor);
      this.SetEditorProperties(lGridColumn.ColumnEdit, lViewDescriptor.DataConverter);

    }

    /// <summary>
    /// Configures the attributes for the column given a data converter.
    /// </summary>
    /// <param name="pColumn">The <c>GridColumn</c> to set attributes for.</param>
    /// <param name="pDescriptor">The view descriptor with which to configure.</param>
    public virtual void SetColumnProperties(GridColumn pColumn, ViewDescriptor pDescriptor) {
      var lConverter = pDescriptor.DataConverter;

      pColumn.FieldName = pDescriptor.BindingName;

      var lEditor = this.GetColumnEdit();

      if (pColumn.ColumnEdit == null ||
        pColumn.ColumnEdit.GetType() != lEditor.GetType()) {
        pColumn.ColumnEdit = lEditor;
      }

      lEditor = pColumn.ColumnEdit;
      this.SetControlEditability(lEditor, lConverter.Editability);

      // Sync Readonly Prop
      pColumn.OptionsColumn.ReadOnly = lEditor.ReadOnly;

      // Always sync the enabled with the readonly, revisit when we figure out
      // what readonly means.
      pColumn.OptionsColumn.AllowFocus = lEditor.Enabled;

      // Determine whether it can be focused
      if (lConverter.Editability == Editability.NotEditableAndNotScrollable) {
        pColumn.OptionsColumn.AllowFocus = false;
      }
      else {
        pColumn.OptionsColumn.AllowFocus = true;
      }

      pColumn.OptionsColumn.AllowSort = DefaultBoolean.True;

      // Clear any previously-registered validating and formatting event handlers on this
      // the column edit
      UnRegisterEvents(lEditor);

      // Synchronize the data converter with the validating and formatting events.
      // Use the column itself as we really want to abstract into the grid.
      var lAdapter = new GridConverterEventAdapter(pColumn, lConverter);
      msConverterAdapterMap[lEditor] = lAdapter;
      lEditor.Validating += lAdapter.ValidatingHandler;
      lEditor.FormatEditValue += lAdapter.FormatHandler;
      lEditor.ParseEditValue += lAdapter.ParseHandler;
    }
    
    protected internal static void UnRegisterEvents(RepositoryItem pRepositoryItem) {
      GridConverterEventAdapter lAdapter =null;
      if (msConverterAdapterMap.TryGetValue(pRepositoryItem, out lAdapter)) {
        pRepositoryItem.Validating -= lAdapter.ValidatingHandler;
        pRepositoryItem.FormatEditValue -= lAdapter.FormatHandler;
        pRepositoryItem.ParseEditValue -= lAdapter.ParseHandler;
        msConverterAdapterMap.Remove(pRepositoryItem);
      }
    }

    /// <summary>
    /// Configures the <c>RepsitoryItem</c> for the column using the data converter provided.
    /// </summary>
    /// <param name="pRepositoryItem">The <c>RepositoryItem</c> to set attributes for.</param>
    /// <param name="pConverter">The data converter with which to configure.</param>
    public virtual void SetEditorProperties(RepositoryItem pRepositoryItem, IDataConverter pConverter) {
      this.SetControlEditability(pRepositoryItem, pConverter.Editability);
      this.SetCustomColors(pRepositoryItem);
      pRepositoryItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

      // Numeric Support
      if (pConverter is NumericConverter) {
        pRepositoryItem.DisplayFormat.FormatType = FormatType.Numeric;
        pRepositoryItem.DisplayFormat.FormatString =
            ((NumericConverter) pConverter).FormatString;
        pRepositoryItem.EditFormat.FormatType = FormatType.Numeric;
        pRepositoryItem.EditFormat.FormatString =
            ((NumericConverter) pConverter).FormatString;
      }

      // Date Support
      else if (pConverter is DateConverter) {
        pRepositoryItem.DisplayFormat.FormatType = FormatType.DateTime;
        pRepositoryItem.DisplayFormat.FormatString =
            ((DateConverter) pConverter).FormatString;
        pRepositoryItem.EditFormat.FormatType = FormatType.DateTime;
        pRepositoryItem.EditFormat.FormatString =
            ((DateConverter) pConverter).FormatString;

      }
    }

    /// <summary>
    /// Configures the <c>Enabled</c> and <c>ReadOnly</c> properties of
    /// the <c>RepositoryItem</c> using the <c>Editability</c> propert value.
    /// </summary>
    /// <param name="pRepositoryItem">The <c>RepositoryItem</c> to set the editability for.</param>
    /// <param name="pEditability">The editability property value.</param>
    protected virtual void SetControlEditability(RepositoryItem pRepositoryItem, Editability pEditability) {
      pRepositoryItem.ReadOnly = (pEditability == Editability.ReadOnly);
      pRepositoryItem.Enabled = (pEditability != Editability.NotEditableAndNotScrollable);
    }

    /// <summary>
    /// Adjusts the colors for read only, disabled or not editable cells.
    /// </summary>
    /// <remarks>Called everytime <c>SetEditorProperties()</c> is called.</remarks>
    protected virtual void SetCustomColors(RepositoryItem pRepositoryItem) {
      DevExpressFns.SetCustomColors(pRepositoryItem);
    }

    /// <summary>
    /// Returns a <c>RepositoryItem</c>- generally just creates a new instance of type
    /// RepositoryItem.
    /// </summary>
    public abstract RepositoryItem GetColumnEdit();

    private static System.Collections.Generic.Dictionary<RepositoryItem, GridConverterEventAdapter> msConverterAdapterMap
      = new System.Collections.Generic.Dictionary<RepositoryItem, GridConverterEventAdapter>();
  }
}
