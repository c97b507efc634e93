/*
 * Presenter contract exposing only a settable command that opens an account.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.JobSummary
{
    public interface IJobCostingLookupAccountPresenter
    {
        ICommand OpenAccount { get; set; }
    }
}
