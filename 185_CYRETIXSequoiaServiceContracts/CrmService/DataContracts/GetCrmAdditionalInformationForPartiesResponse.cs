namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Transport Contract for responding to a request to retrieve a list of additional information sets.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmAdditionalInformationForPartiesResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCrmAdditionalInformationForPartiesResponse"/> class. 
        /// </summary>
        public GetCrmAdditionalInformationForPartiesResponse()
        {
            this.CrmCdsAdditionalInformationList = new List<CrmCdsAdditionalInformationDto>();
        }

        /// <summary>
        /// Gets or sets the AdditionalInformation records matching the query conditions.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmCdsAdditionalInformationDto> CrmCdsAdditionalInformationList { get; set; }
    }
}
