namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;

    /// <summary>
    /// Service client to access functionality exposed by the NCTS Message Processing Service
    /// </summary>
    public interface INctsMessageProcessingServiceClient : IServiceClient
    {
        /// <summary>
        /// Sends the NCTS declaration.
        /// </summary>
        /// <param name="nctsDeclarationIdentifier"> The NCTS Declaration Identifier </param>
        /// <param name="requestingUser"> The user that has requested the sending of the declaration </param>
        void SendNctsDeclaration(IEntityIdentifier nctsDeclarationIdentifier, IUserInformation requestingUser);

        /// <summary>
        /// Sends the NCTS Declaration cancellation request
        /// </summary>
        /// <param name="nctsDeclarationIdentifier"> The NCTS Declaration Identifier </param>
        /// <param name="cancellationReason"> The cancellation reason </param>
        /// <param name="requestingUser"> The user that has requested the sending of the declaration </param>
        void SendNctsDeclarationCancellation(IEntityIdentifier nctsDeclarationIdentifier, string cancellationReason, IUserInformation requestingUser);

        /// <summary>
        /// Sends the NCTS unloading remarks to represent an arrival at the destination customs office.
        /// </summary>
        /// <param name="unloadingRemarksIdentifier"> The identifier for the NCTS Unloading remarks message to send. </param>
        /// <param name="requestingUser"> The user that has requested the sending of the declaration </param>
        void SendNctsUnloadingRemarks(IEntityIdentifier unloadingRemarksIdentifier, IUserInformation requestingUser);

        /// <summary>
        /// Sends NCTS arrival to represent arrival at the destination office for the goods covered by an NCTS declaration
        /// </summary>
        /// <param name="arrivalIdentifier"> The identifier for the NCTS Arrival message to send. </param>
        /// <param name="requestingUser"> The user that has requested the sending of the declaration </param>
        void SendNctsArrival(IEntityIdentifier arrivalIdentifier, IUserInformation requestingUser);

        /// <summary>
        /// Sends the CT declaration.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <param name="traderReference">The trader reference.</param>
        void SendCtcDeclaration(string localReferenceNumber, string traderReference);

        /// <summary>
        /// Cancels the CT declaration.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <param name="traderReferenceNumber">The TA3 trader reference.</param>
        /// <param name="reasonForDeletion">The reason for deletion.</param>
        void CancelCtcDeclaration(string localReferenceNumber, string traderReferenceNumber, string reasonForDeletion);

        /// <summary>
        /// Send message to mark CT movement as arrived.
        /// </summary>
        /// <param name="traderReference">The trader reference.</param>
        /// <param name="movementReference">The movement reference.</param>
        void SendCtcArrival(string traderReference, string movementReference);

        /// <summary>
        /// Sends the CT unloading remarks.
        /// </summary>
        /// <param name="traderReference">The trader reference.</param>
        /// <param name="movementReference">The movement reference.</param>
        void SendCtcUnloadingRemarks(string traderReference, string movementReference);
    }
}
