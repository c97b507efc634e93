/*
 * Asks for a list of road declarations to be marked arrived, giving one transport reference and
 * one country lookup shared by all of them.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ArriveRoadDeclarationsRequest
    {
        /// <summary>
        /// Has no default value, so it stays null unless the sender fills it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<EntityIdentifierDto> DeclarationIdentifiers { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string TransportId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CountryLookupDto CountryLookup { get; set; }
    }
}
