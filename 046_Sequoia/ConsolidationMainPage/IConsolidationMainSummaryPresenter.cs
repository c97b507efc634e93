/*
 * Presenter contract for the summary panel, exposing its view and a settable IBindingList data
 * source.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationMainPage
{
    public interface IConsolidationMainSummaryPresenter
    {
        IBindingList DataSource { get; set; }
        IConsolidationMainSummaryView View { get; }
    }
}
