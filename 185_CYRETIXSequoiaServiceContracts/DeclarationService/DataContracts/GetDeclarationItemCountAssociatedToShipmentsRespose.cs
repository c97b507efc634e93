/*
 * Returns the item count as one int; a value of zero is also what an unset field reads as.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationItemCountAssociatedToShipmentsRespose
    {
        [DataMember]
        [ProtoMember(10)]
        public int ItemCount { get; set; }
    }
}
