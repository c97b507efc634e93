/*
 * Stores the data of a removal declaration: onward carrier and air waybill details, transhipment
 * port, destination and value, entry details and created and modified stamps. Every member is a
 * settable property, and there is no logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class RemovalDeclaration : IRemovalDeclaration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ICurrencyLookup TranshipmentValueCurrency { get; set; }
        public IShedLookup InterAirportDestinationShed { get; set; }
        public IAirCarrierLookup OnwardCarrier { get; set; }
        public IUnLocationLookup DestinationLocation { get; set; }
        public IUnLocationLookup TranshipmentShipmentPort { get; set; }
        public ICountryLookup TranshipmentDestinationCountry { get; set; }
        public string OnwardAirWaybillPrefix { get; set; }
        public string OnwardAirWaybillMaster { get; set; }
        public string AgentsReference { get; set; }
        /// <summary>
        /// LicenceRestriction is nullable, so null means unknown, which is not the same as false.
        /// </summary>
        public bool? LicenceRestriction { get; set; }
        /// <summary>
        /// The shipment port is held twice, as a UN location lookup and as a raw code string, and
        /// nothing keeps the two in step.
        /// </summary>
        public string TranshipmentShipmentPortCode { get; set; }
        public decimal? TranshipmentValue { get; set; }
        /// <summary>
        /// CreatedOn and CreatedBy are not nullable and read DateTime.MinValue and Guid.Empty if
        /// never set, while the modified pair can stay null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public IDeclarationTypeLookup DeclarationType { get; set; }
        public string EntryNumber { get; set; }
        public string CustomsStatusText { get; set; }
        public DateTime? DateOfEntry { get; set; }
        /// <summary>
        /// DeclarationId is a plain Guid, so an unlinked instance carries Guid.Empty.
        /// </summary>
        public Guid DeclarationId { get; set; }
    }
}
