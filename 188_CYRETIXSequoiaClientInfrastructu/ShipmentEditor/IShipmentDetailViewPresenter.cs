/*
 * Declares the presenter behind the main shipment view. It exposes lookup commands for the
 * carrier, the origin and destination ports, and the consolidation, and view commands for the
 * consignee and consignor. Binding takes both the binding source and the persistence controller,
 * and master references get a check-digit validation.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor
{
    using System;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    /// <summary>
    /// Defines the contract for the presenter managing the main shipment view.
    /// </summary>
    public interface IShipmentDetailViewPresenter
    {
        IShipmentDetailView View { get; }

        ICommand LookupCarrierCommand { get; }
        ICommand LookupOriginPortCommand { get; }
        ICommand LookupDestinationPortCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand OpenShipmentCommand { get; set; }
        ICommand LookupOrShowConsolidationCommand { get; }
        bool ShowReferenceAsHyperlink { set; }
        /// <summary>
        /// A delegate supplied by the caller that returns a bool. It is write-only, so the
        /// presenter receives it but it cannot be read back here.
        /// </summary>
        Func<bool> SaveChanges { set; }

        void SetBindingSource(System.Windows.Forms.BindingSource mainBindingSource, IPersistenceController persistenceController);

        void SetupKeyInformation();

        void HostClosed();

        bool ValidateMasterCheckDigit(string master);

        void ToggleConsolidationHyperlink();
    }
}
