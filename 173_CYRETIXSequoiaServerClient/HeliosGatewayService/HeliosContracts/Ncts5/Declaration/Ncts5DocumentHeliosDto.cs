/*
 * Sequence number, type and reference; used for transport documents and additional references.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5DocumentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
