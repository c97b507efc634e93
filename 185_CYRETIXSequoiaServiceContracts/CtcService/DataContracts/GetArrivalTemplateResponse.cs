using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to a GetArrivalTemplate request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetArrivalTemplateResponse
    {
        /// <summary>
        /// Gets or sets the returned arrival template
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcArrivalTemplateDto CtcArrivalTemplate { get; set; }
    }
}
