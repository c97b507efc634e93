/*
 * Air export version of the shipment detail presenter. It adds FHL sending, air waybill, barcode
 * and security declaration commands, waybill number allocation from stock, and a fallback status
 * view object with a refresh method. It also has save and delete notification hooks.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IShipmentDetailAirExportViewPresenter : IShipmentDetailViewPresenter
    {
        ICommand SendFhlCommand { get; }
        ICommand OpenAirWaybillCommand { get; }
        ICommand OpenBarcodeLabelCommand { get; }
        ICommand OpenConsignmentSecurityDeclarationCommand { get; }
        ICommand GetNextAirWaybillNumberFromStock { get; }
        FallbackStatusViewObject FallbackStatusViewObject { get; }
        void RefreshFallbackStatus();
        void AfterShipmentSaved();
        void AfterShipmentDeleted();
    }
}
