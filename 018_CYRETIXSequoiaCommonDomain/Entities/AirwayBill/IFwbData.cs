/*
 * Groups the structured FWB sections of an airway bill under one entity. Each property points at a
 * section interface declared alongside, such as accounting, commission, rate detail or sender
 * reference. IAirWaybillHeader reaches all of them through its FwbData property.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbData : ISequoiaEntity, IUniqueIdentifier
    {
        IFwbAddress AlsoNotifyFwbData { get; set; }
        IFwbAccountingInformation AccountingInformationFwbData { get; set; }
        /// <summary>
        /// Special service request and other service information share IFwbFreeText, so each
        /// carries three free-text lines.
        /// </summary>
        IFwbFreeText SpecialServiceRequestFwbData { get; set; }
        IFwbFreeText OtherServiceInformationFwbData { get; set; }
        IFwbDestinationCurrencyCollectionCharges DestinationCurrencyCollectionChargesFwbData { get; set; }
        IFwbCommissionInformation CommissionInformationFwbData { get; set; }
        IFwbSalesIncentiveInformation SalesIncentiveInformationFwbData { get; set; }
        IFwbNominatedHandlingParty NominatedHandlingPartyFwbData { get; set; }
        /// <summary>
        /// Other participant information is the only list here, and every other section is a single
        /// reference.
        /// </summary>
        IList<IFwbOtherParticipantInformation> OtherParticipantInformationFwbData { get; set; }
        IFwbOtherControlInformation OtherControlInformationFwbData { get; set; }
        IFwbAirWaybillConsignmentDetails AirWaybillConsignmentDetailsFwbData { get; set; }
        IFwbAgentDetails AgentDetailsFwbData { get; set; }
        IFwbAgentReferenceData AgentReferenceFwbData { get; set; }
        IFwbCustomsOriginData CustomsOriginFwbData { get; set; }
        IFwbOtherCharge OtherChargesFwbData { get; set; }
        IFwbSenderReferenceData SenderReferenceFwbData { get; set; }
        IFwbRateDetailData RateDetailFwbData { get; set; }
    }
}
