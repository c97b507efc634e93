/*
 * Links a UserId and a ConversationId to a report through CtcCtGuaranteeReportId, the key that
 * ICtcCtGuaranteeReportData declares.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcCtGuaranteeReportUserData
    {
        Guid CtcCtGuaranteeReportUserId { get; set; }
        Guid CtcCtGuaranteeReportId { get; set; }
        Guid UserId { get; set; }
        Guid ConversationId { get; set; }
    }
}
