namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Sequoia.Service.Common.Session;

    /// <summary>Put on a service class: each session of the service has a QueryTokenManagerExtension (its manager named by the QueryTokenManager section).</summary>
    public class QueryTokenManagerInstanceAttribute : SessionInstanceAttribute
    {
        protected override IInstanceContextInitializer GetInstanceContextInitializer(ContractDescription contractDescription)
            => new QueryTokenManagerInstanceContextInitializer();
    }
}
