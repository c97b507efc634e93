namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    using System;

    /// <summary>
    /// Service client to access functionality exposed by the ICS Message Processing Service
    /// </summary>
    public interface IIcsMessageProcessingServiceClient : IServiceClient
    {
        /// <summary>
        /// Sends the Import Control System Declaration information
        /// </summary>
        /// <param name="localReferenceNumber">Local reference number of the Declaration.</param>
        void SendImportControlSystemDeclaration(string localReferenceNumber);

        /// <summary>
        /// Cancel the Import Control System Declaration
        /// </summary>
        /// <param name="localReferenceNumber">Local reference number of the Declaration.</param>
        void CancelImportControlSystemDeclaration(string localReferenceNumber);
        
        /// <summary>
        /// Sends the Import Control System Additional Information
        /// </summary>
        /// <param name="localReferenceNumber">Local reference number of the Declaration.</param>
        /// <param name="messageId">AI Message guid.</param>
        void SendImportControlSystemAdditionalInformation(string localReferenceNumber, Guid messageId);
    }
}
