/*
 * Fault detail holding validation error messages. It has only data-contract attributes, so unlike
 * the request and reply messages it is not marked for protobuf-net.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	public class JobCostingCrmJobCostingDefaultValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public JobCostingCrmJobCostingDefaultValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}
}
