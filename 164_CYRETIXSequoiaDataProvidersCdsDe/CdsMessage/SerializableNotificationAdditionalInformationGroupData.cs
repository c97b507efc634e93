/*
 * Wraps one list of statement entries; SerializableCdsNotificationMessageErrorsData holds a list
 * of these groups.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableNotificationAdditionalInformationGroupData
    {
        public IList<SerializableCdsNotificationMessageAdditionalInformationData> AdditionalInformation { get; set; }
    }
}
