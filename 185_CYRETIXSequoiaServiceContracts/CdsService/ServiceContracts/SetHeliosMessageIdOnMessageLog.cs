/*
 * Carries an integer message id and the Helios message id to record against a CDS message log
 * entry. The response has no members, so it returns no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SetHeliosMessageIdOnCdsMessageLogRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public int MessageId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid HeliosMessageId { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class SetHeliosMessageIdOnCdsMessageLogResponse
    {
    }
}
