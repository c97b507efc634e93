namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to find GetCtcMovementInformation
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcMovementInformationResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCtcMovementInformationResponse"/> class.
        /// </summary>
        public GetCtcMovementInformationResponse()
        {
            CtcMovementInformationList = new List<Dto.CtcMovementInformationDto>();
        }

        /// <summary>
        /// Gets or sets the List of CtcMovements
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<Dto.CtcMovementInformationDto> CtcMovementInformationList { get; set; }
    }
}
