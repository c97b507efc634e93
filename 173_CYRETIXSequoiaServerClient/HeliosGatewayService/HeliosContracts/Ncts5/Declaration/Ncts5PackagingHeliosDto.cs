/*
 * One packaging line: optional sequence number, package type, optional number of packages and
 * shipping marks.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5PackagingHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public int? NumberOfPackages { get; set; }
        public string ShippingMarks { get; set; }
    }
}
