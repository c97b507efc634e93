// Written for the build: the events of the client core that the business object server's persistence controller (188)
// publishes ("Connected" / "Disconnected", which the status bar's controller shows) and that the party control and the job
// costing editors publish to open an account by its identifier.
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class BusinessObjectServerConnectionStatusEvent : CompositeEvent<string>
    {
    }

    public class OpenAccountByIdEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
