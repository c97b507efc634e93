/*
 * Fills the binding itinerary choice list with "No" and "Yes" and turns the nullable numeric
 * BindingItinerary into the matching display text.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class BindingItineraryItemsViewObjectPopulator : IViewObjectPopulator
    {
        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            viewObject.BindingItineraryItems = new List<string> { "No", "Yes" };
            // A value of 1 shows "Yes", and any other value, such as 0 or 2, shows "No". Null
            // stays null, so the control shows no choice.
            viewObject.BindingItineraryDisplayValue = viewObject.BindingItinerary.HasValue ? ((viewObject.BindingItinerary == 1) ? "Yes" : "No") : null;
        }
    }
}
