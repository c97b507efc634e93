/*
 * PetaPoco mapping for [Ncts].[NctsErrorDetail], one detailed error line belonging to an error
 * response, with its error code, optional rule condition, pointer, formatted text, reason and an
 * original value.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsErrorDetail]")]
    [PrimaryKey("NctsErrorDetailID", AutoIncrement = false)]

    public class NctsErrorDetailPoco
    {
        #region Properties

        [Column("NctsErrorDetailID")]
        public Guid NctsErrorDetailId { get; set; }

        /// <summary>
        /// Uses the same column name as the key of NctsErrorResponsePoco, linking each detail to
        /// its response.
        /// </summary>
        [Column("NctsErrorResponseID")]
        public Guid NctsErrorResponseId { get; set; }

        [Column("NctsErrorCodeID")]
        public Guid NctsErrorCodeId { get; set; }

        [Column("NctsRuleConditionID")]
        public Guid? NctsRuleConditionId { get; set; }

        [Column("Type")]
        public string Type { get; set; }

        [Column("Pointer")]
        public string Pointer { get; set; }

        [Column("FormattedError")]
        public string FormattedError { get; set; }

        [Column("Reason")]
        public string Reason { get; set; }

        [Column("OriginalValue")]
        public string OriginalValue { get; set; }

        #endregion
    }
}
