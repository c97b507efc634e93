namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Worksheet.DataModel;

  /// <summary>
  /// Represents an interface for the item transitional data presenter.
  /// </summary>
  public interface IItemTransitionalDataPresenter : ICreateTransitionalDataPresenter, IModalDialogPresenter
  {
    void OpenEntity(TransitionalDataViewObject transitionalHeader, TransitionalRow psuedoRow, RowMatcherConfigurator configurator);
  }
}
