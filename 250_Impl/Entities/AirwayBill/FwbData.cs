/*
 * Gathers the optional sections attached to an airway bill into one object. Each section property
 * is typed by an interface that a class in this folder implements, and only
 * OtherParticipantInformationFwbData holds a list. Each section starts null and is filled on its
 * own, so readers must null-check a section before using it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbData : IFwbData
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// AlsoNotifyFwbData reuses the address shape of FwbAddress.
        /// </summary>
        public IFwbAddress AlsoNotifyFwbData { get; set; }

        public IFwbAccountingInformation AccountingInformationFwbData { get; set; }

        /// <summary>
        /// Both free-text sections share the FwbFreeText type, and each holds up to three lines.
        /// </summary>
        public IFwbFreeText SpecialServiceRequestFwbData { get; set; }

        public IFwbFreeText OtherServiceInformationFwbData { get; set; }

        public IFwbDestinationCurrencyCollectionCharges DestinationCurrencyCollectionChargesFwbData { get; set; }

        public IFwbCommissionInformation CommissionInformationFwbData { get; set; }

        public IFwbSalesIncentiveInformation SalesIncentiveInformationFwbData { get; set; }

        public IFwbNominatedHandlingParty NominatedHandlingPartyFwbData { get; set; }

        public IList<IFwbOtherParticipantInformation> OtherParticipantInformationFwbData { get; set; }

        public IFwbOtherControlInformation OtherControlInformationFwbData { get; set; }

        public IFwbAirWaybillConsignmentDetails AirWaybillConsignmentDetailsFwbData { get; set; }

        public IFwbAgentDetails AgentDetailsFwbData { get; set; }

        public IFwbAgentReferenceData AgentReferenceFwbData { get; set; }

        public IFwbCustomsOriginData CustomsOriginFwbData { get; set; }

        /// <summary>
        /// OtherChargesFwbData keeps itemised charges in its own list, separate from the eight
        /// fixed OtherCharge slots on Charges.
        /// </summary>
        public IFwbOtherCharge OtherChargesFwbData { get; set; }

        public IFwbSenderReferenceData SenderReferenceFwbData { get; set; }

        public IFwbRateDetailData RateDetailFwbData { get; set; }


    }
}
