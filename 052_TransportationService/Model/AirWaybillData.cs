// Written for the build: the air waybill data the service hands its data provider (AirWaybillMapperExtensions.ToData); no file held it.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    /// <summary>The data of an air waybill as the data provider stores it.</summary>
    internal class AirWaybillData : IAirWaybillData
    {
        /// <summary>
        /// The key of the air waybill is a plain settable Guid. Nothing in this class fills it in,
        /// so a new instance holds Guid.Empty until it is set.
        /// </summary>
        public Guid AirWaybillId { get; set; }
        /// <summary>
        /// The type is kept as an int rather than the domain AirWaybillType enum, and no conversion
        /// happens in this class.
        /// </summary>
        public int AirWaybillType { get; set; }
        public Guid AirWaybillStatusId { get; set; }
        /// <summary>
        /// Both collections are auto-properties with no initializer. They are null until assigned,
        /// so readers must expect null rather than an empty list.
        /// </summary>
        public IList<IAirWaybillOtherChargeData> OtherCharges { get; set; }
        public IList<IAirWaybillRatingLineData> RatingLines { get; set; }
        /// <summary>
        /// The FWB details sit behind their own interface and are also null unless set.
        /// </summary>
        public IAirWaybillFwbInformationData FwbInformation { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string AirWaybillHouse { get; set; }
        public string Airport { get; set; }
        public string IssuingCarrier { get; set; }
        public string IssuingCarrierAgentDetail { get; set; }
        public string IssuingCarrierAgentFwbName { get; set; }
        public string IssuingCarrierAgentPlaceFwbName { get; set; }
        public string AccountNumber { get; set; }
        public string SupplementaryCustomsInformation { get; set; }
        public string ShipperAddress { get; set; }
        public string ConsigneeAddress { get; set; }
        public string AccountingInformation { get; set; }
        public string HandlingInformation { get; set; }
        public string AirportOfDepartureAndRouting { get; set; }
        public string ReferenceNumber { get; set; }
        public string OptionalShippingInformation1 { get; set; }
        public string OptionalShippingInformation2 { get; set; }
        public string FirstDestinationPort { get; set; }
        public string FirstCarrier { get; set; }
        public string FirstCarrierDescription { get; set; }
        public string AgentIataCode { get; set; }
        public string NatureAndQuantityOfGoods { get; set; }
        public string FirstOnwardDestinationPort { get; set; }
        public string FirstOnwardDestinationCarrier { get; set; }
        public string SecondOnwardDestinationPort { get; set; }
        public string SecondOnwardDestinationCarrier { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// The two prepaid/collect indicators are single bools per charge group. The charge amounts
        /// below, by contrast, carry separate prepaid and collect values.
        /// </summary>
        public bool WeightValuationPrepaidCollectIndicator { get; set; }
        public bool OtherChargesPrepaidCollectIndicator { get; set; }
        /// <summary>
        /// Each declared value is a nullable decimal paired with its own No...Declared flag. The
        /// type lets the value and the flag be set independently of each other.
        /// </summary>
        public decimal? ValueForCarriage { get; set; }
        public bool NoValueForCarriageDeclared { get; set; }
        public decimal? ValueForCustoms { get; set; }
        public bool NoValueForCustomsDeclared { get; set; }
        public string DestinationPort { get; set; }
        public string DestinationPortName { get; set; }
        public string RequestedFlight1 { get; set; }
        public string RequestedFlight2 { get; set; }
        public decimal? AmountOfInsurance { get; set; }
        public bool NoAmountOfInsuranceDeclared { get; set; }
        /// <summary>
        /// Rating line totals are nullable, so an unset total (null) is distinct from a total of
        /// zero.
        /// </summary>
        public int? RatingLinesTotalPieces { get; set; }
        public decimal? RatingLinesTotalGrossWeight { get; set; }
        public decimal? RatingLinesTotalValue { get; set; }
        public string RatingLinesFreeText { get; set; }
        /// <summary>
        /// Charges come in prepaid/collect pairs of nullable decimals, such as PrepaidTax and
        /// CollectTax, and neither value is derived from the other here.
        /// </summary>
        public decimal? PrepaidWeightCharge { get; set; }
        public decimal? CollectWeightCharge { get; set; }
        public decimal? PrepaidValuationCharge { get; set; }
        public decimal? CollectValuationCharge { get; set; }
        public decimal? PrepaidTax { get; set; }
        public decimal? CollectTax { get; set; }
        public decimal? PrepaidTotalOtherChargesDueAgent { get; set; }
        public decimal? CollectTotalOtherChargesDueAgent { get; set; }
        public decimal? PrepaidTotalOtherChargesDueCarrier { get; set; }
        public decimal? CollectTotalOtherChargesDueCarrier { get; set; }
        /// <summary>
        /// Both totals are stored values and are not computed from the charge pairs in this class.
        /// </summary>
        public decimal? TotalPrepaid { get; set; }
        public decimal? TotalCollect { get; set; }
        public bool PrintAsAgreed { get; set; }
        /// <summary>
        /// The Unlocked flags are plain bools with no link, in this class, to the charges they are
        /// named after.
        /// </summary>
        public bool TotalUnlocked { get; set; }
        public bool TotalOtherChargesDueCarrierUnlocked { get; set; }
        public bool TotalOtherChargesDueAgentUnlocked { get; set; }
        public bool TaxUnlocked { get; set; }
        public bool ValuationChargeUnlocked { get; set; }
        public bool WeightChargeUnlocked { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// The execution date is held as text rather than a DateTime, so no date parsing or format
        /// checking happens here.
        /// </summary>
        public string ExecutedOnDate { get; set; }
        public string Place { get; set; }
        public string SignedBy { get; set; }
        public string ShippersCertification { get; set; }
        /// <summary>
        /// The special handling codes are nine separate string properties rather than a collection,
        /// so the type fixes their count at nine.
        /// </summary>
        public string SpecialHandlingCode1 { get; set; }
        public string SpecialHandlingCode2 { get; set; }
        public string SpecialHandlingCode3 { get; set; }
        public string SpecialHandlingCode4 { get; set; }
        public string SpecialHandlingCode5 { get; set; }
        public string SpecialHandlingCode6 { get; set; }
        public string SpecialHandlingCode7 { get; set; }
        public string SpecialHandlingCode8 { get; set; }
        public string SpecialHandlingCode9 { get; set; }
        public bool SendFwbMessage { get; set; }
        /// <summary>
        /// The creation stamps are non-nullable while the modification stamps are nullable, so a
        /// record that was never modified can carry a null ModifiedBy and ModifiedOn.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
