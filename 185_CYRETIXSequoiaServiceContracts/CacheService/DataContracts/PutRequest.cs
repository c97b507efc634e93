/*
 * Request to store a string value under a key in the cache for a given time-to-live; each member
 * keeps a fixed protobuf tag.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CacheService.DataContracts
{
	using System;
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class PutRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string Key { get; set; }
		[ProtoMember(20)]
		[DataMember]
		public string Value { get; set; }
		[ProtoMember(30)]
		[DataMember]
		public TimeSpan TimeToLive { get; set; }
	}
}
