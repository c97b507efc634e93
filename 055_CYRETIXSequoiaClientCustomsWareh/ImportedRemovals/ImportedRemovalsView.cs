/*
 * Implements a WinForms control that shows one imported removal data file: a header of read-only
 * labels and an editable grid of removal rows, both bound from a view object passed to
 * SetBindingSource. SetPresenter stores the presenter and binds the toolbar buttons to its
 * commands. Row editability is enforced in two ways: a focus change toggles each data column's
 * AllowEdit, and opening an editor is cancelled on rows that are not editable. Typing '?' in some
 * cells runs a presenter lookup command for the focused row. HostClosed removes the bindings and
 * handlers and then tells the presenter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
  public partial class ImportedRemovalsView : BaseAsynchronousDataView, IImportedRemovalsView
  {
    /// <summary>
    /// Raised with the newly focused row only after the column edit flags have been updated; it is
    /// not raised when the focused row is not an ImportedRemovalRowViewObject.
    /// </summary>
    public event Action<ImportedRemovalRowViewObject> FocusedRowChangedEvent;
    private IImportedRemovalsPresenter m_Presenter;

    public ImportedRemovalsView(IUnityContainer unityContainer)
      : base(unityContainer)
    {
      InitializeComponent();

      gridView1.PopupMenuShowing -= GridChargesOnPopupMenuShowing;
      gridView1.PopupMenuShowing += GridChargesOnPopupMenuShowing;
    }

    public IViewInfo GetViewInfo()
    {
      var viewInfo = new ViewInfo()
      {
        {"info://viewTypeName", "view://importedRemovalsEditor/"},
        {"info://caption", "Removal Data File"},
        {"info://requestedSize", new Size(1000, 450)},
        {"info://minimumSize", new Size(800, 450)},
        {"info://showMaximiseBox", true},
        {"info://showMinimiseBox", true}
      };
      return viewInfo;
    }

    public void SetBindingSource(ImportedRemovalsViewObject viewObject)
    {
      CreateBindings(viewObject);
    }

    /// <summary>
    /// Must run before any toolbar click or '?' lookup, because BindCommands and the keypress
    /// handlers use m_Presenter without a null check.
    /// </summary>
    public void SetPresenter(IImportedRemovalsPresenter presenter)
    {
      m_Presenter = presenter;
      BaseHostPresenter = presenter;

      gridView1.PopupMenuShowing += GridChargesOnPopupMenuShowing;

      popupNotificationManager.NotificationHiddenByUser += OnNotificationHiddenByUser;

      BindCommands();
    }

    private void OnNotificationHiddenByUser(object sender, EventArgs e)
    {
      m_Presenter?.NotificationHiddenByUser();
    }

    public void SetValidationMessages(IEnumerable<PopupNotificationMessage> messagesToShow)
    {
      popupNotificationManager.SetMessages(messagesToShow);
    }

    public void ShowValidationMessages(bool show)
    {
      if (show)
        popupNotificationManager.Show();
      else
        popupNotificationManager.Hide();
    }

    /// <summary>
    /// The header labels bind to properties of the view object, and the grid takes its rows from
    /// RemovalRows.
    /// </summary>
    private void CreateBindings(ImportedRemovalsViewObject viewObject)
    {
      dblReference.Bind(viewObject, o => o.Reference);
      dblDepositor.Bind(viewObject, o => o.Despositor);
      dblFilename.Bind(viewObject, o => o.Filename);
      dblCreatedOn.Bind(viewObject, o => o.CreatedOn);
      dblCreatedBy.Bind(viewObject, o => o.CreatedBy);

      // Removing the handler before adding it keeps repeated calls from attaching it twice.
      gridView1.FocusedRowChanged -= OnFocusedRowChanged;
      gridView1.FocusedRowChanged += OnFocusedRowChanged;

      gridView1.ShowingEditor += OnShowingGridEditor;

      gridRemovalItems.DataSource = viewObject.RemovalRows;
      gridRemovalItems.Refresh();
    }

    /// <summary>
    /// Backs up the column AllowEdit flags, which change only when focus moves. If no row view
    /// object is focused, the editor is allowed.
    /// </summary>
    private void OnShowingGridEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
      var gView = sender as GridView;
      var focRow = gView.GetFocusedRow() as ImportedRemovalRowViewObject;
      if (focRow == null) return;

      if (!focRow.IsEditable)
        e.Cancel = true;
    }

    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      var gridView = sender as GridView;
      var focRow = gridView.GetFocusedRow() as ImportedRemovalRowViewObject;
      if (focRow == null) return;

      var isEditable = focRow.IsEditable;

      // Focusing a non-editable row turns off editing in these ten data columns. The item, image,
      // state and error columns stay read-only because of their designer settings.
      gridColProductCode.OptionsColumn.AllowEdit = isEditable;
      gridColSerialNo.OptionsColumn.AllowEdit = isEditable;
      gridColInvoiceNo.OptionsColumn.AllowEdit = isEditable;
      gridColRemovalDate.OptionsColumn.AllowEdit = isEditable;
      gridColCpc.OptionsColumn.AllowEdit = isEditable;
      gridColQuantity.OptionsColumn.AllowEdit = isEditable;
      gridColDestinationCountry.OptionsColumn.AllowEdit = isEditable;
      gridColOwnerCustomer.OptionsColumn.AllowEdit = isEditable;
      gridColSaleCurr.OptionsColumn.AllowEdit = isEditable;
      gridColSaleInWarehouseValue.OptionsColumn.AllowEdit = isEditable;

      RaiseFocusedRowChanged(focRow);
    }

    private void RaiseFocusedRowChanged(ImportedRemovalRowViewObject selectedRow)
    {
      FocusedRowChangedEvent?.Invoke(selectedRow);
    }

    private void BindCommands()
    {
      BarItemClickedCommandBinder.Bind(m_Presenter.DeleteFileCommand, btnDeleteFile);
      BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSaveAndClose);
      // At click time the converter passes the row focused at that moment, or null, as the command
      // parameter.
      BarItemClickedCommandBinder.Bind(m_Presenter.DeleteRestoreRowCommand, btnDeleteRestoreItem, (BarItem row) => gridView1.GetFocusedRow() as ImportedRemovalRowViewObject);
      BarItemClickedCommandBinder.Bind(m_Presenter.ToggleHoldState, btnHoldReleaseHold, (BarItem row) => gridView1.GetFocusedRow() as ImportedRemovalRowViewObject);
    }

    private void TooltipControllerGetActiveObjectInfoHandler(object sender,
                                                             ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      // Acts only when no tooltip has been supplied yet and the mouse is over the removal grid.
      if (e.Info == null && e.SelectedControl == gridRemovalItems)
      {
        GridHitInfo info = ((GridView)gridRemovalItems.FocusedView).CalcHitInfo(e.ControlMousePosition);
        if (info.InRowCell && info.RowHandle != -1)
        {
          // The column is matched by its caption text, so this check must change together with the
          // designer caption.
          if (info.Column?.Caption == "Processing errors")
          {
            object cellValue = gridView1.GetRowCellValue(info.RowHandle, info.Column);
            // The title joins the row handle and the column, for example "3 - Processing errors".
            // A cell value that is not a string gives a tooltip with a null body.
            string titleText = info.RowHandle + " - " + info.Column;
            e.Info = new ToolTipControlInfo(titleText, cellValue as string);
          }
        }
      }
    }

    public void HostClosing(ref bool cancel)
    {
      m_Presenter?.HostClosing(ref cancel);
    }

    /// <summary>
    /// Handlers and command bindings are removed before the presenter is told that the host has
    /// closed.
    /// </summary>
    public void HostClosed()
    {
      UnbindCommands();

      gridView1.PopupMenuShowing -= GridChargesOnPopupMenuShowing;
      gridView1.FocusedRowChanged -= OnFocusedRowChanged;
      gridView1.ShowingEditor -= OnShowingGridEditor;

      popupNotificationManager.NotificationHiddenByUser -= OnNotificationHiddenByUser;

      m_Presenter?.HostClosed();
    }

    private void UnbindCommands()
    {
      BarItemClickedCommandBinder.Unbind(btnDeleteFile);
      BarItemClickedCommandBinder.Unbind(btnSaveAndClose);
      BarItemClickedCommandBinder.Unbind(btnDeleteRestoreItem);
      BarItemClickedCommandBinder.Unbind(btnHoldReleaseHold);
    }

    private void GridChargesOnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // Do not show this menu if the user right-clicks on the column header - only rows.
      if (e.HitInfo.InColumnPanel) return;

      // Shows the item menu at the cursor's screen position for any right-click outside the column
      // header.
      popGridMenu.ShowPopup(Control.MousePosition);
    }

    private void OnShownEditor(object sender, EventArgs e)
    {
      var gridView = sender as GridView;
      if (gridView == null)
        return;
      // An empty ContextMenu replaces the editor's default menu, so a right-click while editing
      // shows nothing.
      gridView.ActiveEditor.ContextMenu = new ContextMenu();
    }

    #region lookup operations

    private void OnCpcRepositoryKeypress(object sender, KeyPressEventArgs e)
    {
      InvokeLookup(sender, e, m_Presenter.LookupCpcCommand);
    }

    private void OnDestinationCountryRepositoryKeypress(object sender, KeyPressEventArgs e)
    {
      InvokeLookup(sender, e, m_Presenter.LookupDestinationCountryCommand);
    }

    private void OnCustomerRepositoryKeypress(object sender, KeyPressEventArgs e)
    {
      InvokeLookup(sender, e, m_Presenter.LookupCustomerCommand);
    }

    private void OnCurrencyRepositoryKeypress(object sender, KeyPressEventArgs e)
    {
      InvokeLookup(sender, e, m_Presenter.LookupWarehouseCurrencyCommand);
    }

    /// <summary>
    /// Only '?' starts a lookup. Marking the key as handled keeps it out of the cell text. For
    /// example, typing "GB" and then '?' sends the focused row with ChangedText "GB". ChangedText
    /// is null if the sender is not a TextEdit.
    /// </summary>
    private void InvokeLookup(object sender, KeyPressEventArgs keyPressEventArgs, Composite.WinForms.Events.ICommand commandToInvoke)
    {
      if (keyPressEventArgs.KeyChar != '?')
        return;

      keyPressEventArgs.Handled = true;
      var txtEditor = sender as TextEdit;
      var focusedRow = gridView1.GetFocusedRow() as ImportedRemovalRowViewObject;
      commandToInvoke.Execute(new GridRowData
      { GridRow = focusedRow, ChangedText = txtEditor?.Text });
    }
    #endregion

    #region IImportedRemovalsView

    bool IImportedRemovalsView.Validate()
    {
      // This explicit interface member forwards to the control's inherited Validate.
      return Validate();
    }

    #endregion
  }
}
