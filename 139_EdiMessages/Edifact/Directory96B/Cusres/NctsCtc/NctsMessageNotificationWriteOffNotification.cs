using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationWriteOffNotification
    {
        /// <summary>
        /// The date the event that the write off notification reports occurred
        /// </summary>
        public DateTime? WriteOffDate { get; set; }
        /// <summary>
        /// The principal of the declartion
        /// </summary>
        public NctsMessageNotificationInternalParty Principal { get; set; }
        /// <summary>
        /// The guarantor of the declartion
        /// </summary>
        public NctsMessageNotificationInternalParty Guarantor { get; set; }
        /// <summary>
        /// The Departure Customs Office
        /// </summary>
        public string DepartureCustomsOffice { get; set; }
        /// <summary>
        /// The Set Number
        /// </summary>
        public string HolderIdentifier { get; set; }
    }
}
