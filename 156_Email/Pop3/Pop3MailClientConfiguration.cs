/*
 * Plain settable implementation of IPop3MailClientConfiguration that callers fill with host, port,
 * SSL, credentials and Azure AD values before handing it on as the read-only interface.
 */
namespace CYRETIX.Common.Email.Pop3
{
    public class Pop3MailClientConfiguration : IPop3MailClientConfiguration
    {
        public string HostName { get; set; }

        public int Port { get; set; }

        public bool UseSsl { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string ClientId { get; set; }

        public string TenantId { get; set; }

        public string Key { get; set; }
    }
}
