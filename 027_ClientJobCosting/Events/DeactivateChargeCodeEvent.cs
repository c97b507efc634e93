using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.Events
{
	/// <summary>
	/// This event is used to mark a tab that is associated to an entity that is about to be deleted.
	/// </summary>
	internal class DeactivateChargeCodeEvent : CompositeEvent<IEntityIdentifier>
	{
	}
}
