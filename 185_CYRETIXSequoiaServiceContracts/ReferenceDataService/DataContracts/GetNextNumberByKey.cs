/*
 * Request and response pair: a string key goes out and an integer next number comes back, each as
 * protobuf field 10.
 */
using ProtoBuf;

using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[ProtoContract]
	[DataContract]
	public class GetNextNumberByKeyRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string Key { get; set; }
	}

	[ProtoContract]
	[DataContract]
	public class GetNextNumberByKeyResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public int NextNumber { get; set; }
	}
}
