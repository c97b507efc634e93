/*
 * Defines the job main summary view, with a presenter, a bindable data source and a settable
 * height.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public interface IJobMainSummaryView
    {
        IJobMainSummaryPresenter Presenter { get; set; }

        IBindingList DataSource { get; set; }

        int Height { get; set; }
    }
}
