/*
 * Declares client login and logout, where Login returns a bool result.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.LoginManager
{
    public interface IClientLoginManager
    {
        bool Login(); 
        
        void Logout();
    }
}
