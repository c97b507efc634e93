/*
 * Reply type with no members; it carries no data back to the caller.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class ApportionChargeResponse
	{
	}
}
