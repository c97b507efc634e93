/*
 * Presenter contract for the external removal data summary, holding its view, a settable binding
 * list data source and a host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public interface IExternalRemovalDataSummaryPresenter
    {
        IExternalRemovalDataSummaryView View { get; }

        IBindingList DataSource { get; set; }

        void HostClosed();       
    }   
}
