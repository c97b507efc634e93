/*
 * Request contract linking one declaration identifier to a list of other declaration identifiers.
 * Both are serialized for DataContractSerializer and protobuf-net.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class LinkFsdToReportedStockRemovalsRequest
    {
        /// <summary>
        /// The list starts empty so callers can add entries without creating it first.
        /// </summary>
        public LinkFsdToReportedStockRemovalsRequest()
        {
            ReportedCfspDeclarationList = new List<EntityIdentifierDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto FsdDeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public IList<EntityIdentifierDto> ReportedCfspDeclarationList { get; set; }
    }
}
