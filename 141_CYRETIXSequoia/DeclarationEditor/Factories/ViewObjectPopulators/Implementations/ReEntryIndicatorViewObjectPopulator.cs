/*
 * Fills the view object's re-entry indicator choices with two fixed entries, False then True,
 * taken from the ReEntryIndicator values rather than from any lookup service.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class ReEntryIndicatorViewObjectPopulator : IViewObjectPopulator
    {
        public void PopulateViewObject(IcsDeclarationViewObject viewObject)
        {
            viewObject.AvailableReEntryIndicatorCodes.Add(new ReEntryIndicatorViewObject( ReEntryIndicator.False, @"False" ) );

            viewObject.AvailableReEntryIndicatorCodes.Add(new ReEntryIndicatorViewObject( ReEntryIndicator.True, @"True" ) );
        }
    }
}
