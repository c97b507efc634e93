/*
 * Summary view contract with a settable presenter reference, an adjustable height and an
 * IBindingList data source.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList
{
    public interface IOutstandingAccrualsSummaryView
    {
        IOutstandingAccrualsSummaryPresenter Presenter { get; set; }
        int Height { get; set; }
        IBindingList DataSource { get; set; }
    }
}
