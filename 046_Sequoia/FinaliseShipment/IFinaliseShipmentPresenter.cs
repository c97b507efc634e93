/*
 * Modal dialog presenter contract for finalising one shipment with a persistence controller the
 * caller supplies. Unlike the consolidation version, FinaliseShipment returns void rather than a
 * bool. It also offers lookups and a HandleDestinationChanging hook.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Core.FinaliseShipment
{
    public interface IFinaliseShipmentPresenter : IModalDialogPresenter
    {
        ICommand LookupDestinationCommand { get; }
        ICommand LookupTransportNationalityCommand { get; }
        ICommand LookupShedCommand { get; }
        ICommand CancelDialogCommand { get; }
        ICommand FinaliseShipmentCommand { get; }

        void FinaliseShipment(Shipment shipmentToFinalise, IPersistenceController persistenceController);
        void HandleDestinationChanging();
    }
}
