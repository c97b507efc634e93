/*
 * Defines what a worksheet editor window offers its presenter: binding setup, caption, incoterm
 * and warehouse-site lists, a row-list host, validation messages and a popup manager. Through
 * ISynchronizeInvoke and the closing and closed notifications it inherits, callers can marshal
 * work onto the view's thread and follow its lifetime.
 */
#region

using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;


#endregion

namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
  using Composite.WinForms.Views;

  using CYRETIX.Sequoia.Client.Interface.Views;

  public interface IWorksheetEditorView : IViewInfoProvider,
                                          INotifyWindowClosing,
                                          INotifyWindowClosed,
                                          ISequoiaView,
                                          System.ComponentModel.ISynchronizeInvoke,
                                          CYRETIX.Sequoia.Client.Interface.Views.IBaseAsynchronousDataView
  {
    void SetupBindings(BindingSource worksheetBindingSource, WorksheetSupplierManager manager);

    /// <summary>
    /// Takes a control built by the caller and places it in the view as the worksheet's row list.
    /// </summary>
    void SetRowListView(Control controlToSet);

    bool Validate();

    void SetPresenter(IWorksheetEditorPresenter presenter);

    void SetFormCaption(string formCaption);

    void SetIncoTerms(IList<ISequoiaEntity> incoTerms);

    /// <summary>
    /// Setting the messages and showing them are two separate calls, so the content can change
    /// without toggling visibility.
    /// </summary>
    void SetValidationMessages(IEnumerable<PopupNotificationMessage> messagesToShow);

    void ShowValidationMessages(bool show);

    IPopupNotificationManager PopupNotificationManager { get; }

    void BindWarehouseSiteList(IList<string> sites);

    /// <summary>
    /// Toggles the visibility of the "Apply changes"-button under the "Tools"-tab.
    /// </summary>
    /// <param name="isVisible">The isVisible.</param>
    void ToggleAutoPopulateTaxLinesVisibility(bool isVisible);
  }
}
