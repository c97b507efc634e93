/*
 * Registers an event by URI with a composite event type for its argument, allowing null arguments
 * unless told otherwise. PublishEvent takes the argument as object, so its type is not checked at
 * compile time.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IEventPublicationService
    {
        void RegisterEvent<TEventType, TArgumentType>(string eventUri, NullArgument allowNullArgument = NullArgument.Allowed)
            where TEventType : CompositeEvent<TArgumentType>;

        void PublishEvent(string eventUri, object argument);
    }
}
