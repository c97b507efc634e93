/*
 * Response that returns an inventory DTO together with a list of validation error strings. Neither
 * member is initialised here, so either may be null after deserialisation, and readers should
 * check both.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateQuanebexInventoryConsignmentResponse
    {

        [DataMember]
        [ProtoMember(10)]
        public QuanebexInventoryDto QuanebexInventory { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public IList<string> ValidationErrors { get; set; }
    }
}
