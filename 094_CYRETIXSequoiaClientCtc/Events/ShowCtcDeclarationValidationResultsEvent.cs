/*
 * Declares the event for showing CTC declaration validation results. Its arguments carry the
 * declaration view object, a flag set when validation errors were found, and the rule context
 * string.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ShowCtcDeclarationValidationResultsEvent : CompositeEvent<ShowCtcDeclarationValidationResultsEventArgs>
    {
    }

    public class ShowCtcDeclarationValidationResultsEventArgs
    {
        public CtcDeclarationViewObject ViewObject { get; set; }

        public bool ValidationErrorsDetected { get; set; }

        public string RuleContext { get; set; }
    }
}
