/*
 * Summary view contract with a presenter back-reference, a bindable data source and an adjustable
 * height.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
  using System.ComponentModel;

  public interface IOfflineEntrySummaryView
  {
    IOfflineEntrySummaryPresenter Presenter { get; set; }

    IBindingList DataSource { get; set; }

    int Height { get; set; }
  }
}
