#region Using Directories.

using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using AutoMapper;

using ProtoBuf;
#endregion
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	/// <summary>
	/// A response message containing a saved CrmJobCostingDefault.
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class SaveCrmJobCostingDefaultResponse
	{
		#region Constructors

		#endregion Constructors
		#region Properties

		/// <summary>
		/// A CrmJobCostingDefault DTO
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public CrmJobCostingDefaultDto CrmJobCostingDefault { get; set; }
		#endregion Properties
	}
}
