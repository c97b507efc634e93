/*
 * Response carrying a list of deferment prefix DTOs, initialised empty so callers can iterate it
 * straight away.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDefermentPrefixesResponse
    {
        public GetDefermentPrefixesResponse()
        {
            // Only locally built objects get this empty list, since DataContractSerializer does
            // not run constructors.
            DefermentPrefixes = new List<CdsDanPrefixDto>();
        }

        /// <summary>
        /// The IList setter allows the list to be replaced.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDanPrefixDto> DefermentPrefixes { get; set; }
    }
}
