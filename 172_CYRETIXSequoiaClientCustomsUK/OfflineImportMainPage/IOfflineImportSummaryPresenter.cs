/*
 * Summary presenter contract with its view, a bindable data source and a host-closed notification.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage
{
  using System.ComponentModel;

  public interface IOfflineImportSummaryPresenter
  {
    IOfflineImportSummaryView View { get; }

    IBindingList DataSource { get; set; }

    void HostClosed();
  }
}
