/*
 * Summary presenter contract that holds an IBindingList data source and its view, plus a
 * host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList
{
    public interface IOutstandingAccrualsSummaryPresenter
    {
        IOutstandingAccrualsSummaryView View { get; }
        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
