/*
 * Composite event with no members, carrying the IEntityIdentifier of an updated exchange rate.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
    public class ExchangeRateUpdatedEvent : CompositeEvent<IEntityIdentifier>
	{
	}
}
