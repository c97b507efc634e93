/*
 * Interface for tracking user sessions: log in to get a token, keep it alive, log out.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.LicenceService.LoginManager
{
    public interface ILoginManager
    {
        List<LoggedInUser> LoggedInUsers { get; set; }

        Guid Login(Guid userId, string machineName, int processId);

        void LogOut(Guid token);

        void KeepAlive(Guid token);
    }
}
