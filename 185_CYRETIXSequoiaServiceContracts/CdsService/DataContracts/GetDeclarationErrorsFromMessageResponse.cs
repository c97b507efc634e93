/*
 * Response carrying a list of error DTOs; with no constructor, it starts null rather than empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationErrorsFromMessageResponse
    {
        /// <summary>
        /// Readers must handle null, since only explicit assignment fills this list.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsErrorDto> Errors { get; set; }
    }
}
