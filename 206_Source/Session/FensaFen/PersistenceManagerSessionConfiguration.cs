/*
 * Holds the user name and password kept as one session configuration.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public class PersistenceManagerSessionConfiguration: ISessionConfiguration
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
