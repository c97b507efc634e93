/*
 * Host window for job creation. It shows page views and supplementary controls, keeps its
 * presenter, flags whether extended dimensions are needed, and reports when it closes.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.JobCreation
{
    public interface IJobCreationHostView : INotifyWindowClosed
    {
        IJobCreationHostPresenter Presenter { get; set; }

        bool RequiresExtendedDimensions { get; set; }

        void AddPageView(Control viewToDisplay);

        void AddSupplementaryControl(Control controlToAdd);

    }
}
