namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;

    /// <summary>
    /// The get ICS declarations request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationsRequest
    {
        /// <summary>
        /// Gets or sets the query.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }
    }

    /// <summary>
    /// The get ICS declarations response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationsResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetIcsDeclarationsResponse"/> class.
        /// </summary>
        public GetIcsDeclarationsResponse()
        {
            IcsDeclarations = new List<IcsDeclarationInformationDto>();
        }

        /// <summary>
        /// Gets the ICS declarations.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<IcsDeclarationInformationDto> IcsDeclarations { get; set; }
    }
}
