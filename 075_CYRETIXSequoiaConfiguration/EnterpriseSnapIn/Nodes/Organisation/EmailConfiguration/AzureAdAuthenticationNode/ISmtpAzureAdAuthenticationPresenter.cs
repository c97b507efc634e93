/*
 * Presenter actions that a view can invoke: saving the Azure AD authentication configuration, and
 * ApplyEpPcoesses.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
    public interface ISmtpAzureAdAuthenticationPresenter
    {
        void SaveAzureAdAuthenticationConfiguration();
        void ApplyEpPcoesses();
    }
}
