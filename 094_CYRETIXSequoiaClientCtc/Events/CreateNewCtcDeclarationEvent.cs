/*
 * Defines a composite event typed on its own argument class, whose single settable property
 * carries the CTC movement view object for a new declaration.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
	using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	using CompositeEvent = CYRETIX.Sequoia.Composite.WinForms.Events.CompositeEvent<CreateNewCtcDeclarationEventArgs>;

	/// <summary>
	/// Event to start a new CTC declaration
	/// </summary>
	public class CreateNewCtcDeclarationEvent : CompositeEvent
	{
	}

	public class CreateNewCtcDeclarationEventArgs
	{
		public CtcMovementViewObject CtcMovement { get; set; }
	}
}
