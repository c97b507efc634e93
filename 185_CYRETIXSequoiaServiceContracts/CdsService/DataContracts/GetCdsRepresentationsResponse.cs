/*
 * Response carrying a list of representation DTOs, created empty so callers can add to it or
 * iterate it without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCdsRepresentationsResponse
    {
        public GetCdsRepresentationsResponse()
        {
            // DataContractSerializer does not call this constructor when deserializing, so
            // received instances can still hold null.
            Representations = new List<CdsRepresentationDto>();
        }

        /// <summary>
        /// Exposed as IList, so the constructor's concrete List can be replaced by any list
        /// implementation.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsRepresentationDto> Representations { get; set; }
    }
}
