/*
 * Request carrying a single GUID token, serialized as a data member and as protobuf field 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LogOutRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Token { get; set; }
    }
}
