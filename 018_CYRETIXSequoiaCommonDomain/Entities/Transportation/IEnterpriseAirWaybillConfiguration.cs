/*
 * Declares the enterprise-wide air waybill settings as settable properties on top of the shared
 * entity and unique-identifier interfaces. They are text defaults, three opt-out flags, four
 * integer defaults, an image held as raw bytes and an enum default, and no validation is declared
 * for any of them.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    /// <summary>
    /// Enterprise wide waybill configuration parameters
    /// </summary>
    public interface IEnterpriseAirWaybillConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        string IataCode { get; set; }
        string Cass { get; set; }
        string DefaultCurrency { get; set; }
        string WeightValuationIndicator { get; set; }
        string OtherChargesIndicator { get; set; }
        /// <summary>
        /// Three independent plain bools, so each flag has no third, unknown state and none depends
        /// on another.
        /// </summary>
        bool NoDefaultValueForCarriage { get; set; }
        bool NoDefaultValueForCustoms { get; set; }
        bool NoDefaultValueForInsurance { get; set; }
        string Signature { get; set; }
        string TradingConditions { get; set; }
        Int32 AlsoNotifyDefault { get; set; }
        Int32 OtherServiceInfoDefault { get; set; }
        Int32 AccountingInformationDefault { get; set; }
        Int32 SpecialServiceRequestDefault { get; set; }
        /// <summary>
        /// Raw bytes with no declared format, and the type does not rule out a null or empty array.
        /// </summary>
        byte[] HouseImage { get; set; }
        SciDefaultType DefaultSciType { get; set; }
    }
}
