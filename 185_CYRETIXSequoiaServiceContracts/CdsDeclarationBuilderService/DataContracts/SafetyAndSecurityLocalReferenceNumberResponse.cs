/*
 * Reply carrying a safety and security local reference number as a string under protobuf tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	[ProtoContract]
	[DataContract]
	public class SafetyAndSecurityLocalReferenceNumberResponse
	{
		[ProtoMember(10)]
		[DataMember]
		public string LocalReferenceNumber { get; set; }
	}
}
