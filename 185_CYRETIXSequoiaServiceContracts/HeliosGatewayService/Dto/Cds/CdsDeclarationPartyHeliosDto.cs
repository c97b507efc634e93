using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Seven string fields used for every party role on the declaration and its items, so a field
    /// added here reaches all of them.
    /// </summary>
    public class CdsDeclarationPartyHeliosDto
    {
        public String IdentificationNumber { get; set; }
        public String Name { get; set; }
        public String Street { get; set; }
        public String City { get; set; }
        public String PostCode { get; set; }
        public String Country { get; set; }
        public String ShortCode { get; set; }
    }
}
