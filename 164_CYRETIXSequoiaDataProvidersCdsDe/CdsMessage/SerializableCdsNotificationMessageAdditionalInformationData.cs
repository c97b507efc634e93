/*
 * Holds one statement: its code, description, type code and limit time, plus an optional nested
 * SerializableCdsMessageNotificationAdditionalInformationResultData.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsNotificationMessageAdditionalInformationData
    {
        public string StatementCode { get; set; }

        public string StatementDescription { get; set; }

        /// <summary>
        /// Non-nullable, so a value that is never set stays DateTime.MinValue.
        /// </summary>
        public DateTime LimitDateTime { get; set; }

        public string StatementTypeCode { get; set; }

        public SerializableCdsMessageNotificationAdditionalInformationResultData AdditionalInformationResult { get; set; }
    }
}
