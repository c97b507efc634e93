/*
 * Pairs a declaration view object with an optional CDS declaration id and type, exposed as
 * settable properties, so both travel together as one value.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    public class DeclarationViewObjectWrapper
    {
        public IDeclarationViewObject DeclarationViewObject { set; get; }
        public System.Guid? CdsDeclarationId { set; get; }
        public string CdsDeclarationType { set; get; }
        /// <summary>
        /// The type parameter defaults to null, so callers with no CDS type can pass just two
        /// arguments.
        /// </summary>
        public DeclarationViewObjectWrapper(IDeclarationViewObject declarationViewObject, System.Guid? cdsDeclarationId, string declarationType = null)
        {
            DeclarationViewObject = declarationViewObject;
            CdsDeclarationId = cdsDeclarationId;
            CdsDeclarationType = declarationType;
        }
    }
}
