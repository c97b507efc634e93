/*
 * Defines the job main page presenter. It holds a split view control typed to itself, exposes an
 * open command and a list caption, and is initialised from a navigation folder node.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public interface IJobMainPagePresenter
    {
        ISplitViewControl<IJobMainPagePresenter> View { get; }

        ICommand OpenCommand { get; set; }

        string ListCaption { get; set; }

        void Initialise(INavigationFolderNode navigationFolderNode);
    }
}
