namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportNotificationMessageResponse
    {
        /// <summary>
        /// The response to a request for NotificationMessage (implementation of IExports). The response is an NotificationMessage.
        /// </summary>
        public ExportNotificationMessage ResponseMessage { get; set; }
    }
}
