/*
 * View contract for the read-only summary. Its labels are set up by an isAir flag, its context
 * menu by ReadOnlyShipmentTypeEnum, and UnbindCommands detaches the command bindings.
 */
namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IReadOnlyShipmentSummaryView
    {
        void SetBindingSource(ReadOnlyShipmentSummaryViewObject viewObject);
        void SetPresenter(IReadOnlyShipmentSummaryPresenter presenter);
        void SetupLabelsBasedOnShipmentType(bool isAir);
        void EnableSendFhlContextMenu(bool isVisible);
        void ToggleBarcodeOption(bool isVisible);
        void SetupContextMenu(ReadOnlyShipmentTypeEnum shipmentType);
        void UnbindCommands();
    }
}
