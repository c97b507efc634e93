/*
 * Declares the main page summary presenter, which holds its view and an IBindingList data source
 * and implements INotifyWindowClosed.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
    public interface INctsMovementMainSummaryPresenter : INotifyWindowClosed
    {
        IBindingList DataSource { get; set; }
        INctsMovementMainSummaryView View { get; }
    }
}
