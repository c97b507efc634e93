namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using global::ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contract that defines the SaveCdsAdditionalInformation request for the service.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsAdditionalInformationRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveCdsAdditionalInformationRequest"/> class.
        /// </summary>
        public SaveCdsAdditionalInformationRequest()
        {
            this.AdditionalInformation = new List<CrmCdsAdditionalInformationDto>();
        }

        /// <summary>
        /// Gets or sets the identifier of the account providing the additioanl information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the additional information for the account.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<CrmCdsAdditionalInformationDto> AdditionalInformation { get; set; }
    }
}
