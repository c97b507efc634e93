using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Stock Removal Declaration model
    /// </summary>
    public interface IRemovalDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        #region Properties

        /// <summary>
        /// Transhipment Value Currency
        /// </summary>
        ICurrencyLookup TranshipmentValueCurrency { get; set; }

        /// <summary>
        /// Inter-Airport Destination Shed
        /// </summary>
        IShedLookup InterAirportDestinationShed { get; set; }

        /// <summary>
        /// Declaration ID
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        /// Onward carrier
        /// </summary>
        IAirCarrierLookup OnwardCarrier { get; set; }

        /// <summary>
        /// Destination Location
        /// </summary>
        IUnLocationLookup DestinationLocation { get; set; }

        /// <summary>
        /// Transhipment Shipment Port
        /// </summary>
        IUnLocationLookup TranshipmentShipmentPort { get; set; }

        /// <summary>
        /// Transhipment Destination Country
        /// </summary>
        ICountryLookup TranshipmentDestinationCountry { get; set; }

        /// <summary>
        /// Onward Air Waybill Prefix
        /// </summary>
        string OnwardAirWaybillPrefix { get; set; }

        /// <summary>
        /// Onward Air Waybill Master
        /// </summary>
        string OnwardAirWaybillMaster { get; set; }

        /// <summary>
        /// Required Agents Reference
        /// </summary>
        string AgentsReference { get; set; }

        /// <summary>
        /// Licence restriction flag
        /// </summary>
        bool? LicenceRestriction { get; set; }

        /// <summary>
        /// Transhipment Shipment Port code from the Snapshot
        /// </summary>
        string TranshipmentShipmentPortCode { get; set; }

        /// <summary>
        /// Transhipment Value
        /// </summary>
        decimal? TranshipmentValue { get; set; }

        /// <summary>
        /// Common Properties
        /// </summary>
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Declaration Type Lookup
        /// </summary>
        IDeclarationTypeLookup DeclarationType { get; set; }

        /// <summary>
        /// The SD's entry number for this declaration
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// The most recent text description from QUASALIX on the customs status for this declaration
        /// </summary>
        string CustomsStatusText { get; set; }

        /// <summary>
        /// Date of entry according to QUASALIX
        /// </summary>
        DateTime? DateOfEntry { get; set; }

        #endregion
    }
}
