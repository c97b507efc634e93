/*
 * Supplies the fixed "No"/"Yes" choices for the reduced dataset field and turns the stored
 * indicator into display text: 1 gives "Yes", any other value gives "No", and no value gives null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class ReducedDatasetItemsViewObjectBuilder : IViewObjectPopulator
    {
        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            viewObject.ReducedDatasetItems = new List<string> { "No", "Yes" };
            viewObject.ReducedDatasetDisplayValue = viewObject.ReducedDatasetInidicator.HasValue ? (viewObject.ReducedDatasetInidicator == 1 ? "Yes" : "No") : null;
        }
    }
}
