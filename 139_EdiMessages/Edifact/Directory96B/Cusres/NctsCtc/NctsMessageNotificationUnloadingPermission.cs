using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationUnloadingPermission
    {
        /// <summary>
        /// The Declaration to which the message refers
        /// </summary>
        public NctsMessageNotificationInternalDeclaration Declaration { get; set; }
        /// <summary>
        /// When the Arrival Notification was accepted
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }
        /// <summary>
        /// The destination of the ‘TAD’
        /// </summary>
        public NctsMessageNotificationInternalParty DestinationParty { get; set; }
    }
}
