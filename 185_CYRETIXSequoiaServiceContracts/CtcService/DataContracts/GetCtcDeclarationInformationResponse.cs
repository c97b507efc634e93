namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to find GetCtcDeclarationInformation
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationInformationResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCtcDeclarationInformationResponse"/> class.
        /// </summary>
        public GetCtcDeclarationInformationResponse()
        {
            CtcDeclarationInformationList = new List<Dto.CtcDeclarationInformationDto>();
        }

        /// <summary>
        /// Gets or sets the List of CtcDeclarations
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<Dto.CtcDeclarationInformationDto> CtcDeclarationInformationList { get; set; }
    }
}
