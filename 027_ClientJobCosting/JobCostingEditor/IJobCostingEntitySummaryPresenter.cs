/*
 * Presenter contract set up with any Sequoia entity to summarise, exposing a settable view and an
 * OpenEntity command.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.Events;
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public interface IJobCostingEntitySummaryPresenter
    {
        IJobCostingEntitySummaryView View { get; set; }

        void SetupPresenter(ISequoiaEntity entityToDisplay);

        ICommand OpenEntity { get; set; }
    }
}
