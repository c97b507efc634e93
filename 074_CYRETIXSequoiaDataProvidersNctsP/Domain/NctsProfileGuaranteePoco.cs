/*
 * PetaPoco mapping for [Ncts].[NctsProfileGuarantee], a guarantee stored against an NCTS profile
 * with its type, reference number, access code, validity limitation fields and audit data.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsProfileGuarantee]")]
    [PrimaryKey("NctsProfileGuaranteeId", AutoIncrement = false)]

    public class NctsProfileGuaranteePoco
    {
        #region Properties

        [Column("NctsProfileGuaranteeID")]
        public Guid NctsProfileGuaranteeId { get; set; }

        [Column("NctsProfileID")]
        public Guid NctsProfileId { get; set; }

        /// <summary>
        /// A single char, so the column holds one character code per row.
        /// </summary>
        [Column("GuaranteeType")]
        public char GuaranteeType { get; set; }

        [Column("GuaranteeReferenceNumber")]
        public string GuaranteeReferenceNumber { get; set; }

        [Column("GuaranteeReferenceAccessCode")]
        public string GuaranteeReferenceAccessCode { get; set; }

        /// <summary>
        /// Nullable bool, so the EC limitation can be true, false or unset.
        /// </summary>
        [Column("IsGuaranteeValidityLimitationEc")]
        public bool? IsGuaranteeValidityLimitationEc { get; set; }

        [Column("GuaranteeValidityLimitationNonEc")]
        public string GuaranteeValidityLimitationNonEc { get; set; }

        /// <summary>
        /// Audit user fields are strings here, not Guids as in the declaration tables, and
        /// ModifiedOn below is non-nullable.
        /// </summary>
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }

        #endregion
    }
}
