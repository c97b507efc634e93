/*
 * Returns customs warehouse sites as a list under protobuf tag 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetAllWarehouseSitesResponse
    {
        /// <summary>
        /// Starts the list empty, so a newly built response can be filled with Add and reads as
        /// zero sites rather than null.
        /// </summary>
        public GetAllWarehouseSitesResponse()
        {
            Sites = new List<CustomsWarehouseSiteDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<CustomsWarehouseSiteDto> Sites { get; set; }
    }
}
