/*
 * Defines the job main summary presenter, which holds its view and a bindable data source and has
 * a host-closed hook.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public interface IJobMainSummaryPresenter
    {
        IJobMainSummaryView View { get; }

        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
