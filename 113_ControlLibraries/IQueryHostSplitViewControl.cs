/*
 * Contract for a split view with a typed presenter, a caption and two view slots. It is also
 * notified of window closing and takes part in navigation.
 */
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public interface IQueryHostSplitViewControl<TPresenter> : INotifyWindowClosed, INavigable
    {
        TPresenter Presenter { get; set; }
        string Text { get; set; }
        void SetView1(object view);
        void SetView2(object view);
    }
}
