/*
 * An immutable argument that carries the item view object being edited, the name of the property
 * to set and a filter string, storing only the three values given to its constructor.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public class AdditionalProcedureCodeArg
    {
        public CdsDeclarationItemViewObject CurrentItemViewObject { get; }

        public string PropertyNameToSet { get; }

        public string Filter { get; }

        public AdditionalProcedureCodeArg(CdsDeclarationItemViewObject currentItemViewObject, string propertyNameToSet, string filter)
        {
            CurrentItemViewObject = currentItemViewObject;
            PropertyNameToSet = propertyNameToSet;
            Filter = filter;
        }
    }
}
