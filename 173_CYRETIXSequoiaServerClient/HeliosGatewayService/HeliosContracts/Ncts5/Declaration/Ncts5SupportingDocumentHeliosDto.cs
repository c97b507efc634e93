/*
 * A supporting document: sequence number, type, reference, an optional document line item number
 * and complement of information.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5SupportingDocumentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public int? DocumentLineItemNumber { get; set; }
        public string ComplementOfInformation { get; set; }
    }
}
