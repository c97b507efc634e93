using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    /// <summary>
    /// Contains members specific to ImportFCL shipment main page.
    /// </summary>
    public interface IImportShipmentMainPagePresenter : IShipmentMainPagePresenter
    {
        /// <summary>
        /// The new import view that has the details view over the list view.
        /// </summary>
        new ISplitViewControl<IShipmentMainPagePresenter> View { get; set; }
    }
}
