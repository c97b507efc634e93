/*
 * Builds the rows of a consolidation's job list, one per declaration, each showing whether its job
 * can be finalised and with what status caption. GetDataRows gathers rows from three declaration
 * kinds: standard declarations, CDS declarations and CDS offline export declarations. It only
 * takes those on shipments not pending disassociation, then orders them by job reference. Each
 * constructor stores its declaration and job header before computing the finalisation status,
 * because the status caption may need to read that declaration's status. The unique consignment
 * reference shown is built differently for each declaration kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Export.Properties;
using FensaFen.Persistence;
using BusinessObjectFunctions = CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectFunctions;
using ISequoiaEntityLookupService = CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService;

namespace CYRETIX.Sequoia.Client.Export.FinaliseConsolidation
{
    public class ConsolidationJobListDataRow
    {
        /// <summary>
        /// Set only by the two CDS constructors; GetStatusToDisplay uses it to turn a CDS status id
        /// into a description.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Assigned in every constructor before anything else reads it, since ShipmentReference,
        /// House, JobReference and CtStatus all read through it.
        /// </summary>
        public JobHeader JobHeader { get; private set; }
        /// <summary>
        /// Exactly one of these three declaration properties is assigned per row, depending on
        /// which constructor built it, and GetStatusToDisplay picks whichever is set.
        /// </summary>
        protected Declaration Declaration { get; private set; }
        protected CdsDeclaration CdsDeclaration { get; private set; }
        protected CdsOfflineExportDeclaration CdsOfflineExportDeclaration { get; private set; }

        public string ShipmentReference
        {
            get { return JobHeader.Shipment.ShipmentReference; }
        }

        public string House
        {
            get { return JobHeader.Shipment.House; }
        }

        public bool IsFinalisable { get; private set; }

        public string JobReference
        {
            get { return JobHeader.JobReference;}
        }

        public string DeclarationUcr { get; private set; }

        public string CtStatus
        {
            get { return JobHeader.CommunityTransitStatus.Code; }
        }

        public string ConsignmentStatus { get; private set; }

        /// <summary>
        /// The declaration must be assigned before DetermineFinalisationStatus runs, because a
        /// prohibiting status formats its caption from this declaration.
        /// </summary>
        public ConsolidationJobListDataRow(Declaration declaration)
        {
            Declaration = declaration;
            JobHeader = Declaration.JobHeader;
            DetermineFinalisationStatus();
            // For the OLE declaration type the reference comes from the offline entry. Otherwise
            // it comes from the SAD header, and if that header is also absent DeclarationUcr stays
            // unset.
            if (Declaration.DeclarationType == DeclarationType.OLE(declaration.PersistenceManager))
            {
                // A part number is appended after a slash only when present, so reference ABC with
                // part 1 gives ABC/1 and with no part gives ABC.
                DeclarationUcr = string.IsNullOrEmpty(Declaration.OfflineEntry.PartNumber) ? 
                    Declaration.OfflineEntry.ConsignmentReference : 
                    Declaration.OfflineEntry.ConsignmentReference + "/" + Declaration.OfflineEntry.PartNumber;
            }
            else if (!Declaration.SadHeader.IsBusinessObjectNull())
            {
                DeclarationUcr = string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber) ?
                    Declaration.SadHeader.DeclarationUcr :
                    Declaration.SadHeader.DeclarationUcr + "/" + Declaration.SadHeader.DeclartionUcrPartNumber;
            }
        }

        public ConsolidationJobListDataRow(CdsDeclaration declaration, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            CdsDeclaration = declaration;
            JobHeader = CdsDeclaration.JobHeader;
            DetermineFinalisationStatus();
            // The same slash rule as for standard declarations, applied to the CDS declaration's
            // own reference fields.
            DeclarationUcr = string.IsNullOrEmpty(CdsDeclaration.DeclarationUcrPartNumber) ?
                    CdsDeclaration.DeclarationUcr :
                    CdsDeclaration.DeclarationUcr + "/" + CdsDeclaration.DeclarationUcrPartNumber;
        }

        public ConsolidationJobListDataRow(CdsOfflineExportDeclaration declaration, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            CdsOfflineExportDeclaration = declaration;
            JobHeader = CdsOfflineExportDeclaration.JobHeader;
            DetermineFinalisationStatus();
            // Offline export declarations supply a single consignment reference with no part
            // number to append.
            DeclarationUcr = CdsOfflineExportDeclaration.UniqueConsignmentReference;
        }

        /// <summary>
        /// Maps the job header's finalisation result to the row's IsFinalisable flag and the
        /// caption shown in the consignment status column.
        /// </summary>
        private void DetermineFinalisationStatus()
        {
            switch (JobHeader.DetermineFinalisationStatus())
            {
                case JobHeaderFinalisationStatus.Ok:
                    {
                        IsFinalisable = true;
                        ConsignmentStatus = Resources.JobFinalisationStatusOkCaption;
                        break;
                    }
                case JobHeaderFinalisationStatus.NotDeclared:
                    {
                        IsFinalisable = false;
                        ConsignmentStatus = Resources.JobFinalisationStatusNotDeclaredCaption;
                        break;
                    }
                case JobHeaderFinalisationStatus.DeclarationStatusPreventsFinalisation:
                    {
                        IsFinalisable = false;
                        // Only this case fills a placeholder in its caption, inserting the
                        // declaration's status description.
                        ConsignmentStatus = string.Format(Resources.JobFinalisationStatusDeclarationProhibitsCaption, GetStatusToDisplay());
                        break;
                    }
                case JobHeaderFinalisationStatus.DepOk:
                    {
                        IsFinalisable = true;
                        ConsignmentStatus = Resources.JobFinalisationStatusDepOkCaption;
                        break;
                    }
                case JobHeaderFinalisationStatus.DepStatusPreventsFinalisation:
                    {
                        IsFinalisable = false;
                        ConsignmentStatus = Resources.JobFinalisationStatusDepStatusProhibitsCaption;
                        break;
                    }
                case JobHeaderFinalisationStatus.GoodsNotYetArrived:
                    {
                        IsFinalisable = false;
                        ConsignmentStatus = Resources.JobFinalisationGoodsNotArrivedCaption;
                        break;
                    }
                // Any result not matched above is treated as finalisable and shown with the OK
                // caption.
                default:
                    {
                        IsFinalisable = true;
                        ConsignmentStatus = Resources.JobFinalisationStatusOkCaption;
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks the standard declaration first, then the offline export one, then the CDS one,
        /// and returns an empty string when none is set. The standard path reads the description
        /// directly, while the two CDS paths look it up by status id.
        /// </summary>
        private string GetStatusToDisplay()
        {
            if (!Declaration.IsBusinessObjectNull())
                return Declaration.DeclarationStatus.Description;
            if (!CdsOfflineExportDeclaration.IsBusinessObjectNull())
            {
                // Fetches one status lookup whose Id equals the declaration's status id, formatted
                // into a filter string.
                return m_SequoiaEntityLookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(
                    string.Format("Id = '{0}'", CdsOfflineExportDeclaration.DeclarationStatusID)).Description;
            }
            if (!CdsDeclaration.IsBusinessObjectNull())
                return m_SequoiaEntityLookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(
                    string.Format("Id = '{0}'", CdsDeclaration.DeclarationStatusID)).Description;
            return string.Empty;
        }

        /// <summary>
        /// Each source list is sorted with non-finalisable rows first. The final OrderBy is stable,
        /// so for rows sharing a job reference the standard rows stay ahead of CDS rows, which stay
        /// ahead of offline rows.
        /// </summary>
        public static List<ConsolidationJobListDataRow> GetDataRows(Consolidation consolidation, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            List<ConsolidationJobListDataRow> chiefRows = GetChiefDataRows(consolidation);
            List<ConsolidationJobListDataRow> cdsRows = GetCdsDataRows(consolidation, sequoiaEntityLookupService);
            List<ConsolidationJobListDataRow> cdsOleRows = GetCdsOleDataRows(consolidation, sequoiaEntityLookupService);
            var allRows = new List<ConsolidationJobListDataRow>();
            allRows.AddRange(chiefRows);
            allRows.AddRange(cdsRows);
            allRows.AddRange(cdsOleRows);
            return allRows.OrderBy(x => x.JobReference).ToList();
        }

        /// <summary>
        /// A declaration reachable through more than one shipment or job is grouped by its id, and
        /// only the first instance met becomes a row.
        /// </summary>
        private static List<ConsolidationJobListDataRow> GetCdsOleDataRows(Consolidation consolidation, ISequoiaEntityLookupService entityLookupService)
        {
            var rows = (from shipment in consolidation.Shipments
                        from job in shipment.JobHeaders
                        from cdsDeclaration in job.CdsOfflineExportDeclarations
                        where !(shipment.IsPendingDisassociation)
                        select cdsDeclaration)
                        .GroupBy(declaration => declaration.CdsOfflineExportDeclarationID)
                        .Select(groupedDeclarations => groupedDeclarations.First())
                        .ToList()
                        .Select(declaration => new ConsolidationJobListDataRow(declaration, entityLookupService))
                        .ToList();
            // Comparing the flags puts false before true, so rows that cannot be finalised come
            // first.
            rows.Sort((x, y) => x.IsFinalisable.CompareTo(y.IsFinalisable));
            return rows;
        }

        private static List<ConsolidationJobListDataRow> GetCdsDataRows(Consolidation consolidation, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            // Each matching CDS declaration yields a row, except those whose internal declaration
            // type id equals the fixed GUID below.
            var declarationRows = (from shipment in consolidation.Shipments
                                   from job in shipment.JobHeaders
                                   from cdsDeclaration in job.CdsDeclarations
                                   where
                                       !(shipment.IsPendingDisassociation)
                                   where
                                       cdsDeclaration.InternalDeclarationTypeID != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF")
                                   select cdsDeclaration).ToList()
                                   .Select(declaration => new ConsolidationJobListDataRow(declaration, sequoiaEntityLookupService))
                                    .ToList();
            declarationRows.Sort((x, y) => x.IsFinalisable.CompareTo(y.IsFinalisable));
            return declarationRows;
        }

        private static List<ConsolidationJobListDataRow> GetChiefDataRows(Consolidation consolidation)
        {
            // Declarations of the ESD type are left out. The rest are grouped by declaration id,
            // so each one appears once even if several jobs reference it.
            var declarationRows = (from shipment in consolidation.Shipments
                                   from job in shipment.JobHeaders
                                   from declaration in job.Declarations
                                   where
                                       !(shipment.IsPendingDisassociation)
                                   where
                                       declaration.DeclarationType != DeclarationType.ESD(consolidation.PersistenceManager)
                                   select declaration)
                                   .GroupBy(declaration => declaration.DeclarationID)
                                   .Select(groupedDeclarations => groupedDeclarations.First())
                                   .ToList()
                                   .Select(declaration => new ConsolidationJobListDataRow(declaration))
                                   .ToList();
            // As with the other lists, this orders non-finalisable rows ahead of finalisable ones.
            declarationRows.Sort((x, y) => x.IsFinalisable.CompareTo(y.IsFinalisable));
            return declarationRows;
        }
    }
}
