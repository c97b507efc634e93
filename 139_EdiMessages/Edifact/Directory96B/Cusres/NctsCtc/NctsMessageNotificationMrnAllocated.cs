using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationMrnAllocated
    {
        /// <summary>
        /// The Date of acceptance of the departure declaration
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }
        /// <summary>
        /// The principal of the declartion
        /// </summary>
        public NctsMessageNotificationInternalParty Principal { get; set; }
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
