/*
 * Sales summary presenter contract: its view, a bindable list data source and a host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList
{
    public interface IOutstandingSalesSummaryPresenter
    {
        IOutstandingSalesSummaryView View { get; }
        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
