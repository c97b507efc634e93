/*
 * Request message carrying the charge code DTO to update. The DTO is marked for DataContract
 * serialization, is sent as protobuf field 10, and is null until set.
 */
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
	[DataContract]
	[ProtoContract]
	public class UpdateChargeCodeRequest
	{
		#region Constructors

		#endregion Constructors

		#region Properties
		[DataMember]
		[ProtoMember(10)]
		public ChargeCodeDto ChargeCode { get; set; }
		#endregion Properties
	}
}
