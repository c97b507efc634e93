/*
 * Request holding a control configuration DTO. Unlike its reply type, it has no data-contract or
 * protobuf attributes.
 */
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	public class SaveJobCostingControlConfigurationResquest
	{
		public JobCostingControlConfigurationDto SaveJobCostingControlConfiguration { get; set; }
	}
}
