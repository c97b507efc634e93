using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
	/// <summary>
	/// This event is used to notify the application that a new Exchange Rate has been saved.
	/// The host can then set the saved state of the newly added tab.  This event will only be raised when a new exchange
	/// rate has been saved.
	/// </summary>
	public class ExchangeRateSavedEvent : CompositeEvent<IEntityIdentifier>
	{
	}
}
