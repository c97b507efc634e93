namespace CYRETIX.Common.Email.Pop3
{
    /// <summary>
    /// Where and how a POP3 mail client reads: host, port, SSL and credentials, or the Azure AD application
    /// (ClientId, TenantId and the encrypted Key) for the Azure client
    /// </summary>
    public interface IPop3MailClientConfiguration
    {
        string HostName { get; }

        int Port { get; }

        bool UseSsl { get; }

        string UserName { get; }

        string Password { get; }

        string ClientId { get; }

        string TenantId { get; }

        string Key { get; }
    }
}
