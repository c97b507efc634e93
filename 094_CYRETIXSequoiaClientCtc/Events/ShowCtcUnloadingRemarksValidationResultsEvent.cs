/*
 * Declares the event for showing CTC unloading remarks validation results. Its arguments carry the
 * unloading remarks view object, a flag set when validation errors were found, and the rule
 * context string.
 */
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    public class ShowCtcUnloadingRemarksValidationResultsEvent : CompositeEvent<ShowCtcUnloadingRemarksValidationResultsEventArgs>
    {
        
    }

    public class ShowCtcUnloadingRemarksValidationResultsEventArgs
    {
        public CtcUnloadingRemarksViewObject ViewObject { get; set; }
        public bool ValidationErrorsDetected { get; set; }
        public string RuleContext { get; set; }
    }
}
