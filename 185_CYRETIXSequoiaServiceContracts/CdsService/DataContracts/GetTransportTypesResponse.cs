/*
 * Response listing transport type DTOs, with the list created empty so an empty result is a
 * zero-length list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetTransportTypesResponse
    {
        public GetTransportTypesResponse()
        {
            // Received objects may still be null here, because DataContractSerializer does not run
            // this constructor.
            TransportTypes = new List<CdsTransportTypeDto>();
        }

        /// <summary>
        /// Protobuf tag 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsTransportTypeDto> TransportTypes { get; set; }
    }
}
