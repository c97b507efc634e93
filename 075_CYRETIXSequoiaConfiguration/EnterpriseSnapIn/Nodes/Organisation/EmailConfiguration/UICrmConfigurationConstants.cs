/*
 * Holds string names for two new SMTP authentication node kinds, basic and Azure AD.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public class CrmConfigurationConstants
    {
        public const string NewSmtpBasicAuthenticationNode = "NewSmtpBasicAuthenticationNode";
        public const string NewSmtpAzureAdAuthenticationNode = "NewSmtpAzureAdAuthenticationNode";
    }
}
