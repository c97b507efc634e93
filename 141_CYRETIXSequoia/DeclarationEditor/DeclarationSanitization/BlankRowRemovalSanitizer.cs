/*
 * Sanitiser with priority 10 that removes blank rows from the declaration view object; it declares
 * itself not to run during validation.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization
{
	public class BlankRowRemovalSanitizer : IIcsDeclarationSanitiser
	{
		public bool ExecuteSanitiserWhenValidating
		{
			get { return false; }
		}

		public int Priority
		{
			get { return 10; }
		}

		public void Sanitise(IcsDeclarationViewObject viewObjectToSanitise)
		{
			viewObjectToSanitise.RemoveBlankRows();
		}
	}
}
