/*
 * Carries one saved favourite for a declaration item between the service and its callers.
 * protobuf-net serializes it through the numbered ProtoMember tags, and each property is also
 * marked as a DataMember.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class CdsDeclarationItemFavouriteLookupDto
    {
        /// <summary>
        /// Tags run in steps of ten, and protobuf-net matches fields by these numbers, so
        /// renumbering or reusing a tag breaks reading data written with the old numbers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid AccountId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string CommodityAdditionalCodes { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string ProcedureCode { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string ProcedureAdditionalCodes { get; set; }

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
        public string DestinationCountry { get; set; }

        /// <summary>
        /// IsImport and IsExport are two separate flags, so nothing in this type stops both or
        /// neither from being set.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public bool IsImport { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public bool IsExport { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string DispatchCountry { get; set; }
    }
}
