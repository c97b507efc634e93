 
namespace CYRETIX.Sequoia.BusinessObjectModel.Validation{
	/// <summary>
	/// Provides methods for accessing the validation rules cache. Do not modify this file because it may be regenerated, which will result in any changes being lost.
	/// </summary>
	public class ValidationRulesCacheService
	{
		/// <summary>
		/// Used to retrieve the validation rules cache.
		/// </summary>
		public static IValidationRulesCache RetrieveCache() {
            return ValidationRulesCache.Instance;
        }
	}
}
