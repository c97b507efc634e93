/*
 * Request contract naming a declaration by identifier, together with a finalisation time and a
 * movement reference number.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class FinaliseRemovalsAssociatedToCdsDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifierDto { get; set; }

        /// <summary>
        /// This date is non-nullable, so an unset value arrives as DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DateTime FinalisationTime { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }
    }
}
