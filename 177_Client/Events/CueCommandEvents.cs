// Written for the build: the events the cue command service publishes when a command is registered or unregistered,
// which the toolbar and menu service subscribes to (to add the command's bar items).
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class CueCommandRegistrationEventArgs
    {
        public ICueCommand CueCommand { get; set; }
    }

    public class CueCommandRegisteredEvent : CompositeEvent<CueCommandRegistrationEventArgs>
    {
    }

    public class CueCommandUnregisteredEvent : CompositeEvent<CueCommandRegistrationEventArgs>
    {
    }
}
