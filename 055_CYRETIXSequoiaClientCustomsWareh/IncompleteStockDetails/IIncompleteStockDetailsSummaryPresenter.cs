/*
 * Presenter contract for the incomplete stock details summary: view, settable binding list data
 * source, host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails
{
    public interface IIncompleteStockDetailsSummaryPresenter
    {
        IIncompleteStockDetailsSummaryView View { get; }

        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
