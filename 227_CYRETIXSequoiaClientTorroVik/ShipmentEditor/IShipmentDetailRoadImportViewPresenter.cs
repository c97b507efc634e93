/*
 * Extends the shipment detail presenter contract with commands to add and delete containers.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentEditor
{
    /// <summary>
    /// Contains the commands of the ShipmentDetailViewPresenter.
    /// </summary>
    public interface IShipmentDetailRoadImportViewPresenter : IShipmentDetailViewPresenter
    {
        ICommand AddContainer { get; }
        ICommand DeleteContainer { get; }
    }
}
