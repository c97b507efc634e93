/*
 * View contract for a reference search results window that hosts a list supplied as a plain object
 * and reports when the window closes.
 */
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.ReferenceSearch
{
    public interface IReferenceSearchProviderResultsView : IViewInfoProvider, INotifyWindowClosed
    {
        IReferenceSearchResultsPresenter Presenter { get; set; }

        void SetList(object view);
    }
}
