using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    ///  Represents AirWaybill Terms.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class AirWaybillTermsDto
    {
        /// <summary>
        /// Gets or sets the Master Trading Conditions.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string MasterTradingConditions { get; set; }
    }
}
