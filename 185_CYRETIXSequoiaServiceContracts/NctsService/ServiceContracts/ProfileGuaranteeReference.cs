/*
 * Plain pair of profile description and guarantee reference, with no serialization attributes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts
{
	public class ProfileGuaranteeReference
	{
        public string ProfileDescription { get; set; }
        public string GuaranteeReference { get; set; }
	}
}
