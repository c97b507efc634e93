namespace CYRETIX.Sequoia.Service.Common.Session.Callback
{
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Sequoia.Service.Common.Session;

    /// <summary>Put on a service class: each session of the service has a CallbackChannelSessionExtension.</summary>
    public class CallbackChannelSessionInstanceAttribute : SessionInstanceAttribute
    {
        protected override IInstanceContextInitializer GetInstanceContextInitializer(ContractDescription contractDescription)
            => new CallbackChannelSessionCreationFactory().GetSessionCreationInitializer(contractDescription);
    }
}
