/*
 * Aggregates one whole air waybill: its number parts, issuing carrier and agent details, and
 * references to child records for parties, accounting, handling, routing, special handling,
 * rating, charges and signatures. Every member is a plain auto-property. Nothing here links
 * children back through their Parent property or checks that the number parts agree, so whoever
 * fills the object must keep them consistent. The flags and audit fields are only carried, never
 * computed here.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using System;

    public class AirWaybillHeader : IAirWaybillHeader
    {
        public Guid Id { get; set; }

        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string AirWaybillHouse { get; set; }
        public string Airport { get; set; }
        /// <summary>
        /// Holds the status as a raw string, separate from the FwbStatus lookup below; the class
        /// does not keep the two in step.
        /// </summary>
        public string AwbStatus { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IFwbStatusLookup FwbStatus { get; set; }
        public string IssuingCarrier { get; set; }
        public string IssuingCarrierAgentDetail { get; set; }
        public string IssuingCarrierAgentFwbName { get; set; }
        public string IssuingCarrierAgentPlaceFwbName { get; set; }
        public string AgentIataCode { get; set; }
        public string AccountNumber { get; set; }
        public string SupplementaryCustomsInformation { get; set; }
        public string NatureAndQuantityOfGoods { get; set; }
        /// <summary>
        /// Shipper and Consignee share the IAirWaybillAddress type, so the same kind of record
        /// serves both roles.
        /// </summary>
        public IAirWaybillAddress Shipper { get; set; }
        public IAirWaybillAddress Consignee { get; set; }
        public IAccountingInformation AccountingInformation { get; set; }
        public IHandlingInformation HandlingInformation { get; set; }
        public IRouting Routing { get; set; }
        public ISpecialHandling SpecialHandling { get; set; }
        public IRatingDetail RatingDetail { get; set; }
        public ICharges Charges { get; set; }
        public ISignatureDetail SignatureDetails { get; set; }
        public IFwbData FwbData { get; set; }
        /// <summary>
        /// Plain flags that default to false; setting them has no effect inside this class.
        /// </summary>
        public bool SendFwbMessage { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IMessagingBadgeLookup SenderBadgeDetails { get; set; }
        public bool DataChanged { get; set; }
        public AirWaybillType AirWaybillType { get; set; }
        /// <summary>
        /// The creation audit values are non-nullable, so they hold their type defaults until
        /// assigned, while the modification pair below stays null unless set.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
