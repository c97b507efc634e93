/*
 * Links a guarantee report, by CtcCtGuaranteeReportId, to a user and a conversation; every key is
 * a non-nullable Guid, matching CtcCtGuaranteeReportUserPoco.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    public class CtcCtGuaranteeReportUserData : ICtcCtGuaranteeReportUserData
    {
        public Guid CtcCtGuaranteeReportUserId { get; set; }
        public Guid CtcCtGuaranteeReportId { get; set; }
        public Guid UserId { get; set; }
        public Guid ConversationId { get; set; }
    }
}
