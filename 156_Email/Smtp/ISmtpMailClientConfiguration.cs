namespace CYRETIX.Common.Email.Smtp
{
    /// <summary>
    /// Where and how an SMTP mail client sends: server, port, SSL and credentials (basic), or the Azure AD
    /// application (ClientId, TenantId and the encrypted Key) for the Azure client
    /// </summary>
    public interface ISmtpMailClientConfiguration
    {
        string MailServer { get; }

        int Port { get; }

        bool EnableSsl { get; }

        string UserName { get; }

        string Password { get; }

        string Domain { get; }

        string ClientId { get; }

        string TenantId { get; }

        string Key { get; }
    }
}
