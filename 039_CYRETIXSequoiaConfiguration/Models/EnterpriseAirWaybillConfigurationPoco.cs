using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents an enterprise air waybill configuration.
    /// </summary>
    [TableName("[Transportation].[EnterpriseAirWaybillConfiguration]")]
    [PrimaryKey("EnterpriseAirWaybillConfigurationID", autoIncrement = false)]
    public class EnterpriseAirWaybillConfigurationPoco
    {
        /// <summary>
        /// The id of the air waybill configuration.
        /// </summary>
        [Column("EnterpriseAirWaybillConfigurationID")]
        public Guid EnterpriseAirWaybillConfigurationId { get; set; }
        /// <summary>
        /// The IATA code for the air waybill.
        /// </summary>
        [Column("IataCode")]
        public string IataCode { get; set; }
        /// <summary>
        /// The CASS for the air waybill.
        /// </summary>
        [Column("Cass")]
        public string Cass { get; set; }
        /// <summary>
        /// The default currency for the air waybill.
        /// </summary>
        [Column("DefaultCurrency")]
        public string DefaultCurrency { get; set; }
        /// <summary>
        /// The weight valuation indicator.
        /// </summary>
        [Column("WeightValuationIndicator")]
        public string WeightValuationIndicator { get; set; }
        /// <summary>
        /// The other charges indicator.
        /// </summary>
        [Column("OtherChargesIndicator")]
        public string OtherChargesIndicator { get; set; }
        /// <summary>
        /// Whether to have no default carriage value.
        /// </summary>
        [Column("NoDefaultValueForCarriage")]
        public bool NoDefaultValueForCarriage { get; set; }
        /// <summary>
        /// Whether to have no default customs value.
        /// </summary>
        [Column("NoDefaultValueForCustoms")]
        public bool NoDefaultValueForCustoms { get; set; }
        /// <summary>
        /// Whether to have no default insurance value.
        /// </summary>
        [Column("NoDefaultValueForInsurance")]
        public bool NoDefaultValueForInsurance { get; set; }
        /// <summary>
        /// The signature to use on the air waybill.
        /// </summary>
        [Column("Signature")]
        public string Signature { get; set; }
        /// <summary>
        /// The text content to use for the trading conditions.
        /// </summary>
        [Column("TradingConditions")]
        public byte[] TradingConditions { get; set; }
        /// <summary>
        /// The image to use for the house air waybill
        /// </summary>
        [Column("HouseImage")]
        public byte[] HouseImage { get; set; }
        /// <summary>
        /// The default action for the also notify section of the air waybill.
        /// </summary>
        [Column("AlsoNotifyDefault")]
        public int AlsoNotifyDefault { get; set; }
        /// <summary>
        /// The default action for the other service insformation.
        /// </summary>
        [Column("OtherServiceInfoDefault")]
        public int OtherServiceInfoDefault { get; set; }
        /// <summary>
        /// The default action for the accounting information.
        /// </summary>
        [Column("AccountingInformationDefault")]
        public int AccountingInformationDefault { get; set; }
        /// <summary>
        /// The default action for the special service request.
        /// </summary>
        [Column("SpecialServiceRequestDefault")]
        public int SpecialServiceRequestDefault { get; set; }
        /// <summary>
        /// The default SCI type to use for the air waybill.
        /// </summary>
        [Column("DefaultSciType")]
        public int DefaultSciType { get; set; }
    }
}
