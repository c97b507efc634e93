/*
 * Entity contract for notification errors, with an item number and name, code, message, type and
 * category strings.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsNotificationMessageErrors : ISequoiaEntity, IUniqueIdentifier
    {
        IList<ICdsNotificationMessageAdditionalInformationGroup> AdditionalInformationGroups { get; set; }
        /// <summary>
        /// Results is a list of the same type, so errors can nest into a tree of any depth; code
        /// that walks it must recurse, and the type sets no limit.
        /// </summary>
        IList<ICdsNotificationMessageErrors> Results { get; set; }
        int Item { get; set; }

        string Name { get; set; }

        string Code { get; set; }

        string Message { get; set; }

        string Type { get; set; }

        string Category { get; set; }
    }
}
