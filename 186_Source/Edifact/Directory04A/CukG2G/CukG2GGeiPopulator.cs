/*
 * Fills a CukG2G GEI segment either with the organisation's air export fallback agent type or with
 * a declaration's status of export entry.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;

    using Sequoia.BusinessObjectModel;

    /// <summary>
    /// Provides a class to populate the type '<see cref="CukG2GGeiSegment" />' data during EDI messaging.
    /// </summary>
    internal static class CukG2GGeiPopulator
    {
        #region Methods

        internal static void PopulateSegmentFromOrganisation(CukG2GGeiSegment geiSegment, Organisation organisation)
        {
            // Code "4" is always set, but MandatoryText is written only for fallback agent types 1
            // (TP1) and 2 (TP2); any other value leaves it untouched.
            geiSegment.Code = "4";

            if (organisation.AirExportFallbackAgentType == 1)
            {
                geiSegment.MandatoryText = "TP1";
                return;
            }

            if (organisation.AirExportFallbackAgentType == 2)
            {
                geiSegment.MandatoryText = "TP2";
            }
        }

        internal static void PopulateSegmentFromDeclaration(CukG2GGeiSegment geiSegment, Declaration declaration)
        {
            // OLE declarations, and SAD headers lacking an acceptance summary or a status, leave
            // the segment unchanged, Code included; otherwise Code becomes SOE with the status
            // code as its text.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                return;
            }

            if (declaration.SadHeader.AcceptanceSummary.IsBusinessObjectNull() || declaration.SadHeader.AcceptanceSummary.StatusOfExportEntry.IsBusinessObjectNull())
            {
                return;
            }

            geiSegment.Code = "SOE";
            geiSegment.MandatoryText = declaration.SadHeader.AcceptanceSummary.StatusOfExportEntry.Code;
        }

        #endregion
    }
}
