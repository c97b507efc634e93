namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
  using CYRETIX.Sequoia.Client.Infrastructure.Events;
  using Interface.Services;
  using Interface.Views;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// IWorksheetEditor additionally defines an EditorView property for presenter-initiated events.
  /// </summary>
  public interface IWorksheetEditorPresenter : IBaseAsynchronousDataViewPresenter
  {
    void OpenEntity(OpenWorksheetEventArgs worksheetListItemToEdit);

    /// <summary>
    /// Gets or sets the editor view.
    /// </summary>
    IWorksheetEditorView EditorView { get; set; }

    /// <summary>
    /// Gets the save data command.
    /// </summary>
    ICommand SaveCommand { get; }

    /// <summary>
    /// Gets the delete command.
    /// </summary>
    ICommand DeleteCommand { get; }

    /// <summary>
    /// Gets the add row command
    /// </summary>
    ICommand AddRowCommand { get; }

    /// <summary>
    /// Gets the delete row command.
    /// </summary>
    ICommand DeleteRowCommand { get; }

    /// <summary>
    /// Gets the report command.
    /// </summary>
    ICommand ReportCommand { get; }

    /// <summary>
    /// Gets the add update grid row from product command
    /// </summary>
    ICommand UpdateFromProductCommand { get; }

    /// <summary>
    /// Gets the lookup account command
    /// </summary>
    ICommand LookupAccountCommand { get; }

    /// <summary>
    /// Gets the change customer command
    /// </summary>
    ICommand ChangeCustomerCommand { get; }

    void HostClosing(ref bool cancel);

    void HostClosed();
    void NotificationHiddenByUser();

    void FormShown();

    IAccountLookup LookupAccount(object obj);

    IAccountLookup GetSupplierFromShortCode(string shortCode);
  }
}
