/*
 * Picks the SMTP configuration: Basic (implicitly 0, the default) or AzureActiveDirectory (1).
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum SmtpConfigurationType
	{
		Basic,
		AzureActiveDirectory
	}
}
