/*
 * Presenter contract for the outstanding sales page, pairing a split view typed to it with
 * initialisation from a navigation folder node.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList
{
    public interface IOutstandingSalesMainPagePresenter
    {
        ISplitViewControl<IOutstandingSalesMainPagePresenter> View { get; }

        void Initialise(INavigationFolderNode targetNode);
    }
}
