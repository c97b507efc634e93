/*
 * Fills the FII segment. It takes the header commercial reference, or an empty string when that
 * reference is null or empty, so the field is never null, and it sets the qualifier to "XX".
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class FiiSegmentPopulator
    {
        #region Internal Methods

        internal static void PopulateInstitutionBranchPlace(Cusdec015Message message, NctsDeclarationHeader header)
        {
            message.FinancialInstitutionInformation.InstitutionBranchPlace = !string.IsNullOrEmpty(header.CommercialReferenceNumber) ? header.CommercialReferenceNumber : string.Empty;
            message.FinancialInstitutionInformation.Qualifier = "XX";
        }

        #endregion Internal Methods
    }
}
