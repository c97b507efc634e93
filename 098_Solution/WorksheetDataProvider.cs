using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Worksheet.PetaPoco.Models;
using CYRETIX.Sequoia.DataProviders.Worksheet.PetaPoco.Properties;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Worksheet.PetaPoco
{
    /// <summary>
    ///     WorksheetDataProvider - Data provider responsible for getting (and mapping) the data for the worksheet data contract
    /// </summary>
    public class WorksheetDataProvider : IWorksheetDataProvider
    {
        //---- Private class level variables for the database, domain and logging objects
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     Constructor for the worksheet data provider
        /// </summary>
        /// <param name="domainEntitiesProvider">Required to get domain entities</param>
        /// <param name="databaseProvider">Required to obtain an instance of the database</param>
        public WorksheetDataProvider(IDomainEntitiesProvider domainEntitiesProvider, IDatabaseProvider databaseProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DatabaseProvider = databaseProvider;
        }

        #region Public Methods

        /// <summary>
        ///     Method to createa an entire worksheet in the data store
        /// </summary>
        /// <param name="worksheetHeader">The worksheet header to be created</param>
        public void CreateWorksheet(IWorksheetHeader worksheetHeader)
        {
            m_Logger.Trace(x=>x.Message("CreateWorksheet method invoked"));

            // Set the [WorksheetHeaderID] in advance
            var worksheetHeaderId = GuidComb.NewComb();
            m_Logger.Trace(x=>x.Message("Mapping worksheet header domain object to poco. PrimaryKey value [{0}]",worksheetHeaderId));
            var worksheetHeaderPoco = new WorksheetHeader();

            worksheetHeaderPoco.InjectFrom(worksheetHeader);
            
            worksheetHeaderPoco.WorksheetHeaderId = worksheetHeaderId;
            //Manuall row version as we explicitly insert these.
            worksheetHeaderPoco.RowVersion = 0;

            using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    try
                    {
                        //Get customer and supplier account Id (match on ShortCode)
                        var accountPoco = GetAccount(worksheetHeader.CustomerShortCode);
                        worksheetHeaderPoco.AccountId = accountPoco.Id;
                        if (!string.IsNullOrEmpty(worksheetHeader.SupplierShortCode))
                        {
                            var suppliertAccountPoco = GetAccount(worksheetHeader.SupplierShortCode);
                            worksheetHeaderPoco.SupplierId = suppliertAccountPoco.Id;
                        }

                        m_Logger.Trace(x=>x.Message("Inserting new Worksheet Header into database"));
                        database.Insert(worksheetHeaderPoco);

                        //Insert into child [WorksheetRow] table
                        foreach (var worksheetRow in worksheetHeader.WorksheetRows)
                        {
                            m_Logger.Trace(x=>x.Message("Mapping worksheet row domain object to poco"));
                            var worksheetRowPoco = new WorksheetRow();
                            
                            worksheetRowPoco.InjectFrom(worksheetRow);

                            worksheetRowPoco.WorksheetRowId = GuidComb.NewComb();
                            worksheetRowPoco.WorksheetHeaderId = worksheetHeaderPoco.WorksheetHeaderId;
                            m_Logger.Trace(x=>x.Message("Inserting new Worksheet Row line number [{0}] into database", worksheetRowPoco.LineNumber));
                            database.Insert(worksheetRowPoco);
                        }

                        worksheetHeaderPoco.ModifiedOn = DateTime.Now;
                        database.Update(worksheetHeaderPoco);
                    }
                    catch (Exception exception)
                    {
                        m_Logger.Error(x => x.Message("An unexpected error occured when trying to insert worksheet with worksheet reference: [{0}]", worksheetHeader.WorksheetReference).Exception(exception));

                        throw;
                    }
                }
        }

        /// <summary>
        ///     Updates an existing worksheet on the data store
        /// </summary>
        /// <param name="worksheetHeader">The worksheet header to be updated</param>
        public void UpdateWorksheet(IWorksheetHeader worksheetHeader)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    try
                    {
                        var existingHeader = GetWorksheetHeader(database, worksheetHeader.WorksheetReference);

                        if (existingHeader == null)
                        {
                            throw new InvalidOperationException(string.Format("No worksheet exists with reference [{0}]", worksheetHeader.WorksheetReference));
                        }

                        UpdateExistingWorksheet(database, worksheetHeader, existingHeader);
                    }
                    catch (Exception exception)
                    {
                        m_Logger.Error(x => x.Message("An unexpected error occured when trying to update worksheet with reference: [{0}].", worksheetHeader.WorksheetReference).Exception(exception));

                        throw;
                    }
                }
        }

        public Guid? GetWorksheetHeaderIdByReference(string worksheetReference)
        {
            m_Logger.Trace(x => x.Message("Querying [CdsWorksheet].[CdsWorksheetHeader] and[Worksheet].[WorksheetHeader]  for WorksheetReference: [{0}]", worksheetReference));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                const string sql = @"SELECT WorksheetHeaderID  FROM [Worksheet].[WorksheetHeader] WHERE WorksheetReference = @0
                               UNION ALL
                               SELECT WorksheetHeaderID  FROM [CdsWorksheet].[CdsWorksheetHeader] where WorksheetReference = @0";

                return database.SingleOrDefault<Guid?>(sql, worksheetReference);
            }
        }

        public bool IsWorksheetUsed(Guid worksheetHeaderId)
        {
            m_Logger.Trace(x => x.Message(string.Format("Checking if worksheet with ID: [{0}), was used in the declaration.", worksheetHeaderId)));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                const string sql = @"SELECT [Used] FROM [Worksheet].[WorksheetHeader] WHERE WorksheetHeaderID = @0;";

                return database.ExecuteScalar<bool?>(sql, worksheetHeaderId) == true;
            }
        }

        /// <summary>
        /// Updates a worksheet customer account ID in the data store
        /// </summary>
        /// <param name="worksheetHeaderId">The worksheet header ID to be updated</param>  
        /// <param name="newWorksheetCustomerAccountId">The new worksheet header customer account ID to update with </param>
        public void UpdateWorksheetCustomerAccount(Guid worksheetHeaderId, Guid newWorksheetCustomerAccountId)
        {
            m_Logger.Trace(x => x.Message(string.Format("About to update worksheet with ID: [{0}), by setting customer account ID to: [{1}]", worksheetHeaderId, newWorksheetCustomerAccountId)));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                const string sql = @"UPDATE [Worksheet].[WorksheetHeader] SET AccountID = @1, ModifiedOn = @2 WHERE WorksheetHeaderID = @0";

                database.Execute(sql, worksheetHeaderId, newWorksheetCustomerAccountId, DateTime.Now);
            }
        }

        /// <summary>
        ///     Method to get an entire worksheet from the data store
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference</param>
        /// <param name="errors">Any formatted errors that are pertinent to the consumer</param>
        /// <returns>The worksheet header, or null when not found</returns>
        public IWorksheetHeader GetWorksheet(string worksheetReference, List<string> errors)
        {
            IWorksheetHeader headerToReturn = null;
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                    using (database.Enlist())
                    {
                        var worksheetHeader = GetWorksheetHeader(database, worksheetReference);

                        //If no worksheet header found with supplied id, we should throw it out, else map.
                        if (worksheetHeader == null)
                        {
                            errors.Add(string.Format(Resources.WorksheetWithReferenceDoesNotExistMessage, worksheetReference));
                        }
                        else
                        {
                            headerToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>(worksheetHeader.WorksheetHeaderId);

                            MapWorksheetHeaderToInterface(database, headerToReturn, worksheetHeader);
                        }
                    }
            }
            catch (Exception exception)
            {
                LogUnexpectedError(errors, exception);
            }

            return headerToReturn;
        }

        private void MapWorksheetHeaderToInterface(IDatabase database, IWorksheetHeader headerToReturn, WorksheetHeader worksheetHeader)
        {
            headerToReturn.InjectFrom(worksheetHeader);

            // Go get the account
            var accountOnWorksheet = GetAccount(worksheetHeader.AccountId);
            headerToReturn.CustomerShortCode = accountOnWorksheet.ShortCode;
            headerToReturn.CustomerName = accountOnWorksheet.Name;

            if (worksheetHeader.SupplierId != null)
            {
                var supplierAccountOnWorksheet = GetAccount((Guid)worksheetHeader.SupplierId);
                headerToReturn.SupplierShortCode = supplierAccountOnWorksheet.ShortCode;
            }

            //Convert all the Worksheetrows
            foreach (var worksheetRow in GetWorksheetRows(database, worksheetHeader))
            {
                var worksheetRowToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>(worksheetRow.WorksheetRowId);
                worksheetRowToReturn.InjectFrom(worksheetRow);
                worksheetRowToReturn.WorksheetHeaderId = worksheetHeader.WorksheetHeaderId;
                headerToReturn.WorksheetRows.Add(worksheetRowToReturn);
            }
        }

        /// <summary>
        /// Method to delete a given worksheet from the data store
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference</param>
        /// <param name="errors">Any formatted errors that are pertinent to the consumer</param>
        /// <returns>True when no errors occurred</returns>
        public bool DeleteWorksheet(string worksheetReference, List<string> errors)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    database.BeginTransaction();

                    var worksheetHeader = GetWorksheetHeader(database, worksheetReference);
                    if (worksheetHeader != null)
                    {
                        // setting the worksheetRference to begin with the pilcrow character
                        worksheetHeader.WorksheetReference = this.SetWorksheetReferenceToDeletedFormat();
                        worksheetHeader.IsDeleted = true;
                        worksheetHeader.ModifiedOn = DateTime.Now;
                        worksheetHeader.RowVersion = worksheetHeader.RowVersion + 1;
                        database.Update(worksheetHeader);
                    }

                    database.CompleteTransaction();
                }
                catch (Exception exception)
                {
                    LogUnexpectedError(errors, exception);

                    if (database != null)
                    {
                        database.AbortTransaction();
                    }
                }
            }
            return !errors.Any();
        }

        /// <summary>
        /// Method to get the translators available to a given customer from the data store
        /// </summary>
        /// <param name="customerIdentifier">Customer Id (Account Id)</param>
        /// <returns>List of ITranslatorSummary</returns>
        public IEnumerable<ITranslatorSummary> GetTranslatorsByCustomer(Guid customerIdentifier)
        {
            IList<ITranslatorSummary> translatorsSummariesToReturn = new List<ITranslatorSummary>();
          
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var worksheetTranslatorsToReturn = database.Fetch<WorksheetTranslator>(Sql.Builder
                        .Append("SELECT translator.*")
                        .Append("FROM [Worksheet].[WorksheetTranslator] translator")
                        .Append("LEFT OUTER JOIN [System].[WorksheetTranslatorAccount] accountLink ON accountLink.WorksheetTranslatorID = translator.WorksheetTranslatorID")
                        .Append("WHERE translator.IsDefault = @0 OR accountLink.AccountID = @1", true, customerIdentifier));

                    foreach (var workshettTranslator in worksheetTranslatorsToReturn)
                    {
                        translatorsSummariesToReturn.Add(new TranslatorSummary()
                        {
                            TranslatorDescription = workshettTranslator.Description,
                            TranslatorName = workshettTranslator.TranslatorName
                        });
                    }
                }
            }
            catch (Exception exception)
            {
                LogUnexpectedError(new List<string>(), exception);
            }

            return translatorsSummariesToReturn;
        }

        /// <summary>
        /// Saves the transitional worksheet data to the database
        /// </summary>
        /// <param name="worksheetRowItems">The worksheet row items to be saved</param>
        /// <param name="declarationUcr">The declaration UCR</param>
        /// <param name="declarationUcrPartNumber">The declaration UCR part number</param>
        /// <param name="errors">Any formatted errors that are pertinent to the consumer</param>
        /// <returns>True when no errors occurred</returns>     
        public bool SaveTransitionalData(List<IWorksheetRowItem> worksheetRowItems, string declarationUcr, string declarationUcrPartNumber, List<string> errors)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    database.BeginTransaction();

                    //  Build a SQL statement to get the declaration item from the UCRs
                    var query = Sql.Builder
                        .Append("SELECT item.ItemID")
                        .Append("FROM [Declaration].[Item] item")
                        .Append("INNER JOIN [Declaration].[SadHeader] header ON header.SadHeaderID = item.SadHeaderID");

                    if (String.IsNullOrEmpty(declarationUcrPartNumber))
                    {
                        query.Append("WHERE header.DeclarationUcr = @0 AND (header.DeclartionUcrPartNumber IS NULL OR header.DeclartionUcrPartNumber = @1)",
                        declarationUcr, " ");
                    }
                    else
                    {
                        query.Append("WHERE header.DeclarationUcr = @0 AND header.DeclartionUcrPartNumber = @1",
                        declarationUcr, declarationUcrPartNumber);
                    }


                    var declarationItems = database.Fetch<DeclarationItem>(query);

                    foreach (var declarationItem in declarationItems)
                    {
                        ManageTransitionalData(database, declarationItem, worksheetRowItems.Where(x => x.DeclarationItemID == declarationItem.ItemId).ToList());
                    }

                    database.CompleteTransaction();
                }
                catch (Exception exception)
                {
                    LogUnexpectedError(errors, exception);

                    if (database != null)
                    {
                        database.AbortTransaction();
                    }
                }
            }

            return !errors.Any();
        }
        /// <summary>
        /// Sets the worksheet reference to the deleted format of; ¶ followed by 18 characters of a Guid and a closing ¶
        /// </summary>
        private string SetWorksheetReferenceToDeletedFormat()
        {
            var guid = GuidComb.NewComb();
            var charPilcrow = Convert.ToChar(182); //character representation of Unicode 182
            return charPilcrow.ToString() + guid.ToString("N").Substring(14, 18) + charPilcrow.ToString();
        }

        #endregion

        #region Private Methods

        private void ManageTransitionalData(IDatabase database, DeclarationItem declarationItem, List<IWorksheetRowItem> domainWorksheetRowItems)
        {
            var existingWorksheetRowItems = database.Fetch<WorksheetRowItem>("SELECT * FROM [Worksheet].[WorksheetRowItem] WHERE [DeclarationItemID] = @0", declarationItem.ItemId);

            //Insert or Update
            foreach (var rowItem in domainWorksheetRowItems)
            {
                var existingRowItem = existingWorksheetRowItems.Where(x => x.WorksheetRowItemId == rowItem.WorksheetRowItemID).DefaultIfEmpty(null).FirstOrDefault();
                if (existingRowItem == null)
                {
                    var newWorksheetRowItem = new WorksheetRowItem();
                    newWorksheetRowItem.InjectFrom(rowItem);

                    newWorksheetRowItem.WorksheetRowItemId = GuidComb.NewComb();
                    newWorksheetRowItem.DeclarationItemId = rowItem.DeclarationItemID;
                    newWorksheetRowItem.WorksheetRowId = rowItem.WorksheetRowID;
                    newWorksheetRowItem.CreatedOn = DateTime.Now;
                    newWorksheetRowItem.ModifiedOn = DateTime.Now;
                    newWorksheetRowItem.RowVersion = 0;

                    database.Insert(newWorksheetRowItem);
                }
                else
                {
                    //Update value and store
                    var abrowVersion = existingRowItem.RowVersion;
                    existingRowItem.InjectFrom(rowItem);
                    existingRowItem.ModifiedOn = DateTime.Now;
                    existingRowItem.RowVersion = abrowVersion + 1;

                    database.Update(existingRowItem);
                }
            }

            // Delete items no longer present
            foreach (var wsItemToDelete in existingWorksheetRowItems.Where(x => domainWorksheetRowItems.All(y => y.WorksheetRowItemID != x.WorksheetRowItemId)).ToArray())
            {
                database.Delete(wsItemToDelete);
            }
        }

        /// <summary>
        /// Fetches transitional data from the database, and maps it to the service interface to be returned
        /// </summary>
        /// <param name="sequoiaQuery">The filter criteria applied to the transitional data view</param>
        public IList<ITransitionalData> GetTransitionalData(FilterCriteriaDto sequoiaQuery)
        {
            //declare the list of items to be returned
            var returnData = new List<ITransitionalData>();

            List<string> errors = new List<string>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                    using (database.Enlist())
                    {
                        // strip off the WHERE out of the sequoiaQuery.QueryValue if it is present - old clients will now continue to work 
                        var queryValue = sequoiaQuery.QueryValue.StartsWith("WHERE", true, CultureInfo.InvariantCulture) ? string.Format("SELECT * FROM [WORKSHEET].[ListTransitionalDataView] {0}", sequoiaQuery.QueryValue) : string.Format("SELECT * FROM [WORKSHEET].[ListTransitionalDataView] WHERE {0}", sequoiaQuery.QueryValue);

                        var transitionalData = database.Fetch<ListTransitionalDataView>(queryValue);
     
                        //Convert each member
                        foreach (var transitionalItem in transitionalData)
                        {
                            //Convert each row manually:
                            ITransitionalData transToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ITransitionalData>();
                            transToAdd.InjectFrom(transitionalItem);
                            transToAdd.DeclarationID = transitionalItem.DeclarationId;
                            transToAdd.DeclarationItemID = transitionalItem.DeclarationItemId;
                            transToAdd.WorksheetRowItemID = transitionalItem.WorksheetRowItemId;
                            returnData.Add(transToAdd);
                        }
                    }

            }
            catch (Exception exception)
            {
                LogUnexpectedError(errors, exception);
            }

            return returnData;
        }

        /// <summary>
        /// Fetches transitional data from the database, and maps it to the service interface to be returned
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference</param>
        /// <param name="errors">Any formatted errors that are pertinent to the consumer</param>
        public IList<ITransitionalData> GetTransitionalDataForWorksheet(String worksheetReference, List<string> errors)
        {
            //declare the list of items to be returned
            IList<ITransitionalData> returnData = new List<ITransitionalData>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                    using (database.Enlist())
                    {
                        IList<ListTransitionalDataView> transitionalData = database.Fetch<ListTransitionalDataView>("SELECT * FROM [WORKSHEET].[ListTransitionalDataView] WHERE [WorksheetReference] = @0", worksheetReference);

                        //Convert each member
                        foreach (var transitionalItem in transitionalData)
                        {
                            //Convert each row manually:
                            ITransitionalData transToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ITransitionalData>();
                            transToAdd.InjectFrom(transitionalItem);
                            transToAdd.DeclarationID = transitionalItem.DeclarationId;
                            transToAdd.DeclarationItemID = transitionalItem.DeclarationItemId;
                            transToAdd.WorksheetRowItemID = transitionalItem.WorksheetRowItemId;
                            returnData.Add(transToAdd);
                        }

                    }

            }
            catch (Exception exception)
            {
                LogUnexpectedError(errors, exception);
            }

            return returnData;
        }

        /// <summary>
        /// Gets all the rows for a given worksheet ref
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference</param>
        /// <returns>The rows of the worksheet</returns>
        public IList<IWorksheetRow> GetWorksheetRows(String worksheetReference)
        {
            var worksheetRowList = new List<IWorksheetRow>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                    using (database.Enlist())
                    {
                        var worksheetRows = database.Fetch<WorksheetRow>(Sql.Builder
                            .Append("SELECT wsRow.* FROM [Worksheet].[WorksheetRow] wsRow")
                            .Append("INNER JOIN [Worksheet].[WorksheetHeader] wsHeader on wsHeader.WorksheetHeaderID = wsRow.WorksheetHeaderID")
                            .Append("WHERE wsHeader.WorksheetReference = @0", worksheetReference));

                foreach (var worksheetRow in worksheetRows)
                {
                    var worksheetRowToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>(worksheetRow.WorksheetRowId);
                    worksheetRowToAdd.InjectFrom(worksheetRow);

                            worksheetRowList.Add(worksheetRowToAdd);
                        }
                    }
            }
            catch (Exception exception)
            {
                LogUnexpectedError(new List<string>(), exception);
            }

            return worksheetRowList;
        }

        public IList<IWorksheetModified> GetWorksheetsModifiedWithinDateRange(DateTime startDate, DateTime? endDate)
        {
            var modifiedWorksheetsToReturn = new List<IWorksheetModified>();
    
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var query =
                        Sql.Builder.Append("SELECT wsHeader.* FROM [Worksheet].[WorksheetHeader] wsHeader");
                    
                    if (endDate != null)
                    {
                        query.Append(" WHERE wsHeader.ModifiedOn between @0 and @1", startDate, endDate);    
                    }
                    else
                    {
                        query.Append(" WHERE wsHeader.ModifiedOn >= @0", startDate);    
                    }
                    
                        query.Append(" AND wsHeader.IsDeleted=0");

                    var worksheets = database.Fetch<WorksheetHeader>(query);
                    foreach (var worksheetHeader in worksheets)
                    {
                        var worksheetModifiedToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetModified>();
                        
                        worksheetModifiedToAdd.Id = worksheetHeader.WorksheetHeaderId;
                        worksheetModifiedToAdd.WorksheetReference = worksheetHeader.WorksheetReference;
                        worksheetModifiedToAdd.ModifiedOn = worksheetHeader.ModifiedOn;

                        modifiedWorksheetsToReturn.Add(worksheetModifiedToAdd);
                    }
                }
            }
            catch (Exception exception)
            {
                LogUnexpectedError(new List<string>(), exception);
            }

            return modifiedWorksheetsToReturn;
        }
        
        /// <summary>
        /// Fetches all worksheets that are available for declaration
        /// </summary>
        /// <param name="customerShortCode">The customer short code</param>
        /// <param name="declarationMovement">Used to determine the worksheet type which should be Import or Export</param>
        /// <returns>The summaries of the available worksheets</returns>
        public IList<IWorksheetSummary> GetWorksheetsAvailableForDeclaration(string customerShortCode, Movement declarationMovement)
        {
            m_Logger.Trace(x => x.Message("Fetching records from [Worksheet].[AvailableWorksheetView] for declaration type [{0}] and customer [{1}]", declarationMovement.ToString(), customerShortCode));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                    using (database.Enlist())
                    {
                        List<WorksheetSummaryPoco> result;

                        var worksheetSummaries = new List<IWorksheetSummary>();

                        // Worksheet status of 0 = complete
                        var query = Sql.Builder
                            .Append("SELECT * FROM [Worksheet].[AvailableWorksheetView]")
                        .Append(" WHERE [WorksheetType] = @0", declarationMovement == Movement.Import ? "Import" : "Export")
                        .Append(" AND [IsDeleted] = @0", false)
                        .Append(" AND [WorksheetStatus] = @0", 0)
                        .Append(" AND [Finalised] Is Null"); //Added as part of AutoDec Changes, Purpose to include only submitted wsws


                        if (!string.IsNullOrEmpty(customerShortCode))
                        {
                            query.Append(" AND [CustomerShortCode] = @0", customerShortCode);
                        }

                        result = database.Fetch<WorksheetSummaryPoco>(query);

                        if (result == null || !result.Any())
                        {
                            m_Logger.Trace(x=>x.Message("No records found, returning null"));
                            return worksheetSummaries;
                        }

                        m_Logger.Trace(x=>x.Message("Found [{0}] records....mapping to domain objects", result.Count));

                        foreach (var worksheetSummary in result)
                        {
                            var worksheetSummaryToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetSummary>();
                            worksheetSummaryToReturn.InjectFrom(worksheetSummary);
                            worksheetSummaries.Add(worksheetSummaryToReturn);
                        }

                        return worksheetSummaries;
                    }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error when fetching records from [Worksheet].[AvailableWorksheetView]").Exception(ex));
                throw;
            }
        }

        public IList<IWorksheetHeader> GetWorksheetHeadersByIdentifiers(IList<Guid> worksheetHeaderIds)
        {
            List<WorksheetHeader> results;

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    var parameters = new{worksheetHeaderIds = worksheetHeaderIds.Cast<object>().ToArray()};

                    //Build the SQL query to get the records in a single atomic database call
                    var query = Sql.Builder
                        .Append("select * from [Worksheet].[WorksheetHeader] where [WorksheetHeaderID] in (@worksheetHeaderIds)", parameters);

                    results = database.Fetch<WorksheetHeader>(query);
                }
            }

            return results.Select(x =>
                                      {
                                          var workSheetHeaderToReturn =
                                              m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>(x.WorksheetHeaderId);
                                          workSheetHeaderToReturn.InjectFrom(x);
                                          return workSheetHeaderToReturn;
                                      }).ToList();
        }

        /// <summary>
        ///     Gets the worksheet reference associated to the given declaration id
        /// </summary>
        /// <param name="declarationId">The reference of the declaration</param>
        /// <returns>The worksheet reference</returns>
        public string GetWorksheetReferenceAssociatedToDeclaration(Guid declarationId)
        {
            var query = Sql.Builder.Select("[WorksheetReference]").From("[Worksheet].[ListTransitionalDataView]").Where("[DeclarationID] = @0", declarationId);
            m_Logger.Debug(x=>x.Message("About to query the database with the following Query: [{0}] for DeclarationID: [{1}]", query.SQL, declarationId));
            using (var DB = m_DatabaseProvider.GetDatabase())
            {
                var result = DB.FirstOrDefault<string>(query);

                if (string.IsNullOrEmpty(result))
                {
                    m_Logger.Info(x=>x.Message("No worksheet was found associated to Declaration with ID: [{0}]", declarationId));
                }
                else
                {
                    m_Logger.Debug(x=>x.Message("Successfully retrieved worksheet reference [{0}] for Declaration ID: [{1}]", result, declarationId));
                }
                return result;
            }
        }

        ///<summary>
        /// Gets all worksheet row item Ids that are linked to the worksheet rows
        ///</summary>
        public IList<Guid> GetWorksheetRowItemsLinkedToWorksheetRow(IList<Guid> worksheetRowIds)
        {
            if (worksheetRowIds == null || !worksheetRowIds.Any())
            {
                return new List<Guid>();
            }

            var results = new List<Guid>();
            
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    foreach (var chunk in GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(worksheetRowIds.ToList()))
                    {
                        var query = Sql.Builder
                            .Select("[WorksheetRowID]")
                            .From("[Worksheet].[WorksheetRowItem]")
                            .Where("[WorksheetRowID] in (@0)", chunk);

                        results.AddRange(database.Fetch<Guid>(query));
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when GetWorksheetRowItemsLinkedToWorksheetRow invoked")
                                       .Exception(ex));
                throw;
            }

            return results;
        }

        #endregion

        #region Helper Private Methods

        /// <summary>
        ///     Fetches the worksheet header that matches the worksheet reference
        /// </summary>
        /// <param name="database">The database to query</param>
        /// <param name="worksheetReference">The worksheet reference</param>
        /// <returns>the worksheet header, or null when not found</returns>
        private WorksheetHeader GetWorksheetHeader(IDatabase database, string worksheetReference)
        {
            return database.SingleOrDefault<WorksheetHeader>("WHERE [WorksheetReference] = @0", worksheetReference);
        }

        /// <summary>
        ///     Fetches the rows belonging to the worksheet header
        /// </summary>
        /// <param name="database">The database to query</param>
        /// <param name="worksheetHeader">The worksheet header</param>
        /// <returns>the worksheet rows</returns>
        private IEnumerable<WorksheetRow> GetWorksheetRows(IDatabase database, WorksheetHeader worksheetHeader)
        {
            return database.Fetch<WorksheetRow>("SELECT * FROM [Worksheet].[WorksheetRow] WHERE [WorksheetHeaderID] = @0", worksheetHeader.WorksheetHeaderId);
        }

        private IAccount GetAccount(string accountShortCode)
        {
            m_Logger.Trace(x=>x.Message("Invoking CrmService to look for Account with short code [{0}]", accountShortCode));
            var service = new CrmServiceClient("endPointCrmServiceNetTcp", m_DomainEntitiesProvider);
            var response = service.GetAccountMatchingShortCode(new GetAccountMatchingShortcodeRequest
            {
                ShortCode = accountShortCode
            });

            return AccountDtoMapper.ToDomain(response.Account, m_DomainEntitiesProvider);
        }

        /// <summary>
        ///     Fetches an account on the CRM service that matches the primary key value
        /// </summary>
        /// <param name="primaryKeyValue">primary key value used to uniquely identify the account</param>
        /// <returns>the account</returns>
        private IAccount GetAccount(Guid primaryKeyValue)
        {
            m_Logger.Trace(x=>x.Message("Invoking CrmService to look for Account with ID [{0}]", primaryKeyValue));
            var service = new CrmServiceClient("endPointCrmServiceNetTcp", m_DomainEntitiesProvider);
            var response = service.GetAccount(new GetAccountRequest
                                                  {
                                                      Id = primaryKeyValue
                                                  });    

            return AccountDtoMapper.ToDomain(response.Account, m_DomainEntitiesProvider);
        }




        /// <summary>
        /// Updates an existing worksheet
        /// </summary>
        /// <param name="database">The database to update</param>
        /// <param name="worksheetHeader">the new values for the worksheet</param>
        /// <param name="existingWorksheet">the existing worksheet</param>
        private void UpdateExistingWorksheet(IDatabase database, IWorksheetHeader worksheetHeader, WorksheetHeader existingWorksheet)
        {
            var previousRowVersion = existingWorksheet.RowVersion;
            existingWorksheet.InjectFrom(worksheetHeader);

            //Get customer and supplier account Id (match on ShortCode)
            IAccount account = GetAccount(worksheetHeader.CustomerShortCode);
            existingWorksheet.AccountId = account.Id;

            if (!string.IsNullOrEmpty(worksheetHeader.SupplierShortCode))
            {
                var suppliertAccountPoco = GetAccount(worksheetHeader.SupplierShortCode);
                existingWorksheet.SupplierId = suppliertAccountPoco.Id;
            }

            var existingRows = GetWorksheetRows(database, existingWorksheet).ToList();

            //Go through each row in the new worksheet, and update the existing ones, adding ones which don't exist
            foreach (var worksheetRow in worksheetHeader.WorksheetRows)
            {
                var worksheetRowId = worksheetRow.WorksheetRowId;
                var matchingRow = existingRows.Where(row => row.WorksheetRowId == worksheetRowId).DefaultIfEmpty(null).FirstOrDefault();

                //If there is no matching row we need to add
                if (matchingRow == null)
                {
                    var worksheetRowPoco = new WorksheetRow();
                    worksheetRowPoco.InjectFrom(worksheetRow);
                    worksheetRowPoco.WorksheetRowId = GuidComb.NewComb();
                    worksheetRowPoco.WorksheetHeaderId = existingWorksheet.WorksheetHeaderId;
                    database.Insert(worksheetRowPoco);
                }
                else
                {
                    //Update
                    matchingRow.InjectFrom(worksheetRow);
                    database.Update(matchingRow);

                    existingRows.Remove(matchingRow);
                }
            }

            //Delete any rows which remain
            foreach (var worksheetRow in existingRows)
            {
                database.Delete(worksheetRow);
            }

            existingWorksheet.ModifiedOn = DateTime.Now;
            existingWorksheet.RowVersion = previousRowVersion + 1;
            database.Update(existingWorksheet);
        }

        /// <summary>
        ///     Helper method to Log the error to the log file, and return a formatted error to inform the user.
        /// </summary>
        /// <param name="errors">The list of errors to be updated</param>
        /// <param name="exception">The exception to be logged</param>
        private void LogUnexpectedError(IList<string> errors, Exception exception)
        {
            var errorIdentifier = GuidComb.NewComb();
            m_Logger.Error(x => x.Message("An unexpected error occured - ID: [{0}].", errorIdentifier).Exception(exception));
            errors.Add(string.Format("An unexpected error occured - ID: [{0}].", errorIdentifier));
        }

        #endregion
    }
}
