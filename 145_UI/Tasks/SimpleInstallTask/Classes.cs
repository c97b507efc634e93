/*
 * Plain data holders: a container listing user records, each with a name, machine name and process
 * id.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
    internal class LoggedInUsers
    {
        public List<User> Users { get; set; }

        public LoggedInUsers()
        {
            // Starts empty rather than null, so callers can add users directly.
            Users = new List<User>();
        }
        
    }

    internal class User
    {
        public string Name { get; set; }
        public int ProcessId { get; set; }
        public string MachineName { get; set; }
    }
}
