using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The get FWB freight status update details response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetFreightStatusUpdateDetailsResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets a list of <see cref="FreightStatusUpdateDetailDto"/>s
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<FreightStatusUpdateDetailDto> FreightStatusUpdateDetails { get; set; }
    }
}
