namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
  #region Usings

  using System.Collections.Generic;

  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  #endregion

  /// <summary>
  /// Represents an interface for the main worksheet organisational utility.
  /// </summary>
  public interface IHeaderTransitionalDataPresenter : ICreateTransitionalDataPresenter, IModalDialogPresenter
  {
    /// <summary>
    /// Gets the organise transitional data command.
    /// </summary>
    ICommand OrganiseTransitionalDataCommand { get; }

    /// <summary>
    /// Gets the reset transitional data command.
    /// </summary>
    ICommand ResetTransitionalDataCommand { get; }

    /// <summary>
    /// Gets the use all transitional data command.
    /// </summary>
    ICommand UseAllTransitionalDataCommand { get; }

    /// <summary>
    /// Gets the don't process separate data command.
    /// </summary>
    ICommand KeepAllSeparateDataCommand { get; }
    
    /// <summary>
    /// Gets the ignore already used separate data command.
    /// </summary>
    ICommand IgnoreRowsAlreadyUsedInDeclarationDataCommand { get; }

    /// <summary>
    /// Opens the presenter with the given transitional headers.
    /// </summary>
    void Open(IList<TransitionalDataViewObject> transitionalHeaders);

    void DisableOrganiseFunctionality();
  }
}
