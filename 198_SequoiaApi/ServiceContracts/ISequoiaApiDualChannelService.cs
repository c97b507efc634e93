#region Namespace Definition

namespace CYRETIX.Sequoia.Api.Contracts.ServiceContracts
{
    #region Using Directives

    using System.ServiceModel;

    #endregion

    // Written for the build (no file held it): the Api Service contract with a callback channel, on which
    // SequoiaApiDualChannelService publishes its events to ISequoiaApiServiceCallback.
    [ServiceContract(Namespace = "http://CYRETIX.Sequoia.SequoiaApi/2012/4/25", SessionMode = SessionMode.Required,
        CallbackContract = typeof(ISequoiaApiServiceCallback))]
    public interface ISequoiaApiDualChannelService : ISequoiaApiService
    {
    }
}

#endregion
