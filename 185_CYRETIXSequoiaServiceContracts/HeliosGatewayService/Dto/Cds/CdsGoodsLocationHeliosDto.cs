using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Six strings for a goods location, referenced once from the declaration.
    /// </summary>
    public class CdsGoodsLocationHeliosDto
    {
        public string CountryCode { get; set; }
        public string Type { get; set; }
        public string Quantifier { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// Distinct from Identifier above; the two are stored separately.
        /// </summary>
        public string Identification { get; set; }
        public string Name { get; set; }
    }
}
