/*
 * Declares a composite event whose payload is an IcsDeclarationHouseTransportEquipmentViewObject
 * from the declaration editor.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class ShowHouseAdditionalSealsEvent : CompositeEvent<IcsDeclarationHouseTransportEquipmentViewObject> { }
}
