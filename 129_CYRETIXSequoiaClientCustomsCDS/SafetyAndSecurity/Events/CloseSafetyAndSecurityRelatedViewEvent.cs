/*
 * Defines an event for the composite event aggregator whose payload holds a local reference number
 * and a ParentFormType value, so subscribers can tell which view to close.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events
{
    public class CloseSafetyAndSecurityRelatedViewEvent : CompositeEvent<CloseSafetyAndSecurityRelatedViewEventPayload>{}

    public class CloseSafetyAndSecurityRelatedViewEventPayload
    {
        public string LocalReferenceNumber { get; set; }
        public ParentFormType ParentFormTypeEnum { get; set; }
    }
}
