namespace CYRETIX.Sequoia.Client.Ctc.Events
{
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	using CompositeEvent = CYRETIX.Sequoia.Composite.WinForms.Events.CompositeEvent<OpenCtcDeclarationEventArgs>;

	/// <summary>
	/// Event to open a CTC declaration that has already been saved.
	/// </summary>
	public class OpenCtcDeclarationEvent : CompositeEvent
	{
	}

	public class OpenCtcDeclarationEventArgs
	{
		public string TraderReference { get; set; }
		public string LocalReferenceNumber { get; set; }
	}
}
