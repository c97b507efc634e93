/*
 * Describes one error entry by item, name, code, message, type and category. Entries form a tree:
 * Results holds child entries of the same type, and AdditionalInformationGroups attaches grouped
 * statement data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsNotificationMessageErrorsData
    {
        public IList<SerializableNotificationAdditionalInformationGroupData> AdditionalInformationGroups { get; set; }

        public IList<SerializableCdsNotificationMessageErrorsData> Results { get; set; }

        public int Item { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public string Type { get; set; }

        public string Category { get; set; }
    }
}
