/*
 * Defaults an ISD or ISW declaration from a source declaration, as a defaulter with priority 60.
 * Representation is copied to an ISD whenever the source has one. The other defaults apply only
 * when the source is an OLI declaration or has an ACC response. In that case an ISD gets the
 * source's acceptance time, and every item of the target gets a previous document referencing the
 * source entry, with one item created if none exist.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// Declaration Defaulters for Supplementary Declaration type
    /// </summary>
    public class SupplementaryDeclarationDefaulter : IDeclarationDefaulter
    {
        public int Priority
        {
            get { return 60; }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            // Any other source type, including null, returns without change.
            if (!(objectToPopulateFrom is Declaration))
            {
                return;
            }

            var sourceDeclaration = objectToPopulateFrom as Declaration;

            if (sourceDeclaration.IsBusinessObjectNull())
            {
                return;
            }

            var persistenceManager = declarationToPopulate.PersistenceManager;

            // Representation is copied before the type filter below, so it applies even when the
            // later steps are skipped.
            if (declarationToPopulate.DeclarationType == DeclarationTypeDataRow.ISD(persistenceManager)
                && !sourceDeclaration.SadHeader.Representation.IsBusinessObjectNull())
            {
                declarationToPopulate.SadHeader.Representation = sourceDeclaration.SadHeader.Representation;
            }

            if (declarationToPopulate.DeclarationType != DeclarationTypeDataRow.ISD(persistenceManager)
                && declarationToPopulate.DeclarationType != DeclarationTypeDataRow.ISW(persistenceManager))
            {
                return;
            }

            // A non-OLI source must have at least one ACC response; otherwise no acceptance time
            // or previous document is added.
            if (sourceDeclaration.DeclarationType != DeclarationTypeDataRow.OLI(persistenceManager)
                && !sourceDeclaration.SadHeader.SadResponses.Any
                        (x => x.TypeOfResponse == ResponseTypeDataRow.ACC(persistenceManager)))
            {
                return;
            }

            if (declarationToPopulate.DeclarationType == DeclarationTypeDataRow.ISD(persistenceManager))
            {
                UpdateTaxPointAcceptanceTime(declarationToPopulate, sourceDeclaration, persistenceManager);
            }

            AddDefaultPreviousDocument(declarationToPopulate, sourceDeclaration, persistenceManager);
        }

        private static void UpdateTaxPointAcceptanceTime(Declaration declarationToPopulate, Declaration sourceDeclaration,
                                                         FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            // OLI sources supply the offline import's acceptance time, and other sources take it
            // from the last accepted response.
            declarationToPopulate.AcceptanceTime =
                sourceDeclaration.DeclarationType == DeclarationTypeDataRow.OLI(persistenceManager)
                    ? (DateTime?)sourceDeclaration.OfflineImport.AcceptanceTime
                    : sourceDeclaration.SadHeader.GetLastAcceptedResponse().AcceptanceTime;
        }

        private static void AddDefaultPreviousDocument(Declaration declarationToPopulate, Declaration sourceDeclaration,
                                                       FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            // An empty target gets one new item so that at least one previous document is created.
            if (declarationToPopulate.SadHeader.DeclarationItems.Count == 0)
            {
                declarationToPopulate.SadHeader.AddNewItem();
            }

            foreach (var declarationItem in declarationToPopulate.SadHeader.DeclarationItems)
            {
                AddPreviousDocument(declarationItem, sourceDeclaration, persistenceManager);
            }
        }

        private static void AddPreviousDocument(DeclarationItem declarationItem, Declaration sourceDeclaration, FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            var previousDocument = declarationItem.AddNewPreviousDocument();
            // The class and type are fixed lookup rows read through the persistence manager.
            previousDocument.PreviousDocumentClass = PreviousDocumentClassDataRow.InitialDeclarationOfGoodsUnderSimplifiedProcedures(persistenceManager);
            previousDocument.PreviousDocumentType = PreviousDocumentTypeDataRow.Other(persistenceManager);

            string entryEpu, entryNumber, entryDate;

            if (sourceDeclaration.DeclarationType == DeclarationTypeDataRow.OLI(persistenceManager))
            {
                entryEpu = sourceDeclaration.OfflineImport.EntryEpuNumber;
                entryNumber = sourceDeclaration.OfflineImport.EntryNumber;
                entryDate = sourceDeclaration.OfflineImport.EntryTime.ToString("dd/MM/yyyy");
            }
            else
            {
                var response = sourceDeclaration.SadHeader.GetLastAcceptedResponse();
                entryEpu = response.EntryEpuNumber;
                entryNumber = response.EntryNumber;
                entryDate = response.DateOfEntry;
            }

            // The reference joins EPU, entry number and entry date with dashes. For example, EPU
            // 120, entry 1234567 and date D give 120-1234567-D. OLI entry times are formatted
            // dd/MM/yyyy, while other sources use the response's date text as stored.
            previousDocument.Reference = string.Format("{0}-{1}-{2}", entryEpu, entryNumber, entryDate);
        }
    }
}
