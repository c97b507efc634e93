// Written for the build: the summary presenter of the import shipment lists, which IImportShipmentMainSummaryView names and
// RoadImportShipmentMainSummaryPresenter implements; no file of the commit declares it. It is the client interface's summary
// presenter under the import name (no member of its own is called).
namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;

    public interface IImportShipmentMainSummaryPresenter : IShipmentMainSummaryPresenter
    {
    }
}
