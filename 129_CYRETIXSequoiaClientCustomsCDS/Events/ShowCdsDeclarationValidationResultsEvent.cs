/*
 * Defines an event whose payload carries a declaration view object and a flag for detected
 * validation errors; when not set, these default to null and false.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
	public class ShowCdsDeclarationValidationResultsEvent : CompositeEvent<ShowCdsDeclarationValidationResultsEventArgs>
	{
	}

	public class ShowCdsDeclarationValidationResultsEventArgs
	{
		public CdsDeclarationViewObject ViewObject { get; set; }
		public bool ValidationErrorsDetected { get; set; }
	}
}
