/*
 * Sanitiser with priority 10 that clears blank rows from the declaration view object through
 * RemoveBlankRows, and that reports it should not run while validating.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers
{
	public class BlankRowRemovalSanitizer : ISafetyAndSecurityDeclarationSanitiser
	{
		public int Priority
		{
			get { return 10; }
		}

		public bool ExecuteSanitiserWhenValidating
		{
			get { return false; }
		}

		public void Sanitise(SafetyAndSecurityDeclarationViewObject viewObjectToSanitise)
		{
			viewObjectToSanitise.RemoveBlankRows();
		}
	}
}
