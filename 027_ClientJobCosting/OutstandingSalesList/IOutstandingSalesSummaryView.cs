/*
 * Sales summary view contract exposing a settable presenter, a height and an IBindingList to
 * display.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList
{
    public interface IOutstandingSalesSummaryView
    {
        IOutstandingSalesSummaryPresenter Presenter { get; set; }
        int Height { get; set; }
        IBindingList DataSource { get; set; }
    }
}
