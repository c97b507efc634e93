/*
 * Request identifying a declaration by its local reference number, given as a plain string.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationInLastKnownAcceptedStateRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }
}
