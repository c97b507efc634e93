using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    /// <summary>
    /// Contains members specific to ImportFCL shipment main page.
    /// </summary>
    public interface IRoadImportShipmentMainPagePresenter : IImportShipmentMainPagePresenter
    {
        ICommand ArriveDeclarationsCommand { get; }
    }
}
