/*
 * Response carrying CTC office of departure lookup results in one list.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCtcOfficeOfDepartureLookupsResponse
    {
        /// <summary>
        /// The DataContract member name comes from this property name; the list is null until
        /// assigned or when an empty list crosses protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcOfficeOfDepartureLookupDto> CustomsOfficeOfDepartureLookups { get; set; }
    }
}
