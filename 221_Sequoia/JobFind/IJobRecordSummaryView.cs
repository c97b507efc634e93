/*
 * Defines the job record summary view, with a presenter, a bindable data source and a settable
 * height.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Job.JobFind
{
    public interface IJobRecordSummaryView
    {
        IJobRecordSummaryPresenter Presenter { get; set; }

        IBindingList DataSource { get; set; }

        int Height { get; set; }
    }
}
