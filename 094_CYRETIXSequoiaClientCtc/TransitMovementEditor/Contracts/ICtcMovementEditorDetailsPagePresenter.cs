/*
 * Adds eight commands to the common page presenter members: one removal, five additions
 * (consolidations, shipments, jobs, declarations and inventory) and two opens (a consignment and a
 * linked declaration).
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcMovementEditorDetailsPagePresenter : ICtcMovementEditorPagePresenter,
                                                               IBaseAsynchronousDataViewPresenter
    {
        ICommand RemoveGoodsRecordCommand { get; }

        ICommand AddConsolidationRecordsCommand { get; }

        ICommand AddShipmentRecordsCommand { get; }

        ICommand AddJobRecordsCommand { get; }

        ICommand AddDeclarationsRecordCommand { get; }

        ICommand AddInventoryRecordCommand { get; }

        ICommand OpenConsignmentCommand { get; }

        ICommand OpenLinkedDeclarationCommand { get; }
    }
}
