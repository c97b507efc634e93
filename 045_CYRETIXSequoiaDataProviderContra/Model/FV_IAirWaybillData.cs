/*
 * Declares the read-write contract for a full air waybill, with identity, parties, routing,
 * declared values, charges, signature details and audit stamps, and no behaviour. Other charges,
 * rating lines and FWB information are held as further contracts, so an air waybill carries its
 * child data as a graph. Amounts are mostly nullable decimals, and yes/no choices are plain bools.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    //this interface wraps up all the stuff we need to show in the UI

    public interface IAirWaybillData
    {
        Guid AirWaybillId { get; set; }
        int AirWaybillType { get; set; }
        Guid AirWaybillStatusId { get; set; }

        /// <summary>
        /// Other charges and rating lines are lists of their own contracts, so one air waybill can
        /// own any number of each.
        /// </summary>
        IList<IAirWaybillOtherChargeData> OtherCharges { get; set; }

        IList<IAirWaybillRatingLineData> RatingLines { get; set; }

        /// <summary>
        /// FWB detail sits in a separate contract that holds the shipper, consignee and also-notify
        /// addresses.
        /// </summary>
        IAirWaybillFwbInformationData FwbInformation { get; set; }

        string AirWaybillPrefix { get; set; }
        string AirWaybillMaster { get; set; }
        string AirWaybillHouse { get; set; }
        string Airport { get; set; }
        string IssuingCarrier { get; set; }
        string IssuingCarrierAgentDetail { get; set; }
        string IssuingCarrierAgentFwbName { get; set; }
        string IssuingCarrierAgentPlaceFwbName { get; set; }
        string AccountNumber { get; set; }

        string SupplementaryCustomsInformation { get; set; }

        string ShipperAddress { get; set; }
        string ConsigneeAddress { get; set; }

        string AccountingInformation { get; set; }
        string HandlingInformation { get; set; }

        string AirportOfDepartureAndRouting { get; set; }
        string ReferenceNumber { get; set; }

        string OptionalShippingInformation1 { get; set; }
        string OptionalShippingInformation2 { get; set; }

        string FirstDestinationPort { get; set; }
        string FirstCarrier { get; set; }
        string FirstCarrierDescription { get; set; }
        string AgentIataCode { get; set; }

        string NatureAndQuantityOfGoods { get; set; }

        string FirstOnwardDestinationPort { get; set; }
        string FirstOnwardDestinationCarrier { get; set; }

        string SecondOnwardDestinationPort { get; set; }
        string SecondOnwardDestinationCarrier { get; set; }

        string Currency { get; set; }

        /// <summary>
        /// The prepaid/collect choice is one bool for weight and valuation charges and another for
        /// other charges; the contract does not fix which bool value means prepaid.
        /// </summary>
        bool WeightValuationPrepaidCollectIndicator { get; set; }

        bool OtherChargesPrepaidCollectIndicator { get; set; }

        /// <summary>
        /// Each declared value or insurance amount is a nullable decimal paired with a
        /// No...Declared bool; nothing in this contract keeps the two consistent, so that is left
        /// to whoever sets them.
        /// </summary>
        decimal? ValueForCarriage { get; set; }
        bool NoValueForCarriageDeclared { get; set; }

        decimal? ValueForCustoms { get; set; }
        bool NoValueForCustomsDeclared { get; set; }

        string DestinationPort { get; set; }
        string DestinationPortName { get; set; }

        string RequestedFlight1 { get; set; }
        string RequestedFlight2 { get; set; }

        decimal? AmountOfInsurance { get; set; }
        bool NoAmountOfInsuranceDeclared { get; set; }

        /// <summary>
        /// Rating line totals are stored values beside the RatingLines list; the contract does not
        /// compute them from the lines.
        /// </summary>
        int? RatingLinesTotalPieces { get; set; }
        decimal? RatingLinesTotalGrossWeight { get; set; }
        decimal? RatingLinesTotalValue { get; set; }
        string RatingLinesFreeText { get; set; }

        /// <summary>
        /// Charges come in prepaid and collect pairs for weight, valuation, tax and both
        /// other-charge totals, plus overall TotalPrepaid and TotalCollect; all are nullable, so
        /// absence is distinct from zero.
        /// </summary>
        decimal? PrepaidWeightCharge { get; set; }
        decimal? CollectWeightCharge { get; set; }
        decimal? PrepaidValuationCharge { get; set; }
        decimal? CollectValuationCharge { get; set; }
        decimal? PrepaidTax { get; set; }
        decimal? CollectTax { get; set; }
        decimal? PrepaidTotalOtherChargesDueAgent { get; set; }
        decimal? CollectTotalOtherChargesDueAgent { get; set; }
        decimal? PrepaidTotalOtherChargesDueCarrier { get; set; }
        decimal? CollectTotalOtherChargesDueCarrier { get; set; }
        decimal? TotalPrepaid { get; set; }
        decimal? TotalCollect { get; set; }

        bool PrintAsAgreed { get; set; }

        /// <summary>
        /// Each Unlocked flag matches one charge group above: the totals, the two other-charge
        /// totals, tax, valuation and weight.
        /// </summary>
        bool TotalUnlocked { get; set; }
        bool TotalOtherChargesDueCarrierUnlocked { get; set; }
        bool TotalOtherChargesDueAgentUnlocked { get; set; }
        bool TaxUnlocked { get; set; }
        bool ValuationChargeUnlocked { get; set; }
        bool WeightChargeUnlocked { get; set; }

        string CompanyName { get; set; }
        /// <summary>
        /// ExecutedOnDate is a string, not a DateTime, so any date format rests with the code that
        /// fills it.
        /// </summary>
        string ExecutedOnDate { get; set; }
        string Place { get; set; }
        string SignedBy { get; set; }

        string ShippersCertification { get; set; }

        /// <summary>
        /// Nine fixed special handling code slots are separate properties, so adding a tenth
        /// changes the contract for every implementer.
        /// </summary>
        string SpecialHandlingCode1 { get; set; }
        string SpecialHandlingCode2 { get; set; }
        string SpecialHandlingCode3 { get; set; }
        string SpecialHandlingCode4 { get; set; }
        string SpecialHandlingCode5 { get; set; }
        string SpecialHandlingCode6 { get; set; }
        string SpecialHandlingCode7 { get; set; }
        string SpecialHandlingCode8 { get; set; }
        string SpecialHandlingCode9 { get; set; }

        bool SendFwbMessage { get; set; }

        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
