/*
 * Declares an event whose args bundle a SafetyAndSecurityDeclarationViewObject with a flag saying
 * whether validation errors were detected; the flag is false unless a publisher sets it.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class ShowSafetyAndSecurityDeclarationValidationResultsEvent : CompositeEvent<ShowSafetyAndSecurityDeclarationValidationResultsEventArgs>
    {
    }

    public class ShowSafetyAndSecurityDeclarationValidationResultsEventArgs
    {
        public SafetyAndSecurityDeclarationViewObject ViewObject { get; set; }
        public bool ValidationErrorsDetected { get; set; }
    }
}
