/*
 * Serves as the party record for consignors, consignees and Ncts5TirHolderHeliosDto, with trader
 * identity number, name, address, short code and optional contact details.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5PartyHeliosDto
    {
        public string TradersIdentityNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string ShortCode { get; set; }
        public Ncts5ContactPersonHeliosDto ContactDetails { get; set; }
    }
}
