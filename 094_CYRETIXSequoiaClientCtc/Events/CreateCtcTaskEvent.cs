/*
 * Defines an event for starting a CTC movement creation task, with a payload carrying the trader
 * reference, the movement save type and the movement reference number.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	using CompositeEvent = CYRETIX.Sequoia.Composite.WinForms.Events.CompositeEvent<CreateCtcMovementTaskEventArgs>;

	/// <summary>
	/// Event to start a create CTC movement task
	/// </summary>
	public class CreateCtcTaskEvent : CompositeEvent
	{
	}

	/// <summary>
	/// The CompositeEvent alias above binds this class as the generic argument of
	/// CreateCtcTaskEvent's base type.
	/// </summary>
	public class CreateCtcMovementTaskEventArgs
	{
		public string TraderReference { get; set; }

		public Enums.MovementSaveTypeEnum MovementType { get; set; }

		public string MovementReferenceNumber { get; set; }
	}
}
