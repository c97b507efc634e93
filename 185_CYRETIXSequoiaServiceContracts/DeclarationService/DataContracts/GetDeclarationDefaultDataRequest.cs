/*
 * Request message asking for declaration default data for the account whose Guid is sent under
 * protobuf field 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationDefaultDataRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid AccountId { get; set; }
    }
}
