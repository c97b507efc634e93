/*
 * Marks fields of an outgoing export or import declaration header or item as having failures, by
 * matching each FecFailure's instruction against fixed lookup rows. Every method walks the
 * business object's FecFailures, fetches each lookup row through that object's PersistenceManager
 * and, on a match, sets the indicator together with its Specified flag. Indicators are only ever
 * set to true, so a target with no matching failures keeps the values it already had, and
 * duplicate failures simply set the same flag again.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapFecFailuresToDeclarationObjectGraph
	{
        /// <summary>
        /// Header failures can touch only the destination-country and transport-country indicators,
        /// and a failure matching neither row is ignored. Example: failures for DestinationCountry
        /// and an unrelated instruction set only destinationCountryFecIndicator.
        /// </summary>
        internal static void MapExportFecFailuresToDeclarationHeader(Ids.exportDeclaration exportDeclaration, SadHeader sadHeader)
        {
            foreach (FecFailure fecFailure in sadHeader.FecFailures)
            {
                // The lookup row is fetched again for every failure, and the checks are separate
                // ifs rather than else-if, so each failure is tested against both rows.
                if (fecFailure.FecInstruction == FecInstructionDataRow.DestinationCountry(sadHeader.PersistenceManager))
                {
                    exportDeclaration.destinationCountryFecIndicator= true;
                    // The value and its Specified flag are set together; the flag records that the
                    // value is present, apart from the value itself.
                    exportDeclaration.destinationCountryFecIndicatorSpecified = true;
                }
                if (fecFailure.FecInstruction == FecInstructionDataRow.TransportCountry(sadHeader.PersistenceManager))
                {
                    exportDeclaration.transportCountryFecIndicator= true;
                    exportDeclaration.transportCountryFecIndicatorSpecified = true;
                }
            }
        }

        /// <summary>
        /// Item failures map to three indicators, destination country, net mass and supplementary
        /// units, with the last two matched against the NetMassandStatVal and
        /// SupplementaryUnitsandStatVal rows.
        /// </summary>
        internal static void MapExportFecFailuresToDeclarationItem(Ids.exportItem exportitem, DeclarationItem declarationItem)
        {
            foreach (FecFailure fecFailure in declarationItem.FecFailures)
            {
                if (fecFailure.FecInstruction == FecInstructionDataRow.DestinationCountry(declarationItem.PersistenceManager))
                {
                    exportitem.destinationCountryFecIndicator = true;
                    exportitem.destinationCountryFecIndicatorSpecified = true;
                }
                if (fecFailure.FecInstruction == FecInstructionDataRow.NetMassandStatVal(declarationItem.PersistenceManager))
                {
                    exportitem.netMassFecIndicator = true;
                    exportitem.netMassFecIndicatorSpecified = true;
                }
                if (fecFailure.FecInstruction == FecInstructionDataRow.SupplementaryUnitsandStatVal(declarationItem.PersistenceManager))
                {
                    exportitem.supplementaryUnitsFecIndicator = true;
                    exportitem.supplementaryUnitsFecIndicatorSpecified = true;
                }
            }
        }

        /// <summary>
        /// The import header mirrors the export header, with the dispatch country in place of the
        /// destination country; the transport-country check is the same.
        /// </summary>
        internal static void MapImportFecFailuresToDeclarationHeader(Ids.importDeclaration importDeclaration, SadHeader sadHeader)
        {
            foreach (FecFailure fecFailure in sadHeader.FecFailures)
            {
                if (fecFailure.FecInstruction == FecInstructionDataRow.DispatchCountry(sadHeader.PersistenceManager))
                {
                    importDeclaration.dispatchCountryFecIndicator= true;
                    importDeclaration.dispatchCountryFecIndicatorSpecified = true;
                }
                if (fecFailure.FecInstruction == FecInstructionDataRow.TransportCountry(sadHeader.PersistenceManager))
                {
                    importDeclaration.transportCountryFecIndicator= true;
                    importDeclaration.transportCountryFecIndicatorSpecified = true;
                }
            }
        }

        /// <summary>
        /// Import items use the origin country where export items use the destination country; net
        /// mass and supplementary units are matched exactly as for exports.
        /// </summary>
        internal static void MapImportFecFailuresToDeclarationItem(Ids.importItem importItem, DeclarationItem declarationItem)
        {
            foreach (FecFailure fecFailure in declarationItem.FecFailures)
            {
                if (fecFailure.FecInstruction == FecInstructionDataRow.OriginCountry(declarationItem.PersistenceManager))
                {
                    importItem.originCountryFecIndicator = true;
                    importItem.originCountryFecIndicatorSpecified = true;
                }
                if (fecFailure.FecInstruction == FecInstructionDataRow.NetMassandStatVal(declarationItem.PersistenceManager))
                {
                    importItem.netMassFecIndicator = true;
                    importItem.netMassFecIndicatorSpecified = true;
                }
                if (fecFailure.FecInstruction == FecInstructionDataRow.SupplementaryUnitsandStatVal(declarationItem.PersistenceManager))
                {
                    importItem.supplementaryUnitsFecIndicator = true;
                    importItem.supplementaryUnitsFecIndicatorSpecified = true;
                }
            }
        }
	}
}
