/*
 * Declares the view for that presenter. It takes a caption, title, description and size, a grid
 * view and its concrete presenter. Because it implements ISynchronizeInvoke, calls can be
 * marshalled onto its UI thread.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IMultipleEntityOpenerView : ISequoiaView, ISynchronizeInvoke
    {
        void SetViewDetails(string caption, string title, string description, int width, int height);

        void SetGridView(object gridView);

        void SetPresenter(MultipleEntityOpenerPresenter presenter);

        void HostClosed();
    }
}
