/*
 * One tax line on a declaration item: its identifier and type, the assessed and payable amounts,
 * and the method of payment. It is listed in CdsDeclarationStateItemRevenueDto.TaxDetails.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [DataContract]
    [ProtoContract]
    public class CdsDeclarationStateTaxDetailDto
    {
        #region Properties

        [ProtoMember(10)]
        [DataMember]
        public Guid CdsTaxDetailId { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Both amounts are non-nullable decimals, so an unset amount reads as zero and cannot be
        /// told apart from a real zero.
        /// </summary>
        [ProtoMember(30)]
        [DataMember]
        public decimal AssessedAmount { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public decimal PayableAmount { get; set; }

        [ProtoMember(50)]
        [DataMember]
        public string MethodOfPayment { get; set; }
        
        #endregion
    }
}
