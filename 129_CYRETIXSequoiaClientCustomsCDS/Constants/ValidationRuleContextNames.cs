// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	/// Validation rule context names; the member names are short, but each value carries a
	/// SafetyAndSecurity qualifier, e.g. SendDeclaration holds SendSafetyAndSecurityDeclaration.
	/// </summary>
	public class ValidationRuleContextNames
	{
		internal const string CreateDeclaration = "CreateSafetyAndSecurityDeclaration";
		internal const string SendDeclaration = "SendSafetyAndSecurityDeclaration";
		internal const string AmendDeclaration = "AmendSafetyAndSecurityDeclaration";
	}
}
