/*
 * Summary presenter contract with its view, a bindable data source and a host-closed notification.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
  using System.ComponentModel;

  public interface IOfflineEntrySummaryPresenter
  {
    IOfflineEntrySummaryView View { get; }

    IBindingList DataSource { get; set; }

    void HostClosed();
  }
}
