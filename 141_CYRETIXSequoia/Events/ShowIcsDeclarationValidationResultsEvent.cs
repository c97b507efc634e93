/*
 * Declares a composite event whose args bundle an IcsDeclarationViewObject with a flag telling
 * whether validation errors were detected, so one publish hands subscribers both the declaration
 * and the outcome.
 */
using System;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class ShowIcsDeclarationValidationResultsEvent : CompositeEvent<ShowIcsDeclarationValidationResultsEventArgs>
    {
    }

    public class ShowIcsDeclarationValidationResultsEventArgs
    {
        public IcsDeclarationViewObject ViewObject { get; set; }
        public Boolean ValidationErrorsDetected { get; set; }
    }
}
