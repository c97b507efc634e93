/*
 * Presenter contract for a read-only shipment summary, bound from a Shipment. It has commands to
 * open the shipment, its consolidation and document editors, plus a send FHL command. Most
 * document commands have setters so an owner can assign them. HostClosed is the close
 * notification.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IReadOnlyShipmentSummaryPresenter
    {
        IReadOnlyShipmentSummaryView View { get; }
        void SetBindingSource(Shipment shipment);
        ICommand OpenShipmentCommand { get; }
        ICommand OpenConsolidationCommand { get; }
        ICommand OpenAirWaybillCommand { get; set; }
        ICommand OpenConsignmentSecurityDeclarationCommand { get; set; }
        ICommand OpenHouseBillOfLadingLabelCommand { get; set; }
        ICommand OpenOceanExportDocumentationCommand { get; set; }
        ICommand OpenBarcodeLabelCommand { get; set; }
        ICommand SendFhlCommand { get; set; }
        void HostClosed();
    }
}
