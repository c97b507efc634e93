/*
 * Entity contract for one notification statement: code, description, type code, a non-nullable
 * limit date and time, and a nested result.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsNotificationMessageAdditionalInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string StatementCode { get; set; }
        string StatementDescription { get; set; }
        DateTime LimitDateTime { get; set; }
        string StatementTypeCode { get; set; }
        ICdsMessageNotificationAdditionalInformationResult AdditionalInformationResult { get; set; }
    }
}
