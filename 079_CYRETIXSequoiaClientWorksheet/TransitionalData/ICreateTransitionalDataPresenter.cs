namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// Represents an interface for the main worksheet organisational utility.
  /// </summary>
  public interface ICreateTransitionalDataPresenter : IModalDialogPresenter
  {
    /// <summary>
    /// Gets the create transitional data command.
    /// </summary>
    /// <value>
    /// The create transitional data command.
    /// </value>
    ICommand CreateTransitionalDataCommand { get; }
  }
}
