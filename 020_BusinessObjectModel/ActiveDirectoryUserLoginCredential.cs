/*
 * Holds a user name, password, domain and service set identifier as an ILoginCredential; the
 * constructor fills them, and public setters can change them afterwards.
 */
using System;
using System.Security;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public class ActiveDirectoryUserLoginCredential : ILoginCredential
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string ServiceSetIdentifier { get; set; }
        /// <summary>
        /// Arguments are stored as given, with no null or format checks.
        /// </summary>
        public ActiveDirectoryUserLoginCredential(string userName, string password, string domain, string ssid)
        {
            UserName = userName;
            Password = password;
            Domain = domain;
            ServiceSetIdentifier = ssid;
        }
    }
}
