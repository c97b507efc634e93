/*
 * Request attaching a Guid message id to one offline export message record, named by entity
 * identifier.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class SetHeliosMessageIdOnOfflineExportMessageRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsOfflineExportMessageIdentifier { get; set; }

        /// <summary>
        /// Non-nullable, unlike the create request's Guid?, so this field always holds a value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid HeliosMessageId { get; set; }
    }
}
