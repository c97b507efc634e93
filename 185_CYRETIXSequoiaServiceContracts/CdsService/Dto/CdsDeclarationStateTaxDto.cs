/*
 * Gives declaration-level tax totals (duty, VAT, other) plus the revenue for each item, which in
 * turn lists its own tax details. The three DTOs together form a tree: tax, then item revenue,
 * then tax detail.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [DataContract]
    [ProtoContract]
    public class CdsDeclarationStateTaxDto
    {
        #region Constructors

        /// <summary>
        /// Ensures ItemRevenue is never null on a newly built object or after protobuf-net reads
        /// one. DataContractSerializer does not run this constructor.
        /// </summary>
        public CdsDeclarationStateTaxDto()
        {
            ItemRevenue = new List<CdsDeclarationStateItemRevenueDto>();
        }

        #endregion

        #region Properties

        [ProtoMember(10)]
        [DataMember]
        public Guid CdsDeclarationStateTaxId { get; set; }

        /// <summary>
        /// These totals are stored as given. The class does not add them up from ItemRevenue or the
        /// tax details, so they can disagree with the items.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public decimal? TotalDuty { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public decimal? TotalVat { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public decimal? TotalOther { get; set; }

        #endregion

        #region Customs Navigation Properties

        [ProtoMember(50)]
        [DataMember]
        public IList<CdsDeclarationStateItemRevenueDto> ItemRevenue { get; set; }

        #endregion
    }
}
