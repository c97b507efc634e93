/*
 * Declares the root airway bill entity. It holds the prefix, master and house numbers and the
 * carrier and agent strings, then one reference per section type, such as addresses, routing,
 * rating, charges, signature and FWB data, plus messaging flags and audit fields. Accounting,
 * handling and rating sections each also carry their own IFwbDataApplicable flag set.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IAirWaybillHeader : ISequoiaEntity, IUniqueIdentifier
    {
        AirWaybillType AirWaybillType { get; set; }
        string AirWaybillPrefix { get; set; }
        string AirWaybillMaster { get; set; }
        string AirWaybillHouse { get; set; }
        string Airport { get; set; }
        /// <summary>
        /// AwbStatus is a free string while FwbStatus is a lookup reference, and nothing in this
        /// interface ties the two together.
        /// </summary>
        string AwbStatus { get; set; }
        IFwbStatusLookup FwbStatus { get; set; }
        string IssuingCarrier { get; set; }
        string IssuingCarrierAgentDetail { get; set; }
        string IssuingCarrierAgentFwbName { get; set; }
        string IssuingCarrierAgentPlaceFwbName { get; set; }
        string AgentIataCode { get; set; }
        string AccountNumber { get; set; }
        string SupplementaryCustomsInformation { get; set; }
        string NatureAndQuantityOfGoods { get; set; }

        IAirWaybillAddress Shipper { get; set; }
        IAirWaybillAddress Consignee { get; set; }
        IAccountingInformation AccountingInformation { get; set; }
        IHandlingInformation HandlingInformation { get; set; }
        IRouting Routing { get; set; }
        ISpecialHandling SpecialHandling { get; set; }
        IRatingDetail RatingDetail { get; set; }
        ICharges Charges { get; set; }
        ISignatureDetail SignatureDetails { get; set; }
        IFwbData FwbData { get; set; }
        bool SendFwbMessage { get; set; }
        IMessagingBadgeLookup SenderBadgeDetails { get; set; }
        bool DataChanged { get; set; }
        /// <summary>
        /// Creation audit fields are non-nullable values, while the modification pair is nullable,
        /// so a record can exist with no modification recorded.
        /// </summary>
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
