/*
 * Plain settable implementation of ISmtpMailClientConfiguration that callers fill with server,
 * port, SSL, credentials, domain and Azure AD values before handing it on as the read-only
 * interface.
 */
namespace CYRETIX.Common.Email.Smtp
{
    public class SmtpMailClientConfiguration : ISmtpMailClientConfiguration
    {
        public string MailServer { get; set; }

        public int Port { get; set; }

        public bool EnableSsl { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        public string ClientId { get; set; }

        public string TenantId { get; set; }

        public string Key { get; set; }
    }
}
