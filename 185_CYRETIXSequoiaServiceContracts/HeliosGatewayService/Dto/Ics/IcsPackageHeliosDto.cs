/*
 * Describes a package line with shipping marks, package type and a nullable package count.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsPackageHeliosDto
    {
        public string ShippingMarks { get; set; }
        public int? NumberOfPackages { get; set; }
        public string TypeOfPackages { get; set; }
    }
}
