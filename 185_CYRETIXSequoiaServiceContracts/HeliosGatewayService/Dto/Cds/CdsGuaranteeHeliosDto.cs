using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Guarantee entry of strings, a nullable Amount and an int Order.
    /// </summary>
    public class CdsGuaranteeHeliosDto
    {
        public String Type { get; set; }
        public String Reference { get; set; }
        public String OtherReference { get; set; }
        public String AccessCode { get; set; }
        public String Currency { get; set; }
        /// <summary>
        /// Null means no amount was given; its currency lives in the separate Currency string.
        /// </summary>
        public Decimal? Amount { get; set; }
        public String Office { get; set; }
        public Int32 Order { get; set; }
    }
}
