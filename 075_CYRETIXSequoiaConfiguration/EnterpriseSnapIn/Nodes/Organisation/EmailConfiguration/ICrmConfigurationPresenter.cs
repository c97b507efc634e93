/*
 * Single presenter action that the view calls to save the email configuration.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public interface ICrmConfigurationPresenter
    {
        void SaveEmailConfiguration();
    }
}
