/*
 * Links a guarantee report, by CtcCtGuaranteeReportId, to a user id and a conversation id. All
 * three ids are non-nullable.
 */
using System;
using CYRETIX.Sequoia.CtcService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcCtGuaranteeReportUserData : ICtcCtGuaranteeReportUserData
    {
        #region ICtcCtGuaranteeReportUserData Members

        public Guid CtcCtGuaranteeReportUserId { get; set; }

        public Guid CtcCtGuaranteeReportId { get; set; }

        public Guid UserId { get; set; }
        public Guid ConversationId { get; set; }

        #endregion
    }
}
