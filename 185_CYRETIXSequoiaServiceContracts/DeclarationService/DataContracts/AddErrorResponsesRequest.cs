/*
 * Message that adds timed error responses to one declaration, serializable both as a data contract
 * and through protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AddErrorResponsesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DateTime ResponseTime { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public IList<GbSadErrorResponseDto> ErrorResponses { get; set; }

        /// <summary>
        /// Starts with an empty list so callers can add items at once; the data-contract serializer
        /// skips constructors, so received copies may hold null.
        /// </summary>
        public AddErrorResponsesRequest()
        {
            ErrorResponses = new List<GbSadErrorResponseDto>();
        }
    }
}
