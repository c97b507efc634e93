/*
 * Page within job creation. It supplies its control to the host, is set up for a job type and
 * source entity, and returns the resulting job header.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobCreation
{
    public interface IJobCreationPagePresenter
    {
        Control PageView { get; }

        IJobCreationHostPresenter HostPresenter { get; set; }

        void HostClosed();

        void SetupForDisplay(TypeOfJob typeOfJob, object entityToCreateFrom);

        JobHeader GetJob();            
    }
}
