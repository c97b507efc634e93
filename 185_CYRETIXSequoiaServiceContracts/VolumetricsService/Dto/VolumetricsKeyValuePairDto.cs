/*
 * One captured volumetrics entry as a key/value string pair, under protobuf tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.VolumetricsService.Dto
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class VolumetricsKeyValuePairDto
	{
		[DataMember]
		[ProtoMember(10)]
		public string Key { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Value { get; set; }
	}
}
