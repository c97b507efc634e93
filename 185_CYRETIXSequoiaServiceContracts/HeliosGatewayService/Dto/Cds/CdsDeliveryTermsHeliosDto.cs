namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Five strings describing delivery terms, referenced once from the declaration; none are
    /// validated or required here.
    /// </summary>
    public class CdsDeliveryTermsHeliosDto
    {
        public string IncoTerm { get; set; }
        public string CountryCode { get; set; }
        public string Description { get; set; }
        public string UnLocation { get; set; }
        public string Name { get; set; }
    }
}
