/*
 * Response contract that returns the identifier of the newly created worksheet header as an entity
 * identifier.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateCdsWorksheetResponse
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto CdsWorksheetHeaderIdentifier { get; set; }
    }
}
