/*
 * Declares licence retrieval, user login and logout, keep-alive, and logged-in user information
 * calls.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Server.Client.LicenceService
{
    public interface ILicenceServiceClient : IServiceClient
    {
        ISequoiaLicence GetLicence();
        /// <summary>
        /// The returned Guid has the same type as the token taken by LogOut and KeepAlive.
        /// </summary>
        Guid Login(Guid userId, string machineName, int processId);
        void LogOut(Guid token);
        void KeepAlive(Guid token);
        LoggedInUserInformation GetLoggedInUserInformation();
    }
}
