/*
 * Composite event whose payload is a CTC transport equipment view object, used to show applicable
 * item numbers.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
	using CompositeEvent = CYRETIX.Sequoia.Composite.WinForms.Events.CompositeEvent<CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects.CtcTransportEquipmentViewObject>;

	public class ShowApplicableItemNumbersEvent : CompositeEvent
	{
	}
}
