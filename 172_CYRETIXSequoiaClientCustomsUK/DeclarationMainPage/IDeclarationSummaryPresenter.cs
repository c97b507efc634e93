/*
 * Summary presenter contract with its view, a bindable data source and a host-closed notification.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
  using System.ComponentModel;

  public interface IDeclarationSummaryPresenter
  {
    IDeclarationSummaryView View { get; }

    IBindingList DataSource { get; set; }

    void HostClosed();
  }
}
