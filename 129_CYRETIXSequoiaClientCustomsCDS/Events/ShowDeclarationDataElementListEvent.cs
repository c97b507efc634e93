/*
 * Defines an event whose payload is a declaration type lookup, with no extra members.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
	public class ShowCdsDeclarationDataElementsEvent : CompositeEvent<ICdsInternalDeclarationTypeLookup>
	{
	}
}
