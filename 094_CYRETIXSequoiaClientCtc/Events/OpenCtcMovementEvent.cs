namespace CYRETIX.Sequoia.Client.Ctc.Events
{
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	using CompositeEvent = CYRETIX.Sequoia.Composite.WinForms.Events.CompositeEvent<string>;

	/// <summary>
	/// Event to open a CTC movement that has already been saved.
	/// </summary>
	public class OpenCtcMovementEvent : CompositeEvent
	{
	}
}
