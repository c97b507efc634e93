namespace CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData
{
  #region Usings

  using System.Collections.Generic;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Worksheet.TransitionalData;
  using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

  #endregion

  /// <summary>
  /// Represents an interface for the transitional data presenter.
  /// </summary>
  public interface ITransitionalDataPresenter : IModalDialogPresenter
  {
    /// <summary>
    /// Gets the remove transitional data command.
    /// </summary>
    CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RemoveTransitionalDataCommand { get; }
    /// <summary>
    /// The setup presenter.
    /// </summary>
    /// <param name="transitionalDataItem">
    /// The transitional data item.
    /// </param>
    /// <param name="context">
    /// The context.
    /// </param>
    void SetupPresenter(List<ITransitionalData> transitionalDataItem, RowContextEnum context);
  }
}
