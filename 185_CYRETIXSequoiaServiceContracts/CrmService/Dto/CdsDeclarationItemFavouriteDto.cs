/*
 * Defines the data contract for one customs declaration item favourite, which protobuf-net and
 * DataContractSerializer can both serialise. It links an account identifier with the commodity,
 * procedure, preference, country and direction values of an item. Its constructor starts both code
 * lists empty.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CdsDeclarationItemFavouriteDto
    {
        /// <summary>
        /// Each ProtoMember number is the protobuf field tag written on the wire, so renumbering a
        /// property stops older payloads from filling it; the steps of ten leave unused tags
        /// between fields.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationItemFavouriteId { get; set; }

        /// <summary>
        /// Identifies the account with an EntityIdentifierDto from the events contracts, not with a
        /// bare Guid.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto AccountIdentifier { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string CommodityCode { get; set; }
        /// <summary>
        /// The constructor fills this list, but DataContractSerializer does not run constructors,
        /// so a deserialised instance can still hold null here.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public IList<string> CommodityAdditionalCodes { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string GoodsDescription { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string ProcedureCode { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public IList<string> ProcedureAdditionalCodes { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string Preference { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public string OriginCountry { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public string CountryOfPreferentialOrigin { get; set; }
        [DataMember]
        [ProtoMember(110)]
        public string DispatchCountry { get; set; }
        [DataMember]
        [ProtoMember(120)]
        public string DestinationCountry { get; set; }
        /// <summary>
        /// IsImport and IsExport are separate flags, and nothing here stops both, or neither, being
        /// true.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public bool IsImport { get; set; }
        [DataMember]
        [ProtoMember(140)]
        public bool IsExport { get; set; }

        public CdsDeclarationItemFavouriteDto()
        {
            CommodityAdditionalCodes = new List<string>();
            ProcedureAdditionalCodes = new List<string>();
        }
    }
}
