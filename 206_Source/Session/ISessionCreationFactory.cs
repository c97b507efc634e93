/*
 * Factory contract that builds a session creation initializer from a WCF contract description, and
 * a session configuration from a user name and password.
 */
using System.ServiceModel.Description;

namespace CYRETIX.Sequoia.Service.Common.Session
{
    public interface ISessionCreationFactory
    {
        ISessionCreationInitializer GetSessionCreationInitializer(ContractDescription contractDescription);
        ISessionConfiguration GetSessionConfiguration(string userName, string password);
    }
}
