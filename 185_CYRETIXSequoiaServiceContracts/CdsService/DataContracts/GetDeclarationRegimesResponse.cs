/*
 * Response listing declaration regime DTOs, the same type GetOptionalDataElementsRequest takes,
 * with the list created empty in the constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationRegimesResponse
    {
        public GetDeclarationRegimesResponse()
        {
            // Local construction gives an empty list, but DataContractSerializer skips
            // constructors, so received objects may carry null.
            DeclarationRegimes = new List<CdsDeclarationRegimeDto>();
        }

        /// <summary>
        /// An IList setter lets the list be swapped wholesale.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationRegimeDto> DeclarationRegimes { get; set; }
    }
}
