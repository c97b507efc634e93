using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    /// <summary>
    /// Contains members specific to ImportFCL shipment main summary view.
    /// </summary>
    public interface IImportShipmentMainSummaryView : IShipmentMainSummaryView
    {
        new IImportShipmentMainSummaryPresenter ImportPresenter { get; set; }
    }
}
