/*
 * Defines the typed SMTP writer settings. The host and port are read-only, the credentials and
 * domain are settable, and EnableSsl is held as a string rather than a bool.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Smtp
{
    public interface ISmtpWriterCfg : IOutputWriterCustomCfg
    {
        string HostAddress { get; }
        int Port { get; }
        string UserName { get; set; }
        string Password { get; set; }
        string Domain { get; set; }
        string EnableSsl { get; set; }
       
    }
}
