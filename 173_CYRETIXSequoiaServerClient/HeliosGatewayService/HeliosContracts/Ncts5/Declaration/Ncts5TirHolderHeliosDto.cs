/*
 * Pairs a TirHolderIdentificationNumber with a nested party holding the holder's name and address.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5TirHolderHeliosDto
    {
        public string TirHolderIdentificationNumber { get; set; }
        public Ncts5PartyHeliosDto PartyInformation { get; set; }
    }
}
