/*
 * Response carrying a list of declaration type DTOs, created empty so an empty result is a
 * zero-length list rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetAvailableDeclarationTypesResponse
    {
        public GetAvailableDeclarationTypesResponse()
        {
            // This only covers objects built locally; DataContractSerializer skips constructors
            // when it deserializes.
            DeclarationTypes = new List<CdsDeclarationTypeDto>();
        }

        /// <summary>
        /// The setter is public, so a serializer or a caller can replace the list entirely.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationTypeDto> DeclarationTypes { get; set; }
    }
}
