namespace CYRETIX.Sequoia.Service.Common.Session.Mailbox
{
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Sequoia.Service.Common.Session;

    /// <summary>Put on a service class: each session of the service has a MailboxSessionExtension.</summary>
    public class MailboxSessionInstanceAttribute : SessionInstanceAttribute
    {
        protected override IInstanceContextInitializer GetInstanceContextInitializer(ContractDescription contractDescription)
            => new MailboxSessionCreationFactory().GetSessionCreationInitializer(contractDescription);
    }
}
