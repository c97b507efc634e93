/*
 * Request listing several declaration identifiers in one call; there is no constructor default, so
 * the list stays null unless set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationReportDetailsRequest
    {        
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> CdsDeclarationIdentifiers { get; set; }
     
    }
}
