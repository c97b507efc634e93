/*
 * Login request giving a user GUID, machine name and process id as protobuf fields 10, 20 and 30.
 * The gaps between tags leave room for new fields without renumbering.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LoginRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string MachineName { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public int ProcessId { get; set; }
    }
}
