namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Sequoia.Service.Common.Session;

    /// <summary>Put on a service class: each session of the service has a PersistenceManagerSessionExtension.</summary>
    public class PersistenceManagerSessionInstanceAttribute : SessionInstanceAttribute
    {
        protected override IInstanceContextInitializer GetInstanceContextInitializer(ContractDescription contractDescription)
            => new PersistenceManagerSessionCreationFactory().GetSessionCreationInitializer(contractDescription);
    }
}
