/*
 * Entity contract grouping a mutable list of notification additional information entries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsNotificationMessageAdditionalInformationGroup : ISequoiaEntity, IUniqueIdentifier
    {
        IList<ICdsNotificationMessageAdditionalInformation> AdditionalInformation { get; set; }
    }
}
