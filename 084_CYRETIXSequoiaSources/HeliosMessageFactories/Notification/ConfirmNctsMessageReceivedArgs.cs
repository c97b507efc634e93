/*
 * Holds a local reference number and a message log identifier together as one argument object.
 */
using System;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    internal class ConfirmNctsMessageReceivedArgs
    {
        public string LocalReferenceNumber { get; set; }
        public Guid MessageLogIdentifier { get; set; }

        /// <summary>
        /// Neither value is checked here, so a null or empty reference number is stored as given.
        /// </summary>
        public ConfirmNctsMessageReceivedArgs(string localReferenceNumber, Guid messageLogIdentifier)
        {
            LocalReferenceNumber = localReferenceNumber;
            MessageLogIdentifier = messageLogIdentifier;
        }
    }
}
