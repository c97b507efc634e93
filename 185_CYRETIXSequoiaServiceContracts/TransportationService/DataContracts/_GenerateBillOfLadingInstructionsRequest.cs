/*
 * Request to generate bill of lading instructions for a parent entity under tag 10, with an
 * integer document type under tag 20. A document type that is not set arrives as 0.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GenerateBillOfLadingInstructionsRequest
    {
		[DataMember]
        [ProtoMember(10)]
		public EntityIdentifierDto ParentIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public int DocumentType { get; set; }
    }
}
