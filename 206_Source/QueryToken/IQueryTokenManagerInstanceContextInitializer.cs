using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    /// <summary>
    /// Adds a QueryTokenManagerExtension to each new InstanceContext.
    /// </summary>
    public interface IQueryTokenManagerInstanceContextInitializer : IInstanceContextInitializer
    {
    }
}
