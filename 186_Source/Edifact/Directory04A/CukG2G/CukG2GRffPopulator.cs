/*
 * Fills CukG2G RFF segments with one reference each: master UCR (UCN), master air waybill (AWB),
 * house waybill (HWB), customs authorisation (ZZZ), entry number (ABT) or declaration UCR (ABO).
 * Several methods are overloaded for a Consolidation or a Shipment, or for a JobHeader or a
 * Declaration. Those reading a declaration treat OLE-type declarations separately from ones read
 * through the SAD header.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
    using System.Linq;

    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;

    using Sequoia.BusinessObjectModel;

    /// <summary>
    /// Provides a class to populate the type '<see cref="CukG2GRffSegment" />' data during EDI messaging.
    /// </summary>
    internal static class CukG2GRffPopulator
    {
        #region Methods

        internal static void PopulateMasterUcr(CukG2GRffSegment segment, Consolidation consolidation)
        {
            segment.Code = "UCN";
            segment.MandatoryText = consolidation.MasterUcr;
        }

        internal static void PopulateMasterUcr(CukG2GRffSegment segment, Shipment shipment)
        {
            segment.Code = "UCN";
            segment.MandatoryText = shipment.MasterUcr;
        }

        internal static void PopulateAirwaybillDetails(CukG2GRffSegment segment, Consolidation consolidation)
        {
            // Code is set before the checks, so an empty or hyphen-free master document still
            // yields an AWB segment without text.
            segment.Code = "AWB";

            if (string.IsNullOrEmpty(consolidation.MasterDocument))
            {
                return;
            }

            // Only the first two hyphen-separated parts are joined: "123-45678901" gives
            // "12345678901", and "123-4567-89" gives "1234567".
            var strings = consolidation.MasterDocument.Split('-');

            // check if we have split master doc to add and check that we have an AWN to send
            if (strings.Length > 1)
            {
                segment.MandatoryText = strings[0] + strings[1];
            }
        }

        internal static void PopulateAirwaybillDetails(CukG2GRffSegment segment, Shipment shipment)
        {
            // Same rules as the consolidation overload, applied to the shipment's Master value.
            segment.Code = "AWB";

            if (string.IsNullOrEmpty(shipment.Master))
            {
                return;
            }

            var strings = shipment.Master.Split('-');

            // check if we have split master doc to add and check that we have an AWN to send
            if (strings.Length > 1)
            {
                segment.MandatoryText = strings[0] + strings[1];
            }
        }

        internal static void PopulateHouseAirwaybillDetails(CukG2GRffSegment segment, JobHeader jobHeader)
        {
            segment.Code = "HWB";

            // With no shipment, the segment keeps Code HWB and gets no text.
            if (jobHeader.Shipment.IsBusinessObjectNull())
            {
                return;
            }

            segment.MandatoryText = jobHeader.Shipment.House;
        }

        internal static void PopulateCustomsAuthorisationNumber(CukG2GRffSegment segment, JobHeader jobHeader)
        {
            segment.Code = "ZZZ";
            // The reference is sent upper-cased, so "ab123" becomes "AB123".
            segment.MandatoryText = jobHeader.CustomsAuthorisationReference.ToUpper();
        }

        internal static void PopulateCustomsAuthorisationNumber(CukG2GRffSegment segment, Declaration declaration)
        {
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                return;
            }

            // Picks the first AI statement coded FBK01 or FBK02; DefaultIfEmpty(null) with
            // FirstOrDefault yields null when none match, and in that case Code is not set either.
            var aisStatements = declaration.SadHeader.AIStatements.Where(ais => ais.AIStatementCode.Code.Equals("FBK01") || ais.AIStatementCode.Code.Equals("FBK02")).DefaultIfEmpty(null).FirstOrDefault();

            if (aisStatements == null)
            {
                return;
            }

            segment.Code = "ZZZ";
            segment.MandatoryText = aisStatements.Text.ToUpper();
        }

        internal static void PopulateEntryNumber(CukG2GRffSegment segment, Declaration declaration)
        {
            // Skips OLE declarations and SAD headers without an acceptance summary, leaving both
            // Code and text unset.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager) || declaration.SadHeader.AcceptanceSummary.IsBusinessObjectNull())
            {
                return;
            }

            segment.Code = "ABT";
            segment.MandatoryText = declaration.SadHeader.AcceptanceSummary.EntryNumber;
        }

        internal static void PopulateDeclarationUcr(CukG2GRffSegment segment, Declaration declaration)
        {
            segment.Code = "ABO";
            // OLE declarations take the consignment reference and part number from OfflineEntry,
            // all others from SadHeader; OptionalText is written even when the part number is
            // empty.
            segment.MandatoryText = declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager) ? declaration.OfflineEntry.ConsignmentReference : declaration.SadHeader.DeclarationUcr;
            segment.OptionalText = declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager) ? declaration.OfflineEntry.PartNumber : declaration.SadHeader.DeclartionUcrPartNumber;
        }

        #endregion
    }
}
