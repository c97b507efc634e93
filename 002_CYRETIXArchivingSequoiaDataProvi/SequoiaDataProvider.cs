/*
 * Reads archive data for declarations, shipments and job costing through PetaPoco queries and maps
 * the summary rows into the data pocos the archive uses. Both agent-inventory lookups take the
 * first matching summary row and turn it into a shipment record, or return null when no row
 * matches. The hierarchy lookup folds joined declaration and item rows into one record per
 * declaration id, then loads documents for each record. The formatting helpers build the display
 * strings for UCRs, accounts and entry details, and the job costing lookup runs a header query
 * before an invoice-number query.
 */
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        /// <summary>
        /// Only the first row the query returns is used, so if several inventories match a CDS
        /// declaration, the rest are ignored. Master joins prefix and master number with a hyphen:
        /// prefix "125" and master "12345678" give "125-12345678", and a null prefix gives
        /// "-12345678".
        /// </summary>
        private ShipmentDataPoco GetAgentInventoryAssociatedToCdsDeclaration(IDatabase database, Guid cdsDeclarationId)
        {
            var query = Queries.GetAgentInventoryAssociatedToCdsDeclarationQuery(cdsDeclarationId);

            Logger.Debug(x => x.Message("About to query database to GetAgentInventoryAssociatedToCdsDeclaration for CdsDeclarationID: [{0}]" +
                                        "with Query [{1}]", cdsDeclarationId, query.SQL + ", " + query.Arguments));

            var agentInventorySummary = database.FirstOrDefault<AgentInventorySummaryPoco>(query);

            if (agentInventorySummary == null)
            {
                Logger.Debug(x => x.Message("No Agent Inventory found associated with DeclarationID: [{0}]", cdsDeclarationId));
                return null;
            }

            Logger.Debug(x => x.Message("Mapping AgentInventory information for AgentInventoryID: [{0}]", agentInventorySummary.AgentInventoryId));
            return new ShipmentDataPoco
            {
                ShipmentId = agentInventorySummary.AgentInventoryId,
                Type = "Import Inventory",
                Master = string.Format("{0}-{1}", agentInventorySummary.AirWaybillPrefix, agentInventorySummary.AirWaybillMaster),
                House = agentInventorySummary.AirWaybillHouse,
                Split = agentInventorySummary.AirWaybillSplitReference,
                CreatedOn = agentInventorySummary.CreatedOn
            };
        }

        /// <summary>
        /// Mirrors the CDS lookup but uses the declaration query. Both lookups label the result
        /// "Import Inventory" and build Master the same way.
        /// </summary>
        private ShipmentDataPoco GetAgentInventoryAssociatedToDeclaration(IDatabase database, Guid declarationId)
        {
            var query = Queries.GetAgentInventoryAssociatedToDeclarationQuery(declarationId);

            Logger.Debug(x => x.Message("About to query database to GetAgentInventoryAssociatedToDeclaration for DeclarationID: [{0}]" +
                                        "with Query [{1}]", declarationId, query.SQL + ", " + query.Arguments));

            var agentInventorySummary = database.FirstOrDefault<AgentInventorySummaryPoco>(query);

            if (agentInventorySummary == null)
            {
                Logger.Debug(x => x.Message("No Agent Inventory found associated with DeclarationID: [{0}]", declarationId));
                return null;
            }

            Logger.Debug(x => x.Message("Mapping AgentInventory information for AgentInventoryID: [{0}]", agentInventorySummary.AgentInventoryId));
            return new ShipmentDataPoco
            {
                ShipmentId = agentInventorySummary.AgentInventoryId,
                Type = "Import Inventory",
                Master = string.Format("{0}-{1}", agentInventorySummary.AirWaybillPrefix, agentInventorySummary.AirWaybillMaster),
                House = agentInventorySummary.AirWaybillHouse,
                Split = agentInventorySummary.AirWaybillSplitReference,
                CreatedOn = agentInventorySummary.CreatedOn
            };
        }

        /// <summary>
        /// Fetch hands each joined row to Combiner, which adds rows to the local declarations list.
        /// The returned list is in order of each id's first appearance in the result set.
        /// </summary>
        private IList<DeclarationDataPoco> GetHierarchyForDeclarations(IDatabase database, IEnumerable<Guid> declarationIds)
        {
            Logger.Debug(x => x.Message("About to invoke database to fetch declaration details for [{0}] Declaration(s)", declarationIds.Count()));

            var query = Queries.GetHierarchyForDeclarationsQuery(declarationIds);

            var declarations = new List<DeclarationDataPoco>();

            // joins each declaration row with its item's parties (the relator the Fetch below names)
            DeclarationSummaryPoco Combiner(DeclarationSummaryPoco d, DeclarationItemSummaryPoco i)
            {
                // Looks the id up with a linear search over the records built so far, so one
                // declaration's rows need not be adjacent. The cost grows with rows times
                // declarations.
                var declaration = declarations.FirstOrDefault(x => x.DeclarationId == d.DeclarationId);

                // Only the first row seen for an id sets the header fields. Later rows for the
                // same id add items and never overwrite those fields.
                if (declaration == null)
                {
                    declaration = new DeclarationDataPoco
                    {
                        DeclarationId = d.DeclarationId,
                        Type = "Declaration",
                        Mode = d.DeclarationType,
                        DeclarationUcr = FormatDucrAndDucrPart(d.DeclarationUcr, d.DeclarationUcrPartNumber),
                        MasterUcr = d.MasterUcr,
                        TraderReference = d.TraderReference,
                        AcceptanceDate = d.AcceptanceDate,
                        EntryDetails = FormatEntryDetails(d),
                        EntryDate = d.EntryDate,
                        MovementReferenceNumber = d.MovementReferenceNumber,
                        Consignor = FormatAccountNameAndShortCode(d.ConsignorShortCode, d.ConsignorName),
                        Consignee = FormatAccountNameAndShortCode(d.ConsigneeShortCode, d.ConsigneeName),
                        CreatedOn = d.CreatedOn,
                        Items = new List<DeclarationItemDataPoco>()
                    };

                    declarations.Add(declaration);
                }

                // A row without an item still creates or keeps the declaration, so a declaration
                // with no items comes back with an empty Items list.
                if (i != null)
                {
                    declaration.Items.Add(new DeclarationItemDataPoco
                    {
                        Consignor = FormatAccountNameAndShortCode(i.ConsignorShortCode, i.ConsignorName),
                        Consignee = FormatAccountNameAndShortCode(i.ConsigneeShortCode, i.ConsigneeName)
                    });
                }

                // The value returned here feeds only the list that Fetch builds, and that list is
                // discarded below.
                return d;
            }

            // The call is made for its side effect on declarations. Its own result is not used.
            database.Fetch<DeclarationSummaryPoco, DeclarationItemSummaryPoco, DeclarationSummaryPoco>(Combiner, query);

            foreach (var declaration in declarations)
            {
                // Records whose DeclarationId is null are still returned, but their Documents
                // property is never assigned here.
                if (!declaration.DeclarationId.HasValue)
                {
                    continue;
                }

                Logger.Debug(x => x.Message("About to fetch documents associated to DeclarationID: [{0}]", declaration.DeclarationId));
                // Issues one documents query per declaration, each with a single-id list.
                declaration.Documents = GetAssociatedDocuments(database, new List<Guid> { declaration.DeclarationId.Value });
            }

            return declarations;
        }

        /// <summary>
        /// Trims the DUCR and appends at most the first three trimmed characters of the part. For
        /// example, " ABC123 " with part "12345" gives "ABC123 / 123". A null or blank part gives
        /// just "ABC123". An empty DUCR returns an empty string even when a part exists.
        /// </summary>
        private string FormatDucrAndDucrPart(string ducr, string part)
        {
            if (string.IsNullOrEmpty(ducr))
            {
                return string.Empty;
            }

            var shortenedDucrCode = part?.Trim().Length > 3 ? part.Trim().Substring(0, 3) : part?.Trim();

            return string.Format("{0}{1}", ducr.Trim(), !string.IsNullOrEmpty(shortenedDucrCode) ? string.Format(" / {0}", shortenedDucrCode) : string.Empty);
        }

        /// <summary>
        /// The short code is bracketed and followed by a space. For example, "XY1" with "Name"
        /// gives "[XY1] Name", and no short code gives just "Name".
        /// </summary>
        private string FormatAccountNameAndShortCode(string shortCode, string name)
        {
            return string.Format("{0}{1}", !string.IsNullOrEmpty(shortCode) ? string.Format("[{0}] ", shortCode) : string.Empty, name);
        }

        /// <summary>
        /// Joins the trimmed EPU (cut to three characters), the trimmed entry number and the entry
        /// date with hyphens between present parts only. For example, EPU "1234" and entry "56789"
        /// without a date give "123-56789".
        /// </summary>
        private string FormatEntryDetails(DeclarationSummaryPoco declarationPoco)
        {
            var entryDetails = new StringBuilder();

            if (!string.IsNullOrEmpty(declarationPoco.Epu))
            {
                entryDetails.Append(declarationPoco.Epu.Trim().Length > 3 ? declarationPoco.Epu.Trim().Substring(0, 3) : declarationPoco.Epu.Trim());
            }

            if (!string.IsNullOrEmpty(declarationPoco.EntryNumber))
            {
                // The hyphen depends on the builder's length rather than on the EPU check. An
                // all-whitespace EPU appends nothing, so the entry number then starts the string.
                entryDetails.Append(string.Format("{0}", entryDetails.Length > 0 ? string.Format("-{0}", declarationPoco.EntryNumber.Trim()) : declarationPoco.EntryNumber.Trim()));
            }

            // DateTime.MinValue is treated as no date. The date uses the current culture's short
            // date pattern.
            if (declarationPoco.EntryDate.HasValue && declarationPoco.EntryDate.Value != DateTime.MinValue)
            {
                entryDetails.Append(string.Format("{0}", entryDetails.Length > 0 ? string.Format("-{0:d}", declarationPoco.EntryDate.Value) : declarationPoco.EntryDate.Value.ToString("d")));
            }

            return entryDetails.ToString();
        }

        /// <summary>
        /// Returns null unless a non-empty JobCostingHeaderID exists for the parent. Otherwise it
        /// pairs that id with the invoice numbers from a second query.
        /// </summary>
        private JobCostingSummaryPoco GetJobCostingInformation(IDatabase database, Guid jobCostingParentIdentifier)
        {
            var jobCostingHeaderIdQuery = Sql.Builder
                                             .Select("[JobCostingHeaderID]")
                                             .From("[JobCosting].[ConsignmentParentView]")
                                             .Where("[ParentID] = @0", jobCostingParentIdentifier);

            Logger.Debug(x => x.Message("About to execute query: [{0}] for ParentID: [{1}]", jobCostingHeaderIdQuery.SQL, jobCostingParentIdentifier));


            var jobCostingHeaderId = database.FirstOrDefault<Guid?>(jobCostingHeaderIdQuery);

            // A missing row and an all-zero Guid are both handled as no job costing.
            if (!jobCostingHeaderId.HasValue || jobCostingHeaderId.Value == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No job costing information found for ParentID: [{0}]", jobCostingParentIdentifier));
                return null;
            }

            // The invoice filters sit in the ON clause of a left join, so a parent with no live
            // numbered invoices still yields one row with a null number. InvoiceNumbers can
            // therefore contain a null entry.
            var salesInvoicesQuery = Sql.Builder
                                        .Select("[SI].[InvoiceCreditNoteNumber]")
                                        .From("[JobCosting].[ConsignmentParentView] [Parent]")
                                        .LeftJoin("[JobCosting].[ListSalesInvoiceView] [SI]")
                                        .On("[SI].[JobCostingHeaderId] = [Parent].[JobCostingHeaderID] AND [SI].[InvoiceCreditNoteNumber] IS NOT NULL AND [SI].[IsDeleted] = 0")
                                        .Where("[Parent].[ParentID] = @0", jobCostingParentIdentifier);

            Logger.Debug(x => x.Message("Job costing record found. Retrieving associated invoice numbers"));
            return new JobCostingSummaryPoco
            {
                JobCostingHeaderId = jobCostingHeaderId.Value,
                InvoiceNumbers = database.Fetch<string>(salesInvoicesQuery)
            };
        }
    }
}
