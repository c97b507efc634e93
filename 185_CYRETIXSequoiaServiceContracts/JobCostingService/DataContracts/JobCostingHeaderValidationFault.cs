/*
 * Fault contract listing validation error messages for a job costing header. It uses DataContract
 * attributes only and has no protobuf attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	public class JobCostingHeaderValidationFault
	{
		#region Constructors
		public JobCostingHeaderValidationFault()
		{
			// The list starts empty, so code that builds a new fault can call Add right away.
			this.ValidationErrors = new List<string>();
		}

		#endregion Constructors
		#region Properties
		[DataMember]
		public IList<string> ValidationErrors { get; set; }
		#endregion Properties
	}
}
