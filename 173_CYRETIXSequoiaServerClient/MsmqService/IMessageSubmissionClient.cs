namespace CYRETIX.Sequoia.Server.Client.MsmqService
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Server.Client.PublicationService;

    /// <summary>
    /// The submit message.
    /// </summary>
    [ServiceContract(Namespace = "CYRETIX.Sequoia.Server.Client.MsmqService", SessionMode = SessionMode.NotAllowed)]
    public interface ISubmitMessage
    {
        /// <summary>
        /// The report message
        /// </summary>
        [OperationContract(Name = "SendMessage", IsOneWay = true)]
        void SendMessage(PublicationMessage reportMessage);
    }
}
