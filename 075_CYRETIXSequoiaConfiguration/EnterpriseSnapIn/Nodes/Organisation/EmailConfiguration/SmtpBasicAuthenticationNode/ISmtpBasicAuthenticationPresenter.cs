/*
 * Presenter actions that the basic authentication view invokes: saving its SMTP configuration and
 * applying EP processes.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    public interface ISmtpBasicAuthenticationPresenter
    {
        void SaveSmtpBasicAuthenticationConfiguration();

        void ApplyEpProcesses();
    }
}
