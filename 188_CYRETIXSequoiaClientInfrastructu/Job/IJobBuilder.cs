namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    using System.Collections.Generic;
    using System.Drawing;
    using BusinessObjectModel;
    using Services;
    using System.Windows.Forms;

    public interface IJobBuilder
    {
        //Title of the feature to display in tabs such as the creation dialog.
        string Title { get; }

        //Feature icon to be shown in tabs.
        Image Icon { get; }

        //Registration key of presenter class in catalogue that will display
        //this feature's detail page in the job editor
        string DetailPresenterKey { get; }

        //Type of job that can be built with builder
        TypeOfJob TypeOfJob { get; }

        //Uses job header template, if any, to build a job of a given type
        void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController);

        void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController, object objectToCreateJobFrom);

        IEnumerable<IJobPagePresenter> GetJobPages(BindingSource bindingSource, IPersistenceController persistenceController);
    }
}
