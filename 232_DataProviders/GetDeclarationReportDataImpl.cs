/*
 * Builds declaration report objects for a set of declaration ids. It reads the ids of the items
 * belonging to those declarations, then loads rows from a report view by those item ids. Each row
 * is mapped into a DeclarationReport: first by matching property names, then by explicit
 * assignments. Several columns of the row hold delimited strings, and these are parsed into child
 * collections. All queries for one call share a single database instance. That instance is opened,
 * and disposed, inside GetDeclarationReportData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    internal class GetDeclarationReportDataImpl
    {
        /// <summary>
        /// Supplies a fresh IDatabase per public call; the instance is never kept beyond the using
        /// block that opens it.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Each instance creates its own logger, named after this class through reflection on the
        /// declaring type of the field initializer.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public GetDeclarationReportDataImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Get Declaration Report Data
        /// </summary>
        /// <param name="declarationIds"></param>
        /// <returns></returns>
        public IList<IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds)
        {
            // The using block disposes the database even when an exception is rethrown below.
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    // PetaPoco's CommandTimeout is in seconds, so every query on this database
                    // instance may run for up to ten minutes.
                    database.CommandTimeout = 600;
                    m_Logger.Debug(x => x.Message("Request to Get Declaration Report data for [{0}] declarations", declarationIds.Count()));
                    var declarationsDomain = new List<IDeclarationReport>();
                    // An argument that is already a List is used as it is rather than copied; it
                    // is only read here, never changed.
                    var declarationIdList = (declarationIds is List<Guid>) ? (declarationIds as List<Guid>) : declarationIds.ToList();
                    // An empty id list returns an empty result without touching the database.
                    if (declarationIds != null && !declarationIdList.Any())
                    {
                        return declarationsDomain;
                    }
                    // The query runs in two stages: declaration ids are resolved to item ids
                    // first, and the view is then filtered by item id rather than by declaration
                    // id.
                    var itemIdList = GetAssociatedDeclarationItemIds(database, declarationIdList);
                    var declarationReportViewPocos = GetDeclarationReportViewPocos(itemIdList, database);
                    // One report is built per view row, not per declaration, so several reports
                    // can carry the same Id when the view returns more than one row for a
                    // declaration.
                    foreach (DeclarationReportViewPoco reportViewPoco in declarationReportViewPocos)
                    {
                        IDeclarationReport declarationReportDomain = new DeclarationReport();
                        // ValueInjecter copies the properties whose names and types match;
                        // anything that differs in name or type is left to the explicit mapping
                        // below.
                        declarationReportDomain
                            .InjectFrom(reportViewPoco);
                        // The report Id comes from the row's DeclarationId, so it identifies the
                        // declaration, not the row or the item.
                        declarationReportDomain.Id = reportViewPoco.DeclarationId;
                        // DoCustomReportMapping must run after InjectFrom, so that its explicit
                        // values overwrite anything the convention copy set.
                        DoCustomReportMapping(declarationReportDomain, reportViewPoco);
                        // Each delimited string column is parsed on its own; a null or empty
                        // column becomes an empty list, never null.
                        IList<IDeclarationReportAiStatement> headerAiStatements = UpdateDeclarationReportAiStatements(reportViewPoco.HeaderAiStatements);
                        declarationReportDomain.HeaderAiStatements = headerAiStatements;
                        IList<IDeclarationReportProducedDocument> headerDocuments = UpdateDeclarationReportProducedDocuments(reportViewPoco.HeaderDocuments);
                        declarationReportDomain.HeaderDocuments = headerDocuments;
                        IList<IDeclarationReportAiStatement> itemAiStatements = UpdateDeclarationReportAiStatements(reportViewPoco.ItemAiStatements);
                        declarationReportDomain.ItemAiStatements = itemAiStatements;
                        IList<IDeclarationReportProducedDocument> itemDocuments = UpdateDeclarationReportProducedDocuments(reportViewPoco.ItemDocuments);
                        declarationReportDomain.ItemDocuments = itemDocuments;
                        IList<IDeclarationReportPreviousDocument> itemPreviousDocuments = UpdateDeclarationReportPreviousDocuments(reportViewPoco.ItemPreviousDocuments);
                        declarationReportDomain.ItemPreviousDocuments = itemPreviousDocuments;
                        IList<IDeclarationReportTaxLine> itemTaxlines = UpdateDeclarationReportTaxLines(reportViewPoco.ItemTaxlines);
                        declarationReportDomain.TaxLines = itemTaxlines;
                        var containers = UpdateDeclarationReportContainers(reportViewPoco.ItemContainers);
                        declarationReportDomain.Containers = containers;
                        declarationsDomain.Add(declarationReportDomain);
                    }

                    return declarationsDomain;
                }
                catch (Exception ex)
                {
                    // The error is logged, and the bare throw rethrows the same exception with its
                    // original stack trace.
                    m_Logger.Error(m => m.Message("Error while getting declaration report data").Exception(ex));
                    throw;
                }
            }
        }

        /// <summary>
        /// Get all Declaration's Item Ids
        /// </summary>
        /// <param name="database"></param>
        /// <param name="declarationIdList"></param>
        /// <returns></returns>
        private List<Guid> GetAssociatedDeclarationItemIds(IDatabase database, List<Guid> declarationIdList)
        {
            // Ids are queried in batches produced by GroupIdsIntoChunksOf2000, which keeps the
            // number of values in each IN clause bounded.
            var declarationChunks = declarationIdList.GroupIdsIntoChunksOf2000();
            var itemIdsAssocatiatedToDeclarations = new List<Guid>();
            foreach (var declarationIds in declarationChunks)
            {
                // PetaPoco expands the list parameter @0 into one parameter per id; the join
                // through SadHeader links each item to its declaration.
                var itemId = Sql.Builder.Select("ItemID").From("Declaration.Item").InnerJoin("Declaration.SadHeader SH").On("SH.SadHeaderID = Item.SadHeaderID").Where("SH.DeclarationID IN (@0)", declarationIds);
                var itemIdList = database.Fetch<Guid>(itemId);
                // Results from all batches are appended in the order they were fetched; duplicates
                // are not removed.
                itemIdsAssocatiatedToDeclarations.AddRange(itemIdList);
            }
            return itemIdsAssocatiatedToDeclarations;
        }

        /// <summary>
        /// Get Declaration Report Poco
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        private List<DeclarationReportViewPoco> GetDeclarationReportViewPocos(List<Guid> itemIdList, IDatabase database)
        {
            // The item ids are batched the same way as the declaration ids, for the same reason.
            var itemChunks = itemIdList.GroupIdsIntoChunksOf2000();
            var declarationViewPocos = new List<DeclarationReportViewPoco>();

            foreach (var itemIds in itemChunks)
            {
                // The SQL starts with WHERE, so PetaPoco generates the SELECT and FROM from the
                // mapping of DeclarationReportViewPoco.
                var declarationViewChunkPocos = database.Fetch<DeclarationReportViewPoco>("WHERE [ItemID] IN (@0)", itemIds);
                declarationViewPocos.AddRange(declarationViewChunkPocos);
            }
            return declarationViewPocos;
        }

        /// <summary>
        /// Update report containers property with values from available containers property
        /// </summary>
        /// <param name="itemContainers">itemContainers</param>
        /// <returns>Containers</returns>
        private IList<string> UpdateDeclarationReportContainers(string itemContainers)
        {
            // A null or empty column yields an empty list, so callers never receive null.
            if (string.IsNullOrEmpty(itemContainers))
            {
                return new List<string>();
            }
            // Splits on character code 182, the row separator; RemoveEmptyEntries drops the empty
            // pieces that consecutive or trailing separators would produce.
            return itemContainers.Split(new[] { Convert.ToChar(182) }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Update taxline data in Declaration Report using string 'item taxline'. 
        /// In item taxline string data is separated by '$' (Tax Type$Base Amount$Base Quantity$Tax Rate$Override Code$Tax Amount$Method Of Payment)
        /// in one row separated by '¶' (TaxType1$BaseAmount1$BaseQuantity1$TaxRate1$OverrideCode1$TaxAmount1$MethodOfPayment1¶TaxType2$BaseAmount2$BaseQuantity2$TaxRate2$OverrideCode2$TaxAmount2$MethodOfPayment2)
        /// </summary>
        /// <param name="itemTaxlines">itemTaxlines</param>
        /// <returns>Taxline Collection</returns>
        private IList<IDeclarationReportTaxLine> UpdateDeclarationReportTaxLines(string itemTaxlines)
        {
            // A null or empty column returns an empty collection, which skips all parsing.
            if (string.IsNullOrEmpty(itemTaxlines))
            {
                return new List<IDeclarationReportTaxLine>();
            }

            IList<IDeclarationReportTaxLine> taxlines = new List<IDeclarationReportTaxLine>();
            // Rows are split on character code 182, and empty rows are dropped.
            var itemTaxlinesList = itemTaxlines.Split(new[] { Convert.ToChar(182) }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string itemTaxline in itemTaxlinesList)
            {
                // Fields are split on '$' without removing empties, so each position is kept. For
                // example, "VAT$100$1$20$$20$X" gives an OverrideCode of "", with the other fields
                // in order.
                var itemTaxlineArray = itemTaxline.Split('$');
                IDeclarationReportTaxLine taxline = new DeclarationReport.DeclarationReportTaxLine();
                // Every row needs at least seven '$'-separated fields, or indexing throws. Any
                // fields past the seventh are ignored, and all values stay strings.
                taxline.TaxType = itemTaxlineArray[0];
                taxline.BaseAmount = itemTaxlineArray[1];
                taxline.BaseQuantity = itemTaxlineArray[2];
                taxline.TaxRate = itemTaxlineArray[3];
                taxline.OverrideCode = itemTaxlineArray[4];
                taxline.Amount = itemTaxlineArray[5];
                taxline.MethodOfPayment = itemTaxlineArray[6];
                taxlines.Add(taxline);
            }
            return taxlines;
        }

        /// <summary>
        /// Update previous document data in Declaration Report using string 'itemPreviousDocuments'. 
        /// In item Previous Document string data is separated by '$' (Class$Type$Reference)
        /// in one row separated by '¶' (Class1$Type1$Reference1¶Class2$Type2$Reference2)
        /// </summary>
        /// <param name="itemPreviousDocuments">itemPreviousDocuments</param>
        /// <returns>itemPreviousDocumentCollection</returns>
        private IList<IDeclarationReportPreviousDocument> UpdateDeclarationReportPreviousDocuments(string itemPreviousDocuments)
        {
            // A null or empty column returns an empty collection.
            if (string.IsNullOrEmpty(itemPreviousDocuments))
            {
                return new List<IDeclarationReportPreviousDocument>();
            }

            IList<IDeclarationReportPreviousDocument> previousDocuments = new List<IDeclarationReportPreviousDocument>();
            // Rows are split on character code 182, and empty rows are dropped.
            var itemPreviousDocumentList = itemPreviousDocuments.Split(new[] { Convert.ToChar(182) }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string itemPreviousDocument in itemPreviousDocumentList)
            {
                // Each row needs at least three '$'-separated fields: class, type and reference.
                // Extra fields are ignored, and a shorter row makes the indexing throw.
                var itemPreviousDocumentArray = itemPreviousDocument.Split('$');
                IDeclarationReportPreviousDocument previousDocument = new DeclarationReport.DeclarationReportPreviousDocument();
                previousDocument.Class = itemPreviousDocumentArray[0];
                previousDocument.Type = itemPreviousDocumentArray[1];
                previousDocument.Reference = itemPreviousDocumentArray[2];
                previousDocuments.Add(previousDocument);
            }
            return previousDocuments;
        }

        /// <summary>
        /// Update produced document data in Declaration Report using string 'itemDocuments'. 
        /// In item Documents string data is separated by '$' (Code$Status$Reference$Part$Quantity$Reason)
        /// in one row separated by '¶' (Code1$Status1$Reference1$Part1$Quantity1$Reason1¶Code2$Status2$Reference2$Part2$Quantity2$Reason2)
        /// </summary>
        /// <param name="documents">itemDocuments</param>
        /// <returns>itemDocumentCollection</returns>
        private IList<IDeclarationReportProducedDocument> UpdateDeclarationReportProducedDocuments(string documents)
        {
            // A null or empty column returns an empty collection.
            if (string.IsNullOrEmpty(documents))
            {
                return new List<IDeclarationReportProducedDocument>();
            }

            IList<IDeclarationReportProducedDocument> producedDocuments = new List<IDeclarationReportProducedDocument>();
            // Rows are split on character code 182, and empty rows are dropped.
            var documentList = documents.Split(new[] { Convert.ToChar(182) }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string document in documentList)
            {
                // Each row needs at least six '$'-separated fields, in the order code, status,
                // reference, part, quantity, reason. A shorter row throws, and extra fields are
                // ignored.
                var documentArray = document.Split('$');
                IDeclarationReportProducedDocument ProducedDocument = new DeclarationReport.DeclarationReportProducedDocument();
                ProducedDocument.Code = documentArray[0];
                ProducedDocument.Status = documentArray[1];
                ProducedDocument.Reference = documentArray[2];
                ProducedDocument.Part = documentArray[3];
                ProducedDocument.Quantity = documentArray[4];
                ProducedDocument.Reason = documentArray[5];
                producedDocuments.Add(ProducedDocument);
            }
            return producedDocuments;
        }

        /// <summary>
        /// Update AI Statement data in Declaration Report using string 'aiStatement'. 
        /// String Data is separated by '$' (Code$Text)
        /// in one row separated by '¶' (Code1$Text1¶Code2$Text2)
        /// </summary>
        /// <param name="aiStatement">aiStatement</param>
        /// <returns>aiStatementCollection</returns>
        private IList<IDeclarationReportAiStatement> UpdateDeclarationReportAiStatements(string aiStatement)
        {
            // A null or empty column returns an empty collection.
            if (string.IsNullOrEmpty(aiStatement))
            {
                return new List<IDeclarationReportAiStatement>();
            }
            IList<IDeclarationReportAiStatement> aiStatements = new List<IDeclarationReportAiStatement>();
            // Rows are split on character code 182, and empty rows are dropped.
            var aiStatementArray = aiStatement.Split(new[] { Convert.ToChar(182) }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string aiData in aiStatementArray)
            {
                var aiStatementData = aiData.Split('$');
                IDeclarationReportAiStatement aiStatementDatum = new DeclarationReport.DeclarationReportAiStatement();
                aiStatementDatum.Code = aiStatementData[0];
                // Unlike the other parsers, this one accepts a row with no '$'. "ABC" gives Code
                // "ABC" and Text "". "A$B$C" gives Text "B", and "C" is dropped.
                aiStatementDatum.Text = (aiStatementData.Length>1) ? aiStatementData[1] : string.Empty;
                aiStatements.Add(aiStatementDatum);
            }
            return aiStatements;
        }

        /// <summary>
        /// Do Custom mapping on a DeclarationReport.
        /// </summary>
        /// <param name="declarationReportDomain"></param>
        /// <param name="reportViewPoco"></param>
        private void DoCustomReportMapping(IDeclarationReport declarationReportDomain, DeclarationReportViewPoco reportViewPoco)
        {
            // These assignments cover the properties that convention copying cannot fill: names
            // that differ (UserName to CreatedBy, Customer to CustomerName) and types that differ.
            declarationReportDomain.DeclarationCreatedOn = reportViewPoco.DeclarationCreatedOn;
            declarationReportDomain.CreatedBy = reportViewPoco.UserName;
            declarationReportDomain.DeclarationRepresentation = reportViewPoco.DeclarationRepresentation;
            declarationReportDomain.FreightApportionmentCode = reportViewPoco.FreightApportionmentCode;
            declarationReportDomain.InlandTransportMode = reportViewPoco.InlandTransportMode;
            declarationReportDomain.TransportMode = reportViewPoco.TransportMode;
            // The casts to decimal? convert the view's numeric values into the domain's nullable
            // decimal properties.
            declarationReportDomain.DiscountExchangeRate = (decimal?)reportViewPoco.DiscountExchangeRate;
            declarationReportDomain.DiscountPercent = (decimal?)reportViewPoco.DiscountPercent;
            declarationReportDomain.FreightChargeExchangeRate = (decimal?)reportViewPoco.FreightChargeExchangeRate;
            declarationReportDomain.GrossWeight = (decimal?)reportViewPoco.GrossWeight;
            declarationReportDomain.InsuranceExchangeRate = (decimal?)reportViewPoco.InsuranceExchangeRate;
            declarationReportDomain.InvoiceExchangeRate = (decimal?)reportViewPoco.InvoiceExchangeRate;
            declarationReportDomain.NetMass = (decimal?)reportViewPoco.NetMass;
            declarationReportDomain.StatisticalValue = (decimal?)reportViewPoco.StatisticalValue;
            declarationReportDomain.SupplementaryUnits = (decimal?)reportViewPoco.SupplementaryUnits;
            declarationReportDomain.VatAdjustmentExchangeRate = (decimal?)reportViewPoco.VatAdjustmentExchangeRate;
            declarationReportDomain.CustomerName = reportViewPoco.Customer;
            declarationReportDomain.Status = reportViewPoco.Status;
            // EntryReference is set only when EntryTime has a value; otherwise it keeps whatever
            // InjectFrom left in it.
            if (reportViewPoco.EntryTime != null)
            {
                // The format is EPU number, entry number and date, joined by hyphens. For example,
                // EPU 120 and number ABC give "120-ABC-" followed by the date as dd/MM/yyyy.
                declarationReportDomain.EntryReference = string.Format("{0}-{1}-{2}", reportViewPoco.EntryEpuNumber, reportViewPoco.EntryNumber, reportViewPoco.EntryTime.Value.ToString("dd/MM/yyyy"));
            }
            // The comparison ignores case under the invariant culture, so "AIR" and "air" both
            // select the airport columns.
            if (reportViewPoco.Mode.Equals("Air", StringComparison.InvariantCultureIgnoreCase))
            {
                declarationReportDomain.Origin = reportViewPoco.JobOriginAirPort;
                declarationReportDomain.Destination = reportViewPoco.JobDestinationAirPort;
            }
            else
            {
                // Any mode other than Air takes origin and destination from the port columns.
                declarationReportDomain.Origin = reportViewPoco.JobOriginPort;
                declarationReportDomain.Destination = reportViewPoco.JobDestinationPort;
            }
        }
    }
}
