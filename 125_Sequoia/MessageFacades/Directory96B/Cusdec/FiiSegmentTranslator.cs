using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    /// <summary>
    /// Contains methods for the translation of data from an FII segment into a BO
    /// </summary>
    internal class FiiSegmentTranslator
    {
        public static void TranslateCommercialReferenceNumber(NctsDeclaration declaration, Cusdec96BFiiSegment cusdec96BFiiSegment)
        {
            if (cusdec96BFiiSegment != null && !string.IsNullOrEmpty(cusdec96BFiiSegment.InstitutionBranchPlace))
            {
                declaration.NctsDeclarationHeader.CommercialReferenceNumber = cusdec96BFiiSegment.InstitutionBranchPlace;
            }
        }
    }
}
