/*
 * Create response returning the supervising office DTO, serialized by DataContract and as protobuf
 * field 10, a number the wire format depends on.
 */
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
	[DataContract] 
	[ProtoContract]
	public class CreateQuasalixSupervisingOfficeResponse
	{
			
		[DataMember] 
		[ProtoMember(10)]
		public QuasalixSupervisingOfficeDto QuasalixSupervisingOffice{ get; set; }
	}
}
