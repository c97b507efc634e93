/*
 * Property bag for airwaybill settings with no behaviour. It holds codes, a default currency and
 * indicator strings, plus no-default flags for carriage, customs and insurance values. It also
 * holds a signature, trading conditions text, integer defaults, a house image and an
 * SciDefaultType choice.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents airwaybill configuraiton settings common to the entire system.
    /// </summary>
    public class EnterpriseAirWaybillConfiguration : IEnterpriseAirWaybillConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string IataCode { get; set; }
        public string Cass { get;set;}
        public string DefaultCurrency { get; set; }
        public string WeightValuationIndicator { get; set; }
        public string OtherChargesIndicator { get; set; }
        /// <summary>
        /// The three NoDefaultValue flags are independent booleans. This class only stores them and
        /// does not apply them to any value.
        /// </summary>
        public bool NoDefaultValueForCarriage { get; set; }
        public bool NoDefaultValueForCustoms { get; set; }
        public bool NoDefaultValueForInsurance { get; set; }
        public string Signature { get; set; }
        public string TradingConditions { get; set; }
        /// <summary>
        /// These defaults are plain integers with no range check here, and each reads 0 when unset.
        /// </summary>
        public int AlsoNotifyDefault { get; set; }
        public int OtherServiceInfoDefault { get; set; }
        public int AccountingInformationDefault { get; set; }
        public int SpecialServiceRequestDefault { get; set; }
        /// <summary>
        /// The image is held as a raw byte array reference and is null until assigned.
        /// </summary>
        public byte[] HouseImage { get; set; }
        public SciDefaultType DefaultSciType { get; set; }
    }
}
