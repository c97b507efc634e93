/*
 * Groups worksheet rows into numbered items. Rows not flagged KeepSeparate are visited in
 * line-number order, and each one's hash from HashCalculator selects candidate items with the same
 * hash. The row joins the first candidate whose nine subordinate collections (taxlines, packages,
 * documents and so on) would each hold at most 99 unique entries after the merge; otherwise it
 * starts a new item. Each item's accumulated unique entries live in a private ItemMetaData record
 * and are compared by SubordinateHash. Rows flagged KeepSeparate are then appended as single-row
 * items, numbered after the merged items from the same counter.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowSubordinateMetaData;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetRowOrganise
{
    public class WorksheetRowOrganiser
    {
        /// <summary>
        /// Factory used to create every IOrganisedCdsWorksheetItem returned, both merged and
        /// separate.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public WorksheetRowOrganiser( IDomainEntitiesProvider domainEntitiesProvider )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }        

        public IList<IOrganisedCdsWorksheetItem> OrganiseRows( IList<IOrganisableCdsWorksheetRow> rowsToOrganise )
        {
            // Sorting by line number means lower-numbered rows create items first, so later rows
            // merge into them rather than the reverse.
            var listOfRows = rowsToOrganise.Where( x => !x.KeepSeparate ).OrderBy( x =>x.Row.LineNumber ).Select( x => x.Row ).ToList();

            var hashCalculator = new HashCalculator();

            // Shared by both loops and pre-incremented before each use, so numbering starts at 1
            // and has no gaps: for example, three merged items take 1 to 3, and two kept-separate
            // rows then take 4 and 5.
            var itemNumber = 0;
            // Kept in creation order, which fixes both the order in which merge candidates are
            // tried and the order of the returned items.
            IList<ItemMetaData> itemsInOrganisedList = new List<ItemMetaData>();

            foreach( var worksheetRow in listOfRows )
            {
                var currentRowHash = hashCalculator.GetWorksheetRowHash( worksheetRow );

                // Only items whose stored hash equals this row's hash are candidates; rows with
                // different hashes never share an item.
                var possibleMatches = itemsInOrganisedList.Where( x => x.HashCode == currentRowHash ).ToList();
                // On failure no item has been changed, so a new item can be created without
                // undoing anything.
                if (!TryMergeWorksheetRowWithExistingItem(worksheetRow, possibleMatches))
                {
                    itemsInOrganisedList.Add(CreateNewItemMetadata(currentRowHash, ++itemNumber, worksheetRow));
                }
            }

            // Unwraps the metadata records, giving the merged items in creation order; separate
            // items are appended after them.
            var itemsToReturn = itemsInOrganisedList.Select(x => x.WorksheetItem).ToList();
            // These rows are never hashed or merged, and each becomes its own item even when it
            // matches another row.
            foreach (var worksheetRow in rowsToOrganise.Where(x => x.KeepSeparate).OrderBy( x => x.Row.LineNumber).Select(x => x.Row).ToList())
            {
                var seperateItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IOrganisedCdsWorksheetItem>();
                seperateItem.ItemNumber = ++itemNumber;
                seperateItem.Rows = new List<ICdsWorksheetRow> { worksheetRow };

                itemsToReturn.Add(seperateItem);
            }

            return itemsToReturn;
        }

        /// <summary>
        /// Tries candidates in list order and merges into the first one that passes all nine
        /// limits. Each check builds only the entries not yet in the item and fails if existing
        /// plus new would exceed 99; for example, 95 stored taxlines plus 4 new gives 99 and
        /// passes, while 5 new gives 100 and moves on to the next candidate. Nothing is written
        /// until every check passes, so a rejected candidate is left as it was.
        /// </summary>
        private bool TryMergeWorksheetRowWithExistingItem( ICdsWorksheetRow worksheetRow, IList<ItemMetaData> existingItems )
        {
            foreach( var itemMetaData in existingItems )
            {
                var tempTaxlines = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsTaxline, TaxlineMetaData>(worksheetRow.Taxlines, itemMetaData.UniqueTaxlines);
                if( tempTaxlines.Count + itemMetaData.UniqueTaxlines.Count <= 99)
                {
                    var tempPackages = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsPackage, PackageMetaData>(worksheetRow.Packages, itemMetaData.UniquePackages);
                    if (tempPackages.Count + itemMetaData.UniquePackages.Count <= 99)
                    {
                        var tempDocuments = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsDocumentCertificateAuthorisationReference, DocumentCertificateAuthorisationMetaData>(worksheetRow.DocumentCertificateAuthorisationReferences, itemMetaData.UniqueDocuments);
                        if (tempDocuments.Count + itemMetaData.UniqueDocuments.Count <= 99)
                        {
                            var tempAdditionalInformation = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsAdditionalInformation, AdditionalInformationMetaData>( worksheetRow.AdditionalInformation, itemMetaData.UniqueAdditionalInformation );
                            if (tempAdditionalInformation.Count + itemMetaData.UniqueAdditionalInformation.Count <= 99)
                            {
                                var tempPreviousDocuments = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsPreviousDocument, PreviousDocumentMetaData>( worksheetRow.PreviousDocuments, itemMetaData.UniquePreviousDocuments );
                                if (tempPreviousDocuments.Count + itemMetaData.UniquePreviousDocuments.Count <= 99)
                                {
                                    var tempAdditionsDeductions = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsAdditionsDeductions, AdditionDeductionMetaData>( worksheetRow.AdditionsAndDeductions, itemMetaData.UniqueAdditionsDeductions );
                                    if (tempAdditionsDeductions.Count + itemMetaData.UniqueAdditionsDeductions.Count <= 99)
                                    {
                                        var tempAdditionalFiscalReferences = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsFiscalReference, AdditionalFiscalReferenceMetaData>( worksheetRow.FiscalReferences, itemMetaData.UniqueAdditionalFiscalReferences );
                                        if (tempAdditionalFiscalReferences.Count + itemMetaData.UniqueAdditionalFiscalReferences.Count <= 99)
                                        {
                                            var tempAdditionalSupplyChainActors = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsSupplyChainActor, AdditionalSupplyChainActorMetaData>( worksheetRow.SupplyChainActors, itemMetaData.UniqueAdditionalSupplyChainActors );
                                            if (tempAdditionalSupplyChainActors.Count + itemMetaData.UniqueAdditionalSupplyChainActors.Count <= 99)
                                            {
                                                var tempContainers = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsContainer, ContainerMetaData>( worksheetRow.Containers, itemMetaData.UniqueContainers );
                                                if (tempContainers.Count + itemMetaData.UniqueContainers.Count <= 99)
                                                {
                                                    // The row's subordinate entries are not copied into
                                                    // the item here; only the row is attached, and the
                                                    // metadata lists record which hashes the item now
                                                    // covers.
                                                    itemMetaData.WorksheetItem.Rows.Add( worksheetRow );

                                                    // Stored so that later rows checked against this
                                                    // item count these entries as already present rather
                                                    // than as new.
                                                    itemMetaData.UniqueTaxlines.AddRange( tempTaxlines );
                                                    itemMetaData.UniquePackages.AddRange( tempPackages );
                                                    itemMetaData.UniqueDocuments.AddRange( tempDocuments );
                                                    itemMetaData.UniqueAdditionalInformation.AddRange( tempAdditionalInformation );
                                                    itemMetaData.UniquePreviousDocuments.AddRange( tempPreviousDocuments );
                                                    itemMetaData.UniqueAdditionsDeductions.AddRange( tempAdditionsDeductions );
                                                    itemMetaData.UniqueAdditionalFiscalReferences.AddRange( tempAdditionalFiscalReferences );
                                                    itemMetaData.UniqueAdditionalSupplyChainActors.AddRange( tempAdditionalSupplyChainActors );
                                                    itemMetaData.UniqueContainers.AddRange( tempContainers );
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when there are no same-hash candidates or when every candidate would exceed
            // a limit.
            return false;
        }

        /// <summary>
        /// Seeds an item from a single row. Each unique list is built against an empty list, so
        /// every subordinate entry of the row is recorded. The 99-entry limit is checked only when
        /// merging, so a row carrying more than that still starts an item.
        /// </summary>
        private ItemMetaData CreateNewItemMetadata( int currentRowHash, int itemNumber, ICdsWorksheetRow worksheetRow )
        {
            var newWorksheetItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IOrganisedCdsWorksheetItem>();
            newWorksheetItem.ItemNumber = itemNumber;
            newWorksheetItem.Rows = new List<ICdsWorksheetRow> {worksheetRow};

            return
                new ItemMetaData
                {
                    WorksheetItem = newWorksheetItem, 
                    HashCode = currentRowHash, 
                    UniqueTaxlines = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsTaxline, TaxlineMetaData>( worksheetRow.Taxlines, new List<TaxlineMetaData>() ),
                    UniquePackages = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsPackage, PackageMetaData>( worksheetRow.Packages, new List<PackageMetaData>() ),
                    UniquePreviousDocuments = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsPreviousDocument, PreviousDocumentMetaData>( worksheetRow.PreviousDocuments, new List<PreviousDocumentMetaData>() ),
                    UniqueDocuments = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsDocumentCertificateAuthorisationReference, DocumentCertificateAuthorisationMetaData>( worksheetRow.DocumentCertificateAuthorisationReferences, new List<DocumentCertificateAuthorisationMetaData>() ),
                    UniqueAdditionalInformation = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsAdditionalInformation, AdditionalInformationMetaData>( worksheetRow.AdditionalInformation, new List<AdditionalInformationMetaData>() ),
                    UniqueAdditionsDeductions = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsAdditionsDeductions, AdditionDeductionMetaData>( worksheetRow.AdditionsAndDeductions, new List<AdditionDeductionMetaData>() ),
                    UniqueContainers = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsContainer, ContainerMetaData>( worksheetRow.Containers, new List<ContainerMetaData>() ),
                    UniqueAdditionalSupplyChainActors = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsSupplyChainActor, AdditionalSupplyChainActorMetaData>( worksheetRow.SupplyChainActors, new List<AdditionalSupplyChainActorMetaData>() ),
                    UniqueAdditionalFiscalReferences = GetUniqueSubordinateRows<Sequoia.Common.Domain.Entities.Cds.ICdsFiscalReference, AdditionalFiscalReferenceMetaData>( worksheetRow.FiscalReferences, new List<AdditionalFiscalReferenceMetaData>() ),
                };
        }

        /// <summary>
        /// Returns wrappers for those entries in itemsToAdd whose SubordinateHash matches no entry
        /// in the existing list; it does not change either input.
        /// </summary>
        private List<TSubordinateType> GetUniqueSubordinateRows<TDomainType, TSubordinateType>( IList<TDomainType> itemsToAdd, IList<TSubordinateType> existingItemUniqueDocuments )
            where TDomainType : Sequoia.Common.Domain.Entities.ISequoiaEntity
            where TSubordinateType : SuboridinateItemMetaDataBase<TDomainType>, new()
        {
            var listToReturn = new List<TSubordinateType>();
            foreach( var itemToAdd in itemsToAdd )
            {
                // The new() constraint lets a wrapper be created for each entity, and
                // SetSubordinateItem attaches the entity before its SubordinateHash is read.
                var subordinateMetaData = new TSubordinateType();
                subordinateMetaData.SetSubordinateItem( itemToAdd );
                // Each entry is compared only with the existing list, not with entries already
                // collected in this call, so two equal entries within one row are both returned.
                // All is true on an empty list, so every entry passes when nothing exists yet.
                if( existingItemUniqueDocuments.All( x => x.SubordinateHash != subordinateMetaData.SubordinateHash ) )
                {
                    listToReturn.Add( subordinateMetaData );
                }
            }

            return listToReturn;
        }

        /// <summary>
        /// Per-item working state used only during OrganiseRows: the item being built, the hash
        /// that admits rows, and the unique subordinate entries merged so far.
        /// </summary>
        private class ItemMetaData
        {
            public IOrganisedCdsWorksheetItem WorksheetItem { get; set; }
            /// <summary>
            /// Hash of the row that created the item. Rows merged later have the same value, since
            /// equality is required for them to be candidates.
            /// </summary>
            public int HashCode { get; set; }
            /// <summary>
            /// These unique lists grow only through merges, each capped at 99 by
            /// TryMergeWorksheetRowWithExistingItem unless the founding row already exceeded it.
            /// </summary>
            public List<TaxlineMetaData> UniqueTaxlines { get; set; }
            public List<PackageMetaData> UniquePackages { get; set; }
            public List<PreviousDocumentMetaData> UniquePreviousDocuments { get; set; }
            public List<DocumentCertificateAuthorisationMetaData> UniqueDocuments { get; set; }
            public List<AdditionDeductionMetaData> UniqueAdditionsDeductions { get; set; }
            public List<AdditionalInformationMetaData> UniqueAdditionalInformation { get; set; }
            public List<AdditionalFiscalReferenceMetaData> UniqueAdditionalFiscalReferences { get; set; }
            public List<AdditionalSupplyChainActorMetaData> UniqueAdditionalSupplyChainActors { get; set; }
            public List<ContainerMetaData> UniqueContainers { get; set; }
        }
    }
}
