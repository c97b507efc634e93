/*
 * Response whose single field is the Guid of the saved declaration.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class SaveCtcDeclarationResponse
    {
        [DataMember, ProtoMember(10)]
        public Guid DeclarationId { get; set; }
    }
}
