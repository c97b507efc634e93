/*
 * Contract for expiring validation-rule caches, chosen by an event name.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.Events
{
	public interface IValidationRuleLookupCacheExpiryHandler
	{
		void ExpireCache(string eventName);
	}
}
