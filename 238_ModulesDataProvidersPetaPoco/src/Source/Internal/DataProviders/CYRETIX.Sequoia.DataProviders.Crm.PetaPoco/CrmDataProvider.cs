/*
 * Reads and writes CRM data through the DbCrm PetaPoco database: CDS declaration item favourites,
 * additional information, document and authorisation references, account addresses, report-type
 * selections and email report templates. Each public method builds a Sql query and maps rows
 * between PetaPoco pocos and private data classes that implement the contract interfaces. Writes
 * of more than one statement run inside a DbCrm transaction, which commits only when Complete is
 * reached; any exception or early return before it rolls the work back. Every method logs a
 * failure through Logger with its context and rethrows the original exception.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.ModelInternal;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Mappers;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Omu.ValueInjecter;
using PetaPoco;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Returned implementation of ICdsDeclarationItemFavouriteData. The two List&lt;string&gt;
        /// properties hold the poco's comma-separated columns after splitting.
        /// </summary>
        private class CdsDeclarationItemFavouriteData : ICdsDeclarationItemFavouriteData
        {
            public List<string> CommodityAdditionalCodes { get; set; }
            /// <summary>
            /// Filled from the poco's AccountId on read and written back to it on save.
            /// </summary>
            public Guid AccountIAccountId { get; set; }
            public Guid CdsDeclarationItemFavouriteId { get; set; }
            public string CommodityCode { get; set; }
            public string CountryOfPreferentialOrigin { get; set; }
            public string OriginCountry { get; set; }
            public string DestinationCountry { get; set; }
            public string DispatchCountry { get; set; }
            public string GoodsDescription { get; set; }
            public bool IsExport { get; set; }
            public bool IsImport { get; set; }
            public string Preference { get; set; }
            public List<string> ProcedureAdditionalCodes { get; set; }
            public string ProcedureCode { get; set; }
        }

        /// <summary>
        /// Carries one processing row's id and its metadata string unchanged from
        /// CdsItemFavouritesForProcessingPoco.
        /// </summary>
        private class ItemFavouritesToProcessData : ICdsItemFavouritesForProcessingData
        {
            public Guid CdsItemFavouritesForProcessingId { get; set; }
            public string ItemFavouritesMetaData { get; set; }
        }

        /// <summary>
        /// Property names and types match CdsAdditionalInformationPoco, because
        /// GetAdditionalInformationUsingFilter fills this class with InjectFrom by name.
        /// </summary>
        private class CrmCdsAdditionalInformationData : ICrmCdsAdditionalInformationData
        {
            public Guid CdsAdditionalInformationId { get; set; }
            public Guid AccountId { get; set; }
            public string RecordDescription { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public string ProcedureCode { get; set; }
            public string AdditionalProcedureCode1 { get; set; }
            public string AdditionalProcedureCode2 { get; set; }
            public string AdditionalProcedureCode3 { get; set; }
            public string AdditionalProcedureCode4 { get; set; }
            public string AdditionalProcedureCode5 { get; set; }
            public bool AutoInsertIntoDeclaration { get; set; }
        }

        /// <summary>
        /// Filled field by field in
        /// GetDocumentCertificateAuthorisationAdditionalReferenceUsingFilter. Quantity and
        /// ValidityDate are nullable, so a row without them is represented as null.
        /// </summary>
        private class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData : ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData
        {
            public Guid AccountId { get; set; }
            public string AdditionalProcedureCode1 { get; set; }
            public string AdditionalProcedureCode2 { get; set; }
            public string AdditionalProcedureCode3 { get; set; }
            public string AdditionalProcedureCode4 { get; set; }
            public string AdditionalProcedureCode5 { get; set; }
            public string AuthorisationHolderNumber { get; set; }
            public string AuthorisationHolderType { get; set; }
            public bool AutoInsertIntoDeclaration { get; set; }
            public Guid CdsDocumentCertificateAuthorisationAdditionalReferenceId { get; set; }
            public int? Quantity { get; set; }
            public DateTime? ValidityDate { get; set; }
            public string Description { get; set; }
            public string Reason { get; set; }
            public string ProcedureCode { get; set; }
            public string IssuingAuthority { get; set; }
            public string Reference { get; set; }
            public string Status { get; set; }
            public string Type { get; set; }
            public string Unit { get; set; }
        }

        /// <summary>
        /// Returns every favourite stored for one account, converting the comma-joined code columns
        /// back into lists. Returns an empty list when the account has none.
        /// </summary>
        public IList<ICdsDeclarationItemFavouriteData> GetCdsDeclarationItemFavouritesForAccount(Guid accountId)
        {
            var query = new Sql("SELECT * FROM [Crm].[CdsDeclarationItemFavourite] WHERE AccountId = @0", accountId);

            try
            {
                // ToList forces the query to run inside the try, so database errors are caught and
                // logged here and not later by the caller.
                var result = DbCrm.Query<CdsDeclarationItemFavouritePoco>(query).ToList();
                // Split reverses the join in SaveCdsDeclarationItemFavourites. "A1,B2" becomes
                // ["A1","B2"], while null or empty becomes an empty list and not a list with one
                // empty entry. Split does not trim, so "A1, B2" yields " B2".
                return result.Select(poco => new CdsDeclarationItemFavouriteData
                {
                    CommodityAdditionalCodes = string.IsNullOrEmpty(poco.CommodityAdditionalCodes) ? new  List<string>() : poco.CommodityAdditionalCodes.Split(',').ToList(),
                    AccountIAccountId = poco.AccountId,
                    CdsDeclarationItemFavouriteId = poco.CdsDeclarationItemFavouriteId,
                    CommodityCode = poco.CommodityCode,
                    CountryOfPreferentialOrigin = poco.CountryOfPreferentialOrigin,
                    OriginCountry = poco.OriginCountry,
                    DestinationCountry = poco.DestinationCountry,
                    DispatchCountry = poco.DispatchCountry,
                    GoodsDescription = poco.GoodsDescription,
                    IsExport = poco.IsExport,
                    IsImport = poco.IsImport,
                    Preference = poco.Preference,
                    ProcedureAdditionalCodes = string.IsNullOrEmpty(poco.ProcedureAdditionalCodes) ? new List<string>() : poco.ProcedureAdditionalCodes.Split(',').ToList(),
                    ProcedureCode = poco.ProcedureCode
                }).ToList<ICdsDeclarationItemFavouriteData>();
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace after logging the account
                // id.
                Logger.ErrorException("GetCdsDeclarationItemFavouritesForAccount", ex, new { accountId });
                throw;
            }
        }

        /// <summary>
        /// Reads all rows of the processing table. Rows are neither filtered nor marked here;
        /// ClearCdsItemFavouritesForProcessing deletes them by id.
        /// </summary>
        public IList<ICdsItemFavouritesForProcessingData> GetPendingCdsItemFavouritesForProcessing()
        {
            try
            {
                // Fetch with no SQL lets PetaPoco build the SELECT from the poco's table mapping.
                var cdsItemFavouritesForProcessing = this.DbCrm.Fetch<CdsItemFavouritesForProcessingPoco>();
                return cdsItemFavouritesForProcessing.Select(x => (ICdsItemFavouritesForProcessingData)new ItemFavouritesToProcessData
                {
                    CdsItemFavouritesForProcessingId = x.CdsItemFavouritesForProcessingId,
                    ItemFavouritesMetaData = x.ItemFavouritesMetaData
                }).ToList();
            }
            catch(Exception ex)
            {
                Logger.ErrorException(nameof(GetPendingCdsItemFavouritesForProcessing), ex);
                throw;
            }
        }

        /// <summary>
        /// filter is a single account id, so the IN list has one value and acts as an equality
        /// test.
        /// </summary>
        public IList<ICrmCdsAdditionalInformationData> GetAdditionalInformationUsingFilter(Guid filter)
        {
            try
            {
                var query = new Sql("SELECT * FROM [Crm].[CdsAdditionalInformation] WHERE AccountId IN (@0)", filter);
                var result = this.DbCrm.Query<CdsAdditionalInformationPoco>(query).ToList<CdsAdditionalInformationPoco>();

                return result.Select(x =>
                        {
                            var poco = new CrmCdsAdditionalInformationData();
                            // InjectFrom copies properties whose names and types match. A property
                            // renamed or retyped in only one of the two classes silently keeps its
                            // default value.
                            poco.InjectFrom(x);
                            return (ICrmCdsAdditionalInformationData)poco;
                        }).ToList();
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(GetAdditionalInformationUsingFilter), ex);
                throw;
            }
        }

        /// <summary>
        /// Same single-account filter as GetAdditionalInformationUsingFilter, but the mapping is
        /// written out field by field.
        /// </summary>
        public IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> GetDocumentCertificateAuthorisationAdditionalReferenceUsingFilter(Guid filter)
        {
            try
            {
                var query = new Sql("SELECT * FROM [Crm].[CdsDocumentCertificateAuthorisationAdditionalReference] WHERE AccountId IN (@0)", filter);
                var result =
                    this.DbCrm.Query<CdsDocumentCertificateAuthorisationAdditionalReferencePoco>(query).ToList();

                return result.Select(x => new CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData
                {
                    AccountId = x.AccountId,
                    AdditionalProcedureCode1 = x.AdditionalProcedureCode1,
                    AdditionalProcedureCode2 = x.AdditionalProcedureCode2,
                    AdditionalProcedureCode3 = x.AdditionalProcedureCode3,
                    AdditionalProcedureCode4 = x.AdditionalProcedureCode4,
                    AdditionalProcedureCode5 = x.AdditionalProcedureCode5,
                    AuthorisationHolderNumber = x.AuthorisationHolderNumber,
                    AuthorisationHolderType = x.AuthorisationHolderType,
                    AutoInsertIntoDeclaration = x.AutoInsertIntoDeclaration,
                    CdsDocumentCertificateAuthorisationAdditionalReferenceId = x.CdsDocumentCertificateAuthorisationAdditionalReferenceId,
                    Quantity = x.Quantity,
                    ValidityDate = x.ValidityDate,
                    Description = x.Description,
                    Reason = x.Reason,
                    ProcedureCode = x.ProcedureCode,
                    IssuingAuthority = x.IssuingAuthority,
                    Reference = x.Reference,
                    Status = x.Status,
                    Type = x.Type,
                    Unit = x.Unit
                }).ToList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData>();
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(GetDocumentCertificateAuthorisationAdditionalReferenceUsingFilter), ex);
                throw;
            }
        }

        /// <summary>
        /// Saves one address and, when that address is already among the fetched addresses, deletes
        /// every other fetched address. For example, if the fetch returns A, B and C and
        /// addressToUpdate is B, then A and C are deleted and B is saved. If it is D, D gets a new
        /// id, nothing is deleted and D is saved.
        /// </summary>
        public void UpdateCrmAccountAddresses(IAccountAddressData addressToUpdate)
        {
            try
            {
                var sqlBuilder = new SqlBuilder();
                var serviceSql = sqlBuilder.Append(GetAccountAddressSql);

                IAccountData accountToReturn = new AccountData();
                // The existing addresses are read before the transaction opens, so this read is
                // not part of it.
                this.DbCrm.Fetch<GetAccountAddressPoco>(serviceSql).ForEach(accountAddressPoco =>
                    {
                        IAccountAddressData accountAddress = new AccountAddressData();
                        accountAddress.InjectFrom(accountAddressPoco);

                        accountToReturn.Addresses.Add(accountAddress);
                    });

                using (var transaction = this.DbCrm.GetTransaction())
                {
                    serviceSql = sqlBuilder.Append(DeleteIfExists);

                    // SingleOrDefault throws if two fetched addresses share the requested id. That
                    // exception is caught, logged and rethrown below.
                    var accountAddressToSave = accountToReturn.Addresses.SingleOrDefault(adsData => adsData.AccountAddressId == addressToUpdate.AccountAddressId);
                    if (accountAddressToSave == null)
                    {
                        // An unknown id is replaced with a fresh one on the caller's object, so
                        // the caller sees the new id afterwards.
                        addressToUpdate.AccountAddressId = GuidComb.NewComb();
                    }
                    else
                    {
                        // Collects the ids of every fetched address except the one being saved.
                        // Each is deleted with its own statement.
                        var result = accountToReturn.Addresses
                            .Where(adsData => adsData.AccountAddressId != addressToUpdate.AccountAddressId)
                            .Select(description => description.AccountAddressId)
                            .ToList();

                        result.ForEach(id =>
                        {
                            Logger.Trace(_ => _.Message("Deleteing unused address: [{0}]", id));
                            this.DbCrm.Execute(new Sql("DELETE FROM [CRM].[AccountAddress] WHERE AccountAddressId = @0", id));
                        });
                    }

                    var sqlBuilderSaveAccountAddress = sqlBuilder.Append(SaveAccountAddress);

                    var accountAddressPoco = new SaveAccountAddressPoco();
                    // InjectFrom copies matching properties from the incoming address into the
                    // poco that supplies the save statement's values.
                    accountAddressPoco.InjectFrom(addressToUpdate);

                    this.DbCrm.Execute(sqlBuilderSaveAccountAddress, accountAddressPoco);

                    Logger.Info("account addresses updated: [{0}]", addressToUpdate.AccountAddressId);

                    // Commits the deletes and the save together. An exception before this point
                    // rolls back all of them.
                    transaction.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.ErrorException("failed to update account address: " + addressToUpdate.AccountAddressId, e);
                throw;
            }
        }

        /// <summary>
        /// Clears the account's selected report types, then marks as selected each entry of
        /// AccountCrmId whose Value is non-empty, all in one transaction.
        /// </summary>
        public void UpdateSelectedReportTypes(IAccountData accountToUpdate)
        {
            try
            {
                Logger.Info(_ => _.Message("updating selected report types for account{0}", accountToUpdate.AccountId));

                using (var transaction = DbCrm.GetTransaction())
                {
                    // Runs first so that only the updates below define the new selection.
                    var query = new Sql(DeleteSelectedReportTypesSql, accountToUpdate.AccountId);

                    this.DbCrm.Execute(query);

                    query = new Sql(GetReportTypesSql, accountToUpdate.AccountId);
                    var reportTypes = this.DbCrm.Fetch<ReportTypePoco>(query);

                    // The check compares the account's report-type count with the number of
                    // AccountCrmId entries. For example, with 3 report types and 2 entries, the
                    // counts mismatch: if any entry has a non-empty Value the method throws,
                    // otherwise it returns.
                    if (reportTypes.Count != accountToUpdate.AccountCrmId.Count)
                    {
                        Logger.Info("host has updated the available report config");
                        var missing = accountToUpdate.AccountCrmId.Where(accountCrmId => accountCrmId.Value != Guid.Empty);
                
                        if (missing.Any())
                        {
                            // Throwing inside the using block disposes the transaction without
                            // Complete, which rolls back the delete above. The message lists the
                            // Value of each non-empty entry.
                            throw new ApplicationException($"following credentials are not available in the database; id's: {string.Join(",", missing.Select(m => m.Value.ToString()))}");
                        }

                        Logger.Info("But no action is required as this is not a user selected option.");
                        // Returning before Complete rolls back the delete, so the previous
                        // selection stays in place.
                        return;
                    }
                    Logger.Info(_ => _.Message("updating available report config. no of records place:{0}", accountToUpdate.AccountCrmId.Count));

                    foreach (var accountCrmId in accountToUpdate.AccountCrmId)
                    {
                        // Entries whose Value is empty are left unselected, because the earlier
                        // delete already cleared them.
                        if(accountCrmId.Value == Guid.Empty)
                            continue;

                        // Parameters bind in order: account id, true as the selected flag, then
                        // the entry's Key. With Values {x, Empty, y}, two updates run, for the
                        // first and third Keys.
                        query = new Sql(UpdateReportTypeSelectedStatusSql, accountToUpdate.AccountId, true, accountCrmId.Key);
                        this.DbCrm.Execute(query);
                    }

                    Logger.Info(_ => _.Message("updated selected report types for account{0}", accountToUpdate.AccountId));

                    transaction.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.ErrorException("Failed attempting to update report type selection", e, accountToUpdate);
                throw;
            }
        }

        /// <summary>
        /// Returns every email report for the account, each with its associated report types. Each
        /// fetched email report already carries an AssociatedReports collection, which worker
        /// converts.
        /// </summary>
        public IList<ICrmEmailReportData> GetAllEmailTemplates(Guid accountId)
        {
            try
            {
                // The anonymous pair built inside is only an intermediate step; only the
                // ReportTypeData is kept, in the same order as the fetched associated reports.
                var worker = new Func<EmailReportPoco, ICrmEmailReportData>(emailReportPoco =>
                {
                    var crmEmailReportData = new CrmEmailReportData
                    {
                        CrmEmailReportId = emailReportPoco.EmailReportId,
                        EmailTo = emailReportPoco.EmailTo,
                        CarbonCopy = emailReportPoco.CarbonCopy,
                        BlindCarbonCopy = emailReportPoco.BlindCarbonCopy,
                        Subject = emailReportPoco.Subject,
                        AssociatedReports = emailReportPoco.AssociatedReports.Select(associatedReport => new
                        {
                            associatedReport,
                            report = new ReportTypeData
                            {
                                ReportTypeId = associatedReport.ReportTypeId,
                                Code = associatedReport.Code,
                                DisplayName = associatedReport.DisplayName,
                                Name = associatedReport.Name
                            }
                        })
                        .Select(_ => (IReportTypeData)_.report)
                            .ToList()
                    };
                    return crmEmailReportData;
                });

                var emailReportsAndAssociatedReports = DbCrm.Fetch(
                    new CrmEmailReportMapper.EmailReport(),
                    new CrmEmailReportMapper.EmailReport()
                        .AssociatedReports(),
                    new Sql(
                        this.EmailReportAssociatedReportSql,
                        accountId));

                // Applies worker to each fetched email report. The result keeps the fetch order.
                return emailReportsAndAssociatedReports.Select(worker).ToList();
            }
            catch (Exception e)
            {
                Logger.ErrorException(nameof(GetAllEmailTemplates), e, new { accountId });
                throw;
            }
        }

        /// <summary>
        /// Builds one entry per email report from joined rows, collecting that report's report
        /// types. Rows (R1,T1), (R1,T2) and (R2,T1) produce R1 with T1 and T2, followed by R2 with
        /// T1.
        /// </summary>
        public IList<ICrmEmailReportData> GetSelectedEmailReports(Guid accountId)
        {
            try
            {
                // The callback fills this list, and this list is the method's result. The value
                // that Fetch returns is not used.
                var emailReportDataList = new List<ICrmEmailReportData>();
                var emailReportsAndAssociatedReports = DbCrm.Fetch(
                    new CrmEmailReportMapper.EmailReport(),
                    new CrmEmailReportMapper.EmailReport()
                        .AssociatedReports(),
                    new Sql(
                        this.SelectedReportsByAccountSql,
                        accountId),
                        (emailReportPoco, reportTypePoco) => {
                            // Looks up the report by id so that later rows for the same report
                            // attach to the existing entry.
                            var crmEmailReportData = emailReportDataList
                                .FirstOrDefault(x => x.CrmEmailReportId == emailReportPoco.EmailReportId);
                 
                            if (crmEmailReportData == null)
                            {
                                // Email fields come from the first row seen for each report, and
                                // later rows for that report only add report types. The list
                                // follows the order in which reports first appear.
                                crmEmailReportData = new CrmEmailReportData
                                {
                                    CrmEmailReportId = emailReportPoco.EmailReportId,
                                    EmailTo = emailReportPoco.EmailTo,
                                    CarbonCopy = emailReportPoco.CarbonCopy,
                                    BlindCarbonCopy = emailReportPoco.BlindCarbonCopy,
                                    Subject = emailReportPoco.Subject,
                                    AssociatedReports = new List<IReportTypeData>()
                                };
                                 emailReportDataList.Add(crmEmailReportData);
                            }
                            // Each row contributes exactly one report type to its email report.
                            crmEmailReportData.AssociatedReports.Add(new ReportTypeData
                            {
                                ReportTypeId = reportTypePoco.ReportTypeId,
                                Code = reportTypePoco.Code,
                                DisplayName = reportTypePoco.DisplayName,
                                Name = reportTypePoco.Name
                            });

                            // The callback must return a poco for Fetch, but the result is built
                            // in emailReportDataList.
                            return emailReportPoco;
                        });
                        
                return emailReportDataList;
            }
            catch (Exception e)
            {
                Logger.ErrorException(nameof(GetSelectedEmailReports), e, new { accountId });
                throw;
            }
        }

        /// <summary>
        /// Inserts or updates each supplied address, then updates the account with its GDPR
        /// category, all in one transaction. Addresses not in the list are left untouched.
        /// </summary>
        public void UpdateAccountAndContactInformation(IAccountData accountToUpdate)
        {
            try
            {
                Logger.Info(_ => _.Message("updating report type selection for account{0}", accountToUpdate.AccountId));

                using (var transaction = DbCrm.GetTransaction())
                {
                    foreach (var address in accountToUpdate.Addresses)
                    {
                        if (address.AccountAddressId == Guid.Empty)
                        {
                            // A missing id is generated on the caller's address object, so the
                            // caller sees it afterwards and the Exists check below finds no row.
                            address.AccountAddressId = GuidComb.NewComb();
                            Logger.Trace(_ => _.Message("AccountAddressId was empty. Generated a new id: {0}", address.AccountAddressId));
                        }

                        var accountAddressPoco = new SaveAccountAddressPoco();
                        accountAddressPoco.InjectFrom(address);
                        
                        // Exists looks up the poco's table by primary key to decide between Update
                        // and Insert.
                        if (DbCrm.Exists<SaveAccountAddressPoco>(address.AccountAddressId))
                        {
                            Logger.Trace(x => x.Message("Updating existing crm account address with id:[{0}]", accountAddressPoco.AccountAddressId));
                            this.DbCrm.Update(accountAddressPoco);
                        }
                        else
                        {
                            this.DbCrm.Insert(accountAddressPoco);
                        }
                    }

                    // Parameters bind in order as @0 = GDPRCategory and @1 = AccountId.
                    this.DbCrm.Execute(new Sql(UpdateAccountSql, accountToUpdate.GDPRCategory, accountToUpdate.AccountId));
                    // Commits every address write together with the account update.
                    transaction.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.ErrorException("failed to account and contact information " + accountToUpdate.AccountId, e);
                throw;
            }
        }

        /// <summary>
        /// Deletes all favourites for a account
        /// </summary>
        public void ClearCdsDeclarationItemFavouritesForAccount(Guid accountId)
        {
            try
            {
                Logger.Info(_ => _.Message("Deleting favourites for account [{0}]", accountId));

                // Both statements share one transaction, so removing the favourites and resetting
                // HasTransmittedData to 0 commit or roll back together.
                using (var transaction = DbCrm.GetTransaction())
                {
                    DbCrm.Execute(new Sql("DELETE FROM [Crm].[CdsDeclarationItemFavourite] WHERE AccountId = @0", accountId));
                    DbCrm.Execute(new Sql("UPDATE [CRM].[Account] SET [HasTransmittedData] = 0 WHERE AccountId = @0", accountId));
                    transaction.Complete();
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(ClearCdsDeclarationItemFavouritesForAccount), ex, new { accountId = accountId });
                throw;
            }
        }

        /// <summary>
        /// Deletes a favourite from using its id
        /// </summary>
        public void DeleteFavouriteWithId(Guid id)
        {
            try
            {
                // A single statement with no transaction. An id that matches no row deletes
                // nothing and raises no error.
                this.DbCrm.Execute(new Sql("DELETE FROM [Crm].[CdsDeclarationItemFavourite] WHERE CdsDeclarationItemFavouriteID = @0", id));
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(DeleteFavouriteWithId), ex, new { id = id });
                throw;
            }
        }

        /// <summary>
        /// Deletes all additional information for a account
        /// </summary>
        public void ClearAdditionalInformationForAccount(Guid accountId)
        {
            try
            {
                // Removes every additional information row for the account in one statement. An
                // account with no rows is not an error.
                this.DbCrm.Execute(new Sql("DELETE FROM [Crm].[CdsAdditionalInformation] WHERE AccountId = @0", accountId));
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(ClearAdditionalInformationForAccount), ex, new { accountId = accountId });
                throw;
            }
        }

        /// <summary>
        /// Deletes all additional information for a account
        /// </summary>
        public void ClearAdditionalInformationForAccounts(IList<Guid> accountIds)
        {
            try
            {
                // PetaPoco expands the list into one parameter per id, so all listed accounts are
                // cleared in a single statement.
                this.DbCrm.Execute(new Sql("DELETE FROM [Crm].[CdsAdditionalInformation] WHERE AccountId IN(@0)", accountIds));
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(ClearAdditionalInformationForAccounts), ex, new { accountIds = accountIds });
                throw;
            }
        }

        /// <summary>
        /// Deletes all DocumentCertificateAuthorisationAdditionalReferences for a account
        /// </summary>
        public void ClearDocumentCertificateAuthorisationAdditionalReferences(IList<Guid> accountIds)
        {
            try
            {
                // Same list expansion as ClearAdditionalInformationForAccounts, applied to the
                // document and authorisation reference table.
                this.DbCrm.Execute(new Sql("DELETE FROM [Crm].[CdsDocumentCertificateAuthorisationAdditionalReference] WHERE AccountId IN(@0)", accountIds));
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(ClearDocumentCertificateAuthorisationAdditionalReferences), ex, new { accountIds = accountIds });
                throw;
            }
        }

        /// <summary>
        /// Writes each favourite as one row, inserting or updating by its key, and commits the
        /// whole batch at once.
        /// </summary>
        public void SaveCdsDeclarationItemFavourites(IList<ICdsDeclarationItemFavouriteData> cdsDeclarationItemFavourites)
        {
            try
            {
                // All mapping happens before the transaction opens, so an error here writes
                // nothing. A null list is stored as null and an empty list as an empty string, and
                // both read back as an empty list. Codes must not contain commas, or they split
                // into extra items on read.
                var pocos = cdsDeclarationItemFavourites.Select(x => new CdsDeclarationItemFavouritePoco
                                                                     {
                                                                         CdsDeclarationItemFavouriteId = x.CdsDeclarationItemFavouriteId,
                                                                         AccountId = x.AccountIAccountId,
                                                                         CommodityCode = x.CommodityCode,
                                                                         CommodityAdditionalCodes = x.CommodityAdditionalCodes == null ? null : string.Join(",", x.CommodityAdditionalCodes),
                                                                         GoodsDescription = x.GoodsDescription,
                                                                         ProcedureCode = x.ProcedureCode,
                                                                         ProcedureAdditionalCodes = x.ProcedureAdditionalCodes == null ? null : string.Join(",", x.ProcedureAdditionalCodes),
                                                                         Preference = x.Preference,
                                                                         OriginCountry = x.OriginCountry,
                                                                         CountryOfPreferentialOrigin = x.CountryOfPreferentialOrigin,
                                                                         DispatchCountry = x.DispatchCountry,
                                                                         DestinationCountry = x.DestinationCountry,
                                                                         IsImport = x.IsImport,
                                                                         IsExport = x.IsExport
                                                                     }).ToList();

                using (var transaction = DbCrm.GetTransaction())
                {
                    foreach (var poco in pocos)
                    {
                        // Save inserts or updates depending on the poco's key. If any save throws,
                        // the transaction is not completed and every earlier save in the batch
                        // rolls back.
                        DbCrm.Save(poco);
                    }

                    transaction.Complete();
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(SaveCdsDeclarationItemFavourites), ex);
                throw;
            }
        }

        public void ClearCdsItemFavouritesForProcessing(IList<Guid> cdsItemFavouritesForProcessingIds)
        {
            try
            {
                var sql = "DELETE FROM [Crm].[CdsItemFavouritesForProcessing] WHERE CdsItemFavouritesForProcessingID IN(@0)";

                // The id list is expanded into one parameter per id, so all listed processing rows
                // go in one statement.
                this.DbCrm.Execute(new Sql(sql, cdsItemFavouritesForProcessingIds));
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(ClearCdsItemFavouritesForProcessing), ex);
                throw;
            }
        }

        public void ClearCdsClearanceRequests(IList<Guid> ids)
        {
            try
            {
                var sql = "DELETE FROM [Crm].[CdsClearanceRequest] WHERE CdsClearanceRequestID IN(@0)";

                // Same list expansion, removing every listed clearance request in one statement.
                DbCrm.Execute(new Sql(sql, ids));
            }
            catch (Exception ex)
            {
                Logger.ErrorException(nameof(ClearCdsClearanceRequests), ex);
                throw;
            }
        }
    }
}
