/*
 * Describes a numbered packaging line with its type, a nullable package count and shipping marks.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5PackagingHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public int? NumberOfPackages { get; set; }
        public string ShippingMarks { get; set; }
    }
}
