using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
    /// <summary>
    /// Class Delete Air Carrier service request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteAirCarrierRequest
    {
        /// <summary>
        /// Gets or sets the carrier code
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public string CarrierCode { get; set; }
    }

    /// <summary>
    /// Class Create Air Carrier service request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateAirCarrierRequest
    {
        /// <summary>
        /// Gets or sets the new Air Carrier Dto
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public AirCarrierDto AirCarrier { get; set; }
    }

    /// <summary>
    /// Class Get Air Carrier service request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAirCarrierRequest
    {
        /// <summary>
        /// Gets or sets the carrier code
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public string CarrierCode { get; set; }
    }

    /// <summary>
    /// Class Update Air Carrier service request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateAirCarrierRequest
    {
        /// <summary>
        /// Gets or sets the Air Carrier Dto
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public AirCarrierDto AirCarrier { get; set; }
    }
}
