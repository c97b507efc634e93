namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
  using System.Windows.Forms;

  /// <summary>
  /// Represents an interface for the transitional data window.
  /// </summary>
  public interface ITransitionalDataView
  {
    /// <summary>
    /// Sets the worksheet organisational presenter.
    /// </summary>
    /// <param name="worksheetOrganisationalPresenter">
    /// The worksheet organisational presenter.
    /// </param>
    void SetPresenter(ICreateTransitionalDataPresenter worksheetOrganisationalPresenter);

    void SetRowListView(Control control);

    void SetTitleAndDescription(string title, string description);

    bool Validate();

    void SetHeaderListView(Control controlToSet);
  }
}
