/*
 * Reply carrying the GUID token issued for the logged-in user, sent as a data member and as
 * protobuf field 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LoginResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid LoggedInUserToken { get; set; }
    }
}
