/*
 * Holds a code, an item number and a description, and can nest another instance of itself through
 * Result.
 */
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsMessageNotificationAdditionalInformationResultData
    {
        public string Code { get; set; }

        public int Item { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// A null Result ends the nested chain.
        /// </summary>
        public SerializableCdsMessageNotificationAdditionalInformationResultData Result { get; set; }
    }
}
