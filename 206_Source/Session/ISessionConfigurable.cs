/*
 * Contract for components that accept an ISessionConfiguration through Configure.
 */
namespace CYRETIX.Sequoia.Service.Common.Session
{
    public interface ISessionConfigurable
    {
        void Configure(ISessionConfiguration configuration);
    }
}
