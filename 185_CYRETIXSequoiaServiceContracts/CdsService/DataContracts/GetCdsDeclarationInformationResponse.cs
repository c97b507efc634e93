/*
 * Response holding a list of declaration information DTOs, created empty in the constructor so a
 * result with no matches still yields a usable list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCdsDeclarationInformationResponse
    {
        public GetCdsDeclarationInformationResponse()
        {
            // Unlike most responses here, the property type is the concrete List, so callers get
            // List methods without casting.
            CdsDeclarationInformationList = new List<CdsDeclarationInformationDto>();
        }

        /// <summary>
        /// Tag 10 and the DataMember name "CdsDeclarationInformationList" form the wire contract;
        /// renaming the property changes the DataContract element name.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public List<CdsDeclarationInformationDto> CdsDeclarationInformationList { get; set; }
    }
}
