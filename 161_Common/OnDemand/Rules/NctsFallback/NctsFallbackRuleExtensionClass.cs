/*
 * Returns true only when all four string fallback fields are null or empty and GuaranteeType is
 * null. The mandatory-field rules use this result to exempt profiles that carry no fallback data.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.NctsFallback
{
	internal static class NctsFallbackRuleExtensionClass
	{
		internal static bool FallbackPropertiesAllNullOrEmpty(this INctsProfileFallback profileFallback)
		{
			if (string.IsNullOrEmpty(profileFallback.BusinessContinuityAuthorisationNumber) &&
			    string.IsNullOrEmpty(profileFallback.EndSerialNumber) &&
			    string.IsNullOrEmpty(profileFallback.GuaranteeReference) &&
			    string.IsNullOrEmpty(profileFallback.NextSerialNumber) &&
			    profileFallback.GuaranteeType == null)
			{
				return true;}
			return false;
		}
	}
}
