/*
 * Returns a collection note from the create call, under the same protobuf tag 10 as the request.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class CreateCollectionNoteResponse
	{
		[DataMember]
        [ProtoMember(10)]
		public CollectionNoteDto CollectionNote { get; set; }
	}
}
