using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to a GetCtcArrival request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcArrivalResponse
    {
        /// <summary>
        /// Gets or sets the returned ctcArrival
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcArrivalDto CtcArrival { get; set; }
    }
}
