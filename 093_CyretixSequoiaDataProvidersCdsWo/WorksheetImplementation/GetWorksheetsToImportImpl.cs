/*
 * Lists worksheet headers of a given type that are available for import, optionally narrowed to
 * one customer. QueryBuilder starts a SELECT over the header table and ConstructWhereClause
 * appends the filter: status 0, not deleted, and Finalised null. The fetched header POCOs are then
 * copied field by field into summary objects. The debug log names the customer only when one is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class GetWorksheetsToImportImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;

        public GetWorksheetsToImportImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// A null customerId means no customer filter, so headers for every customer that match the
        /// other conditions are returned.
        /// </summary>
        public IList<ICdsWorksheetSummaryData> GetWorksheetsToImport(string worksheetType, Guid? customerId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Received a request to GetWorksheetsToImport {0}", SetLogMessage(customerId)));

                var worksheetReceived = db.Fetch<CdsWorksheetHeaderPoco>(QueryBuilder(worksheetType, customerId));

                // With no matching headers the loop below would also yield an empty list. This
                // guard only covers a null result from Fetch.
                if (worksheetReceived == null)
                {
                    return new List<ICdsWorksheetSummaryData>();
                }

                var cdsWorksheetSummaryDataCollection = new List<ICdsWorksheetSummaryData>();

                foreach (var worksheet in worksheetReceived)
                {
                    // Most properties copy across by the same name. TransportIdentifier is the
                    // exception and is filled from TransportIdentity.
                    var x = new CdsWorksheetSummaryData
                                {
                                    WorksheetHeaderId = worksheet.WorksheetHeaderId, 
                                    WorksheetReference = worksheet.WorksheetReference,
                                    CreatedOn = worksheet.CreatedOn,
                                    DeliveryTermsLocation = worksheet.DeliveryTermsLocation,
                                    CustomerId = worksheet.CustomerId,
                                    PurchaseOrderNumber = worksheet.PurchaseOrderNumber,
                                    InvoiceNumber = worksheet.InvoiceNumber,
                                    DeliveryTerms = worksheet.DeliveryTerms,
                                    DeliveryTermsLocode = worksheet.DeliveryTermsLocode,
                                    ShipmentDate = worksheet.ShipmentDate,
                                    ShipmentMaster = worksheet.ShipmentMaster,
                                    ShipmentHouse = worksheet.ShipmentHouse,
                                    Finalised = worksheet.Finalised,
                                    WorksheetType = worksheet.WorksheetType,
                                    TransportIdentifier = worksheet.TransportIdentity,
                                    IsUsed = worksheet.IsUsed
                                };
                    cdsWorksheetSummaryDataCollection.Add(x);
                }
                return cdsWorksheetSummaryDataCollection;
            }
        }

        /// <summary>
        /// For example, a customer ID gives "with CustomerID: [id]" appended to the request log,
        /// while null leaves the message ending after the method name.
        /// </summary>
        private string SetLogMessage(Guid? customerId)
        {
            if (!customerId.HasValue)
            {
                return string.Empty;
            }
            return string.Format("with CustomerID: [{0}]", customerId);
        }

        private Sql QueryBuilder(string worksheetType, Guid? customerId)
        {
            Logger.Debug(x => x.Message("About to build query to get available worksheets to import"));
            // Concatenate the query and a where clause to create complete query for database
            var queryBuilder = Sql.Builder.Append("SELECT *")
                .Append("FROM [CdsWorksheet].[CdsWorksheetHeader]");
            ConstructWhereClause(worksheetType, customerId, queryBuilder);
            return queryBuilder;
        }

        private void ConstructWhereClause(string worksheetType, Guid? customerId, Sql query)
        {
            Logger.Debug(x => x.Message("About to construct SQL where clause based on customer ID"));
            if (customerId == null)
            {
                Logger.Debug(x => x.Message("No customer ID set, getting all available worksheets to import"));
                query.Append("WHERE [WorksheetType] = @0 AND [WorksheetStatus] = @1 AND [IsDeleted] = @2 AND [Finalised] IS null", 
                    new object[] { worksheetType, 0, false});
            }
            else
            {
                Logger.Debug(x => x.Message(string.Format("Getting all available worksheets to import with customer ID: [{0}]", customerId)));
                query.Append("WHERE [WorksheetType] = @0 AND [CustomerID] = @1 AND [WorksheetStatus] = @2 AND [IsDeleted] = @3 AND [Finalised] IS null", 
                    new object[] { worksheetType, customerId, 0, false });
            }
        }
    }
}
