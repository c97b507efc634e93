/*
 * Reply carrying the cached value for a read, as a string under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public string Value { get; set; }
	}
}
