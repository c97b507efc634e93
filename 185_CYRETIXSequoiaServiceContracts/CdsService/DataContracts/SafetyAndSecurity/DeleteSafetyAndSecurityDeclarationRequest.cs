/*
 * Request that names the declaration to remove by a local reference number string.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
    [ProtoContract]
    [DataContract]
    public class DeleteSafetyAndSecurityDeclarationRequest
    {
        /// <summary>
        /// Sent under protobuf tag 10, and omitted when null.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public string LocalReferenceNumber { get;set; }
    }
}
