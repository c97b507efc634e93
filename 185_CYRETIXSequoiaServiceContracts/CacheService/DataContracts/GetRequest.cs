/*
 * Request naming the cache key to read, sent under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string Key { get; set; }
	}
}
