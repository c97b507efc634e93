/*
 * Presenter contract for the declarations-awaiting-acceptance summary, holding its view and a
 * settable binding list data source, plus a host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage
{
    public interface IDeclarationsAwaitingAcceptanceSummaryPresenter
    {
        IDeclarationsAwaitingAcceptanceSummaryView View { get; }        
        
        IBindingList DataSource { get; set;}

        void HostClosed();
    }
}
