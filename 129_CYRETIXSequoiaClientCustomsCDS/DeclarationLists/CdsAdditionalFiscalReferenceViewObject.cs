/*
 * Declares an empty view object with only a public parameterless constructor.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationLists
{
    public class CdsAdditionalFiscalReferenceViewObject
    {
        public CdsAdditionalFiscalReferenceViewObject() {}
    }
}
