/*
 * PetaPoco mapping of [Ctc].[CtcCtGuaranteeReportUser], linking one guarantee report to a user and
 * a conversation.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    [TableName("[Ctc].[CtcCtGuaranteeReportUser]")]
    [PrimaryKey("CtcCtGuaranteeReportUserID", autoIncrement=false)]
    public class CtcCtGuaranteeReportUserPoco
    {
        [Column("CtcCtGuaranteeReportUserID")]
        public Guid CtcCtGuaranteeReportUserId { get; set; }

        /// <summary>
        /// Uses the same column name as the key of CtcCtGuaranteeReportPoco.
        /// </summary>
        [Column("CtcCtGuaranteeReportID")]
        public Guid CtcCtGuaranteeReportId { get; set; }

        [Column("UserID")]
        public Guid UserId { get; set; }

        [Column("ConversationID")]
        public Guid ConversationId { get; set; }
    }
}
