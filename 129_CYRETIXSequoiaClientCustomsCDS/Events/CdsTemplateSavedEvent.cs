/*
 * Declares an event and its payload class, which pairs a template identifier with an account
 * lookup; neither property is validated, so either may be null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class CdsTemplateSavedEvent : CompositeEvent<CdsTemplateSavedEventArgs>
    {
    }

    public class CdsTemplateSavedEventArgs
    {
        public IEntityIdentifier TemplateIdentifier { get; set; }
        public IAccountLookup AssociatedAccount { get; set; }
    }
}
