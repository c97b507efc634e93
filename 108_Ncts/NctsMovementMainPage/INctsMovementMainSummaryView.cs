/*
 * Declares the main page summary view, with its presenter, its data source, a settable height and
 * a host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
    public interface INctsMovementMainSummaryView
    {
        INctsMovementMainSummaryPresenter Presenter { get; set; }
        IBindingList DataSource { get; set; }
        int Height { get; set; }
        void HostClosed();
    }
}
