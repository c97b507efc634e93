namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Error.Dto;

    /// <summary>
    /// The get ICS declaration error response.
    /// </summary>
    [ProtoContract]
    public class GetIcsDeclarationErrorResponse
    {
        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsDeclarationErrorDto> Errors { get; set; }
    }

    /// <summary>
    /// The get ICS declaration error request.
    /// </summary>
    [ProtoContract]
    public class GetIcsDeclarationErrorRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the message id.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid MessageId { get; set; }
    }
}
