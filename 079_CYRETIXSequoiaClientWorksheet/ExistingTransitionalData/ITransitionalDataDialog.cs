namespace CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData
{
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;


  /// <summary>
  /// The transitional data dialog.
  /// </summary>
  public interface ITransitionalDataDialog
  {
    /// <summary>
    /// The set transitional data presenter.
    /// </summary>
    /// <param name="transitionalDataPresenter">
    /// The transitional data presenter.
    /// </param>
    void SetPresenter(ITransitionalDataPresenter transitionalDataPresenter);

    void SetRowListView(Control control);

    /// <summary>
    /// Sets the caption and description at runtime.
    /// </summary>
    /// <param name="title">
    /// The title.
    /// </param>
    /// <param name="description">
    /// The description.
    /// </param>
    void SetTitleAndDescription(string title, string description);
  }
}
