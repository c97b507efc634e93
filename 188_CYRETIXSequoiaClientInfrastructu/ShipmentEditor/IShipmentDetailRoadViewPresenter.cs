namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Defines the contract for the presenter managing the main shipment view.
    /// </summary>
    public interface IShipmentDetailRoadViewPresenter
    {
        IShipmentDetailRoadView View { get; }
        ICommand LookupOriginPortCommand { get; }
        ICommand LookupDestinationPortCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand OpenShipmentCommand { get; set; }
        bool ShowReferenceAsHyperlink { set; }
        System.Func<bool> SaveChanges { set; }
    }
}
