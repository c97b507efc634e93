/*
 * Holds the revenue for one declaration item: its identifier, its number, two commodity codes and
 * the tax details charged on it. Instances sit in CdsDeclarationStateTaxDto.ItemRevenue.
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
    public class CdsDeclarationStateItemRevenueDto
    {
        #region Constructors

        /// <summary>
        /// Starts TaxDetails as an empty list so callers can add to it without a null check.
        /// protobuf-net runs this constructor before reading, but DataContractSerializer skips
        /// constructors, so on that path the list is null if the payload omits it.
        /// </summary>
        public CdsDeclarationStateItemRevenueDto()
        {
            TaxDetails = new List<CdsDeclarationStateTaxDetailDto>();
        }

        #endregion

        #region Properties

        [ProtoMember(10)]
        [DataMember]
        public Guid CdsDeclarationStateItemRevenueId { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public int Number { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public string CommodityCode { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public string FirstAdditionalCommodityCode { get; set; }

        #endregion

        #region Customs Navigation Properties

        [ProtoMember(50)]
        [DataMember]
        public IList<CdsDeclarationStateTaxDetailDto> TaxDetails { get; set; }
        
        #endregion
    }
}
