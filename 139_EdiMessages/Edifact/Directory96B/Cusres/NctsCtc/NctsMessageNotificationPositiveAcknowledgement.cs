namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    public class NctsMessageNotificationPositiveAcknowledgement
    {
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
