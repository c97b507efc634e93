using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.Service.Common.Session
{
    /// <summary>
    /// Adds a session's extension to each new InstanceContext; a contract behavior adds it to the dispatch runtime's
    /// InstanceContextInitializers.
    /// </summary>
    public interface ISessionCreationInitializer : IInstanceContextInitializer
    {
    }
}
