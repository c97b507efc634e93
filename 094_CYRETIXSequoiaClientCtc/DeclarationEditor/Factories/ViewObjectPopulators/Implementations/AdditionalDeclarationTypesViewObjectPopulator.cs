/*
 * Sets up the two fixed additional declaration type options, "A" (Arrived) and "D" (Not Arrived),
 * on the declaration view object. It then preselects the option whose code matches the value
 * already stored on the wrapped entity.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class AdditionalDeclarationTypesViewObjectPopulator : IViewObjectPopulator
    {
        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            // The option list is rebuilt on each call, so the selected option must be looked up in
            // this new list and not in any earlier one.
            viewObject.AdditionalDeclarationTypes = new List<AdditionalDeclarationTypeViewObject>
            {
                new AdditionalDeclarationTypeViewObject("A", "Arrived"),
                new AdditionalDeclarationTypeViewObject("D", "Not Arrived")
            };

            // A null or empty stored code leaves SelectedDeclarationAdditonalType untouched, so a
            // new declaration starts with no preselected option.
            if (!string.IsNullOrEmpty(viewObject.WrappedEntity.DeclarationTypeAdditional))
            {
                // The match is an exact, case-sensitive string comparison on Code. First throws
                // InvalidOperationException when the stored code is neither "A" nor "D"; for
                // example, a stored "a" does not match.
                viewObject.SelectedDeclarationAdditonalType = viewObject.AdditionalDeclarationTypes.First(x => x.Code == viewObject.WrappedEntity.DeclarationTypeAdditional);
            }
            
        }
    }
}
