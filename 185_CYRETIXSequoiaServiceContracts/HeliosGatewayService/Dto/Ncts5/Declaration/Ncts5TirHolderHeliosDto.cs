/*
 * Pairs a TIR holder identification number with the party details.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5TirHolderHeliosDto
    {
        public string TirHolderIdentificationNumber { get; set; }
        public Ncts5PartyHeliosDto PartyInformation { get; set; }
    }
}
