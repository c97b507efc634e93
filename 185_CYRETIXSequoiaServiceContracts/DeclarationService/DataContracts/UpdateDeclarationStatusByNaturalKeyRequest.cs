/*
 * Updates a declaration's status, finding it by its UCR and UCR part strings instead of an entity
 * identifier.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateDeclarationStatusByNaturalKeyRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcrPart { get; set; }

        /// <summary>
        /// An unset Guid is Guid.Empty and an unset DateTime is DateTime.MinValue, so the receiver
        /// cannot tell them from sent values.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid DeclarationStatusId { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public DateTime StatusDateTime { get; set; }
    }
}
