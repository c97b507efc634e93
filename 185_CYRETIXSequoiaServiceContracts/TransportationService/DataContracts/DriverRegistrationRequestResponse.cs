/*
 * Messages for driver registration. One pair fetches the accepted identification types, and the
 * other sends a driver's details and gets details back. The identification-type request has no
 * members, so an empty message is enough to ask.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDriverIdentificationTypesRequest
    { }

    [DataContract]
    [ProtoContract]
    public class GetDriverIdentificationTypesResponse
    {
        /// <summary>
        /// Creating the list here means a response built on the server starts empty rather than
        /// null. Callers can then add types without a null check.
        /// </summary>
        public GetDriverIdentificationTypesResponse()
        {
            IdentificationTypes = new List<string>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<string> IdentificationTypes { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class AddDriverRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public DriverDetailDto DriverDetail { get; set; }        
    }

    [DataContract]
    [ProtoContract]
    public class AddDriverResponse
    {
        /// <summary>
        /// The reply reuses DriverDetailDto, the same type as the request, under the same tag 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public DriverDetailDto DriverDetail { get; set; }        
    }        
}
