/*
 * Modal dialog presenter contract for finalising a consolidation. It offers destination, shed and
 * transport nationality lookups plus open-job, finalise and cancel commands. FinaliseConsolidation
 * takes the consolidation and its persistence controller and returns a bool outcome.
 * HandleDestinationChanging is the hook for destination edits.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.FinaliseConsolidation
{
    public interface IFinaliseConsolidationPresenter : IModalDialogPresenter
    {
        ICommand LookupDestinationCommand { get; }
        ICommand LookupShedCommand { get; }
        ICommand LookupTransportNationalityCommand { get; }
        ICommand OpenJobCommand { get; }
        ICommand FinaliseConsolidationCommand { get; }
        ICommand CancelDialogCommand { get; }

        bool FinaliseConsolidation(Consolidation consolidationToFinalise, IPersistenceController persistenceController);
        void HandleDestinationChanging();
    }
}
