namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup
{
    /// <summary>
    /// Arguments for LookupUnboundEntityEvent
    /// </summary>
    public class LookupUnboundEntityEventArgs : ILookupUnboundEntityEventArgs
    {
        /// <summary>
        /// Field to track which entity we are requesting the lookup data for
        /// </summary>
        public ILookupUnboundEntity EntityIdentifier { get; set; }

        /// <summary>
        /// Field to track which lookup we are requesting
        /// </summary>
        public string LookupIdentifier { get; set; }

        /// <summary>
        /// Field to store the provided lookup data
        /// </summary>
        public string LookupData { get; set; }
    }
}
