/*
 * View contract for the summary panel: a presenter back-reference, a bindable list source and a
 * settable height.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationMainPage
{
    public interface IConsolidationMainSummaryView
    {
        IConsolidationMainSummaryPresenter Presenter { get; set; }
        IBindingList DataSource { get; set; }
        int Height { get; set; }
    }
}
