/*
 * Declares the host presenter for the shipment editor and extends the asynchronous data view
 * presenter contract. It exposes the Windows Forms control, the persistence controller and the id
 * of the handled shipment. It also exposes commands for new, save, delete, finalising, printing
 * and opening related documents. A shipment comes in through OpenShipment or CreateShipment.
 * HostClosing receives a ref cancel flag it may change.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor
{
    using System.Windows.Forms;
    using System;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    public interface IShipmentEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        Control View { get; }
        ICommand NewCommand { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand ShowAccountAlertsCommand { get; }
        IPersistenceController PersistenceController { get; }
        Guid HandledShipmentId { get; }
        ICommand FinaliseShipmentCommand { get; }
        ICommand FinaliseErrorsCommand { get; }
        ICommand PrintAdsCommand { get; }
        ICommand SendFhlCommand { get; }
        ICommand OpenDeliveryNoteSelectorCommand { get; set; }
        ICommand OpenWaybillCommand { get; }
        ICommand OpenBarcodeLabelCommand { get; }
        ICommand OpenConsignmentSecurityDeclarationCommand { get; }
        ICommand OpenJobCostingEditorCommand { get; }
        ICommand PrintManifestCommand { get; }
        ICommand CreateManifestPdfCommand { get; }
        ICommand OpenOceanExportDocumentationCommand { get; }
        ICommand OpenHouseBillOfLadingLabelCommand { get; }

        void OpenShipment(Shipment shipment);

        /// <summary>
        /// Takes a plain object, so this contract does not fix what type a new shipment is created
        /// from.
        /// </summary>
        void CreateShipment(object objectToCreateShipmentFrom);
        void HostClosing(ref bool cancel);
        void HostClosed();
        void RefetchAndRefresh();
        bool IsAssociatedToJobHeader(Guid jobHeaderId);
    }
}
