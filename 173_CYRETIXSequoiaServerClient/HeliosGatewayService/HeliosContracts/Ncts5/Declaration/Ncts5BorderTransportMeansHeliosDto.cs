/*
 * Describes one means of transport at the border by an optional sequence number, customs office
 * reference, identification type and number, nationality and conveyance reference.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5BorderTransportMeansHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string CustomsOfficeReferenceNumber { get; set; }
        /// <summary>
        /// Identification type is a nullable integer code, unlike the string identification number
        /// beside it.
        /// </summary>
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
        public string ConveyanceReferenceNumber { get; set; }
    }
}
