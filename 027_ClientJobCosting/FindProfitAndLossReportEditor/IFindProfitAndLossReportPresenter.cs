/*
 * Presenter contract for a profit and loss search screen hosted in a query split view, initialised
 * with a caption and a title and offering an open-parent command.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
namespace CYRETIX.Sequoia.Client.JobCosting.FindProfitAndLossReportEditor
{
    public interface IFindProfitAndLossReportPresenter
    {
        IQuerySplitViewControl<IFindProfitAndLossReportPresenter> View { get; set; }
        
        ICommand OpenParentCommand { get; set; }

        void Initialise(string caption, string title);
    }
}
