/*
 * One package line for an item: type, marks and nullable counts of packages and pieces.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityPackageHeliosDto
	{
		public string Type { get; set; }

		public int? NumberOfPackages { get; set; }

		public string Marks { get; set; }

		public int? NumberOfPieces { get; set; }
	}
}
