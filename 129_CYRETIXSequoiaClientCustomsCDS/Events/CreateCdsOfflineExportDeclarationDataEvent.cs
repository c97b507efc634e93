/*
 * Declares an event type with no members of its own; its payload class is imported rather than
 * declared here.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
	public class CreateCdsOfflineExportDeclarationDataEvent : CompositeEvent<CreateCdsOfflineExportDeclarationDataEventPayload>
	{
	}
}
