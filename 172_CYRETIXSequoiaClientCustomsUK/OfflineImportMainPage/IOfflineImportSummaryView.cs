/*
 * Summary view with a write-only presenter, a bindable data source and an adjustable height.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage
{
  using System.ComponentModel;

  public interface IOfflineImportSummaryView
  {
    int Height { get; set; }

    IOfflineImportSummaryPresenter Presenter { set; }

    IBindingList DataSource { get; set; }
  }
}
