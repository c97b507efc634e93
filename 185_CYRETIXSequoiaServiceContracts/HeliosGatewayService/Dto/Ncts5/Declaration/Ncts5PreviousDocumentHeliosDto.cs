/*
 * Holds a numbered previous document reference with its type and complement of information, used
 * at house consignment level.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5PreviousDocumentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public string ComplementOfInformation { get; set; }
    }
}
