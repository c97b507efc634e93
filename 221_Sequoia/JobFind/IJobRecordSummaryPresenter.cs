/*
 * Defines the job record summary presenter, which holds its view and a bindable data source and
 * has a host-closed hook.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Job.JobFind
{
    public interface IJobRecordSummaryPresenter
    {
        IJobRecordSummaryView View { get; }

        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
