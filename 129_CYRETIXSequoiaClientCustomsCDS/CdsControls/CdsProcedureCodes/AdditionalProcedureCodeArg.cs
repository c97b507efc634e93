/*
 * Immutable argument object that carries a procedure-code item view object, the name of a property
 * to set, and a filter string, all fixed by the constructor.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes
{
    public class AdditionalProcedureCodeArg
    {
        public IProcedureCodeItemViewObject CurrentItemViewObject { get; }
        public string PropertyNameToSet { get; }
        public string Filter { get; }

        public AdditionalProcedureCodeArg(IProcedureCodeItemViewObject currentItemViewObject, string propertyNameToSet, string filter)
        {
            CurrentItemViewObject = currentItemViewObject;
            PropertyNameToSet = propertyNameToSet;
            Filter = filter;
        }
    }
}
