/*
 * Empty CompositeEvent subclass with an object payload, so its type alone identifies the event.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    public class CloseNonModalTariffViewEvent : CompositeEvent<object>
    {
    }
}
