/*
 * Maps one row of the [Transportation].[AirWaybill] table to a plain PetaPoco object, so an air
 * waybill's header, parties, routing, charges, handling codes and audit columns can be read and
 * written as properties. The class holds no logic. Each auto-property's Column attribute names the
 * database column that PetaPoco fills or reads. Nullable columns use strings or Nullable value
 * types. Bool, int, Guid and DateTime properties carry their default values into inserts and
 * updates when left unset.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    /// <summary>
    /// With autoIncrement = false, PetaPoco does not expect the database to generate the key, so
    /// AirWaybillId must be assigned before Insert. PetaPoco also uses this key column to find the
    /// row in Update and Delete.
    /// </summary>
    [TableName("[Transportation].[AirWaybill]")]
    [PrimaryKey("AirWaybillID", autoIncrement = false)]
    public class AirWaybillPoco
    {
        /// <summary>
        /// The property ends in Id while the column ends in ID. Only the Column attribute keeps the
        /// mapping, so renaming the property alone leaves the database column as it is.
        /// </summary>
        [Column("AirWaybillID")]
        public System.Guid AirWaybillId { get; set; }

        /// <summary>
        /// This is a non-nullable Guid, so an unset status is written as the Guid default rather
        /// than as NULL.
        /// </summary>
        [Column("AirWaybillStatusID")]
        public System.Guid AirWaybillStatusId { get; set; }

        /// <summary>
        /// The type is kept as a raw int with no enum or range check here, so any integer reaches
        /// the column.
        /// </summary>
        [Column("AirWaybillType")]
        public int AirWaybillType { get; set; }

        /// <summary>
        /// Prefix, master and house numbers are three separate string columns. This class neither
        /// joins nor validates them, so any formatting of a full waybill number happens in calling
        /// code.
        /// </summary>
        [Column("AirWaybillPrefix")]
        public string AirWaybillPrefix { get; set; }

        [Column("AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }

        [Column("AirWaybillHouse")]
        public string AirWaybillHouse { get; set; }

        [Column("Airport")]
        public string Airport { get; set; }

        [Column("IssuingCarrier")]
        public string IssuingCarrier { get; set; }

        /// <summary>
        /// The agent detail, agent name and agent place columns are independent strings. Nothing
        /// here ties them to IssuingCarrier or to each other.
        /// </summary>
        [Column("IssuingCarrierAgentDetail")]
        public string IssuingCarrierAgentDetail { get; set; }

        [Column("IssuingCarrierAgentFwbName")]
        public string IssuingCarrierAgentFwbName { get; set; }

        [Column("IssuingCarrierAgentPlaceFwbName")]
        public string IssuingCarrierAgentPlaceFwbName { get; set; }

        [Column("AccountNumber")]
        public string AccountNumber { get; set; }

        [Column("SupplementaryCustomsInformation")]
        public string SupplementaryCustomsInformation { get; set; }

        /// <summary>
        /// Each address is one free-text column rather than structured fields, so lines inside it
        /// are kept exactly as the caller supplies them.
        /// </summary>
        [Column("ShipperAddress")]
        public string ShipperAddress { get; set; }

        [Column("ConsigneeAddress")]
        public string ConsigneeAddress { get; set; }

        [Column("AccountingInformation")]
        public string AccountingInformation { get; set; }

        [Column("HandlingInformation")]
        public string HandlingInformation { get; set; }

        [Column("AirportOfDepartureAndRouting")]
        public string AirportOfDepartureAndRouting { get; set; }

        [Column("ReferenceNumber")]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Optional shipping information has exactly two fixed slots. A third value has no column
        /// to go to.
        /// </summary>
        [Column("OptionalShippingInformation1")]
        public string OptionalShippingInformation1 { get; set; }

        [Column("OptionalShippingInformation2")]
        public string OptionalShippingInformation2 { get; set; }

        [Column("FirstDestinationPort")]
        public string FirstDestinationPort { get; set; }

        [Column("FirstCarrier")]
        public string FirstCarrier { get; set; }

        [Column("FirstCarrierDescription")]
        public string FirstCarrierDescription { get; set; }

        [Column("AgentIataCode")]
        public string AgentIataCode { get; set; }

        [Column("NatureAndQuantityOfGoods")]
        public string NatureAndQuantityOfGoods { get; set; }

        /// <summary>
        /// Onward routing is held as two fixed port and carrier pairs, each part in its own
        /// nullable string column.
        /// </summary>
        [Column("FirstOnwardDestinationPort")]
        public string FirstOnwardDestinationPort { get; set; }

        [Column("FirstOnwardDestinationCarrier")]
        public string FirstOnwardDestinationCarrier { get; set; }

        [Column("SecondOnwardDestinationPort")]
        public string SecondOnwardDestinationPort { get; set; }

        [Column("SecondOnwardDestinationCarrier")]
        public string SecondOnwardDestinationCarrier { get; set; }

        [Column("Currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Each prepaid/collect indicator is a plain bool, so it has only two states and is written
        /// as false when unset. Which state means prepaid is not defined in this class.
        /// </summary>
        [Column("WeightValuationPrepaidCollectIndicator")]
        public bool WeightValuationPrepaidCollectIndicator { get; set; }

        [Column("OtherChargesPrepaidCollectIndicator")]
        public bool OtherChargesPrepaidCollectIndicator { get; set; }

        /// <summary>
        /// Each declared value is paired with a separate No...Declared bool. The class does not
        /// keep the two consistent, so a value and its "no value declared" flag can both be set.
        /// </summary>
        [Column("ValueForCarriage")]
        public Nullable<decimal> ValueForCarriage { get; set; }

        [Column("NoValueForCarriageDeclared")]
        public bool NoValueForCarriageDeclared { get; set; }

        [Column("ValueForCustoms")]
        public Nullable<decimal> ValueForCustoms { get; set; }

        [Column("NoValueForCustomsDeclared")]
        public bool NoValueForCustomsDeclared { get; set; }

        [Column("DestinationPort")]
        public string DestinationPort { get; set; }

        [Column("DestinationPortName")]
        public string DestinationPortName { get; set; }

        /// <summary>
        /// Requested flights have two fixed slots stored as free text.
        /// </summary>
        [Column("RequestedFlight1")]
        public string RequestedFlight1 { get; set; }

        [Column("RequestedFlight2")]
        public string RequestedFlight2 { get; set; }

        [Column("AmountOfInsurance")]
        public Nullable<decimal> AmountOfInsurance { get; set; }

        [Column("NoAmountOfInsuranceDeclared")]
        public bool NoAmountOfInsuranceDeclared { get; set; }

        /// <summary>
        /// The rating line totals are stored columns, not sums computed here. They change only when
        /// a caller assigns them, even if AirWaybillRatingLinePoco rows change.
        /// </summary>
        [Column("RatingLinesTotalPieces")]
        public Nullable<int> RatingLinesTotalPieces { get; set; }

        [Column("RatingLinesTotalGrossWeight")]
        public Nullable<decimal> RatingLinesTotalGrossWeight { get; set; }

        [Column("RatingLinesTotalValue")]
        public Nullable<decimal> RatingLinesTotalValue { get; set; }

        [Column("RatingLinesFreeText")]
        public string RatingLinesFreeText { get; set; }

        /// <summary>
        /// Each charge appears as a Prepaid and Collect pair. Both are nullable decimals, so NULL
        /// can be told apart from a charge of 0.
        /// </summary>
        [Column("PrepaidWeightCharge")]
        public Nullable<decimal> PrepaidWeightCharge { get; set; }

        [Column("CollectWeightCharge")]
        public Nullable<decimal> CollectWeightCharge { get; set; }

        [Column("PrepaidValuationCharge")]
        public Nullable<decimal> PrepaidValuationCharge { get; set; }

        [Column("CollectValuationCharge")]
        public Nullable<decimal> CollectValuationCharge { get; set; }

        [Column("PrepaidTax")]
        public Nullable<decimal> PrepaidTax { get; set; }

        [Column("CollectTax")]
        public Nullable<decimal> CollectTax { get; set; }

        [Column("PrepaidTotalOtherChargesDueAgent")]
        public Nullable<decimal> PrepaidTotalOtherChargesDueAgent { get; set; }

        [Column("CollectTotalOtherChargesDueAgent")]
        public Nullable<decimal> CollectTotalOtherChargesDueAgent { get; set; }

        [Column("PrepaidTotalOtherChargesDueCarrier")]
        public Nullable<decimal> PrepaidTotalOtherChargesDueCarrier { get; set; }

        [Column("CollectTotalOtherChargesDueCarrier")]
        public Nullable<decimal> CollectTotalOtherChargesDueCarrier { get; set; }

        /// <summary>
        /// TotalPrepaid and TotalCollect are not derived from the charge columns. For example,
        /// PrepaidWeightCharge 100 and PrepaidTax 5 do not produce TotalPrepaid 105 here; the
        /// stored value is whatever was assigned.
        /// </summary>
        [Column("TotalPrepaid")]
        public Nullable<decimal> TotalPrepaid { get; set; }

        [Column("TotalCollect")]
        public Nullable<decimal> TotalCollect { get; set; }

        [Column("PrintAsAgreed")]
        public bool PrintAsAgreed { get; set; }

        /// <summary>
        /// The Unlocked flags are separate bool columns named after the totals and charges above.
        /// This class links them to those values in no way, and each is written as false when
        /// unset.
        /// </summary>
        [Column("TotalUnlocked")]
        public bool TotalUnlocked { get; set; }

        [Column("TotalOtherChargesDueCarrierUnlocked")]
        public bool TotalOtherChargesDueCarrierUnlocked { get; set; }

        [Column("TotalOtherChargesDueAgentUnlocked")]
        public bool TotalOtherChargesDueAgentUnlocked { get; set; }

        [Column("TaxUnlocked")]
        public bool TaxUnlocked { get; set; }

        [Column("ValuationChargeUnlocked")]
        public bool ValuationChargeUnlocked { get; set; }

        [Column("WeightChargeUnlocked")]
        public bool WeightChargeUnlocked { get; set; }

        [Column("CompanyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// ExecutedOnDate is a string rather than a DateTime. The date text is stored exactly as
        /// given, with no parsing or time-zone handling in this mapping.
        /// </summary>
        [Column("ExecutedOnDate")]
        public string ExecutedOnDate { get; set; }

        [Column("Place")]
        public string Place { get; set; }

        /// <summary>
        /// Special handling codes have nine fixed slots, one column each. Unused slots stay null,
        /// and a tenth code has no column.
        /// </summary>
        [Column("SpecialHandlingCode1")]
        public string SpecialHandlingCode1 { get; set; }

        [Column("SpecialHandlingCode2")]
        public string SpecialHandlingCode2 { get; set; }

        [Column("SpecialHandlingCode3")]
        public string SpecialHandlingCode3 { get; set; }

        [Column("SpecialHandlingCode4")]
        public string SpecialHandlingCode4 { get; set; }

        [Column("SpecialHandlingCode5")]
        public string SpecialHandlingCode5 { get; set; }

        [Column("SpecialHandlingCode6")]
        public string SpecialHandlingCode6 { get; set; }

        [Column("SpecialHandlingCode7")]
        public string SpecialHandlingCode7 { get; set; }

        [Column("SpecialHandlingCode8")]
        public string SpecialHandlingCode8 { get; set; }

        [Column("SpecialHandlingCode9")]
        public string SpecialHandlingCode9 { get; set; }

        [Column("SignedBy")]
        public string SignedBy { get; set; }

        [Column("ShippersCertification")]
        public string ShippersCertification { get; set; }

        /// <summary>
        /// SendFwbMessage is non-nullable, so it is written as false unless a caller sets it.
        /// </summary>
        [Column("SendFwbMessage")]
        public bool SendFwbMessage { get; set; }

        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, so an insert without them writes default
        /// values rather than NULL. ModifiedBy and ModifiedOn are nullable, so a row that has never
        /// been modified can hold NULL.
        /// </summary>
        [Column("CreatedBy")]
        public System.Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public System.DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Nullable<System.Guid> ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
