/*
 * Response for an exchange rate update that declares no members, so its serialized reply carries
 * no data back.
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
	public class UpdateExchangeRateResponse
	{
		#region Constructors

		#endregion Constructors
	}
}
