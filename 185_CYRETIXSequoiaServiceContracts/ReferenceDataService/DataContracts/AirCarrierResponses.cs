using System.Collections.Generic;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts
{
    /// <summary>
    /// Class Delete Air Carrier service response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteAirCarrierResponse
    {
        #region EmptyBody
        #endregion
    }

    /// <summary>
    /// Class Create Air Carrier service response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateAirCarrierResponse
    {
        public CreateAirCarrierResponse()
        {
            this.Errors = new List<string>();
        }

        /// <summary>
        /// Gets or sets the Air Carrier Dto
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AirCarrierDto AirCarrier { get; set; }

		/// <summary>
		/// Gets or sets the Errors
		/// </summary>
		[DataMember]
		[ProtoMember(1000)]
		public List<string> Errors { get; set; }
    }

    /// <summary>
    /// Class Get Air Carrier service response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAirCarrierResponse
    {
        public GetAirCarrierResponse()
        {
            this.Errors = new List<string>();
        }

        /// <summary>
        /// Gets or sets the Air Carrier Dto
        /// </summary>
        [DataMember]
		[ProtoMember(10)]
        public AirCarrierDto AirCarrier { get; set; }

		/// <summary>
		/// Gets or sets the Errors
		/// </summary>
		[DataMember]
        [ProtoMember(20)]
		public List<string> Errors { get; set; }
    }

    /// <summary>
    /// Class Update Air Carrier service response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateAirCarrierResponse
    {
        public UpdateAirCarrierResponse()
        {
            this.Errors = new List<string>();
        }

		/// <summary>
		/// Gets or sets the errors.
		/// </summary>
		/// <value>The errors.</value>
		[DataMember]
		[ProtoMember(10)]
		public List<string> Errors { get; set; }
    }
}
