namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract defining the GetCdsAdditionalInformation response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsAdditionalInformationResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCdsAdditionalInformationResponse"/> class.
        /// </summary>
        public GetCdsAdditionalInformationResponse()
        {
            this.AdditionalInformation = new List<CrmCdsAdditionalInformationDto>();
        }

        /// <summary>
        /// Gets or sets the Additioanl Information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmCdsAdditionalInformationDto> AdditionalInformation { get; set; }
    }
}
