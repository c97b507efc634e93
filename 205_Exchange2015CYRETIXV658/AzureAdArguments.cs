/*
 * Carries the four values written into the POP3 reader's configuration.
 */
namespace CYRETIX.Sequoia.EP.AzureAd
{
	public class AzureAdArguments
	{
		public string ClientId { get; set; }
		public string TenantId { get; set; }
		public string Key { get; set; }
		public string UserName { get; set; }
	}
}
