/*
 * Empty reply to a cache put request; it carries no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class PutResponse
	{
	}
}
