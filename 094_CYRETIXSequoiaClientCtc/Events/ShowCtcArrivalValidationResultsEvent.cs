/*
 * Declares the event for showing CTC arrival validation results. Its arguments carry the arrival
 * view object, a flag set when validation errors were found, and the rule context string.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ShowCtcArrivalValidationResultsEvent : CompositeEvent<ShowCtcArrivalValidationResultsEventArgs>
    {
    }

    public class ShowCtcArrivalValidationResultsEventArgs
    {
        public CtcArrivalViewObject ViewObject { get; set; }

        public bool ValidationErrorsDetected { get; set; }

        public string RuleContext { get; set; }
    }
}
