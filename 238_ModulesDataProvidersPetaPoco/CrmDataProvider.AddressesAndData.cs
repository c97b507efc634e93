/*
 * Loads one account with its addresses through PetaPoco and writes an account's address rows back,
 * and supplies the private property-bag classes that implement the data contracts. GetAccount
 * takes SQL text from a named query, appends the caller's where clause and fetches account rows.
 * It copies the first row into an AccountData with ValueInjecter, then loads every address row for
 * that account into the same object. SaveAccountAddresses works on a database the caller opens and
 * passes in. It saves each address first and then deletes stored addresses the account no longer
 * lists, so both steps share the caller's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using ImpromptuInterface;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Created once per type; the declaring type is found by reflection, so log entries are
        /// tagged with CrmDataProvider.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns null when no row matches and rethrows any database error after logging it.
        /// Several matching rows are not an error: only the first is used.
        /// </summary>
        private IAccountData GetAccount(string queryName, string whereClause, params object[] parameters)
        {
            try
            {
                string getAllAccountsQuery = new QueryReader().GetQuery(queryName);

                // The where clause is appended to the named query's text, so the query must be
                // able to take a WHERE after it.
                var sql = new Sql(getAllAccountsQuery)
                              .Where(whereClause, parameters);

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // The finished SQL text is fetched with the same parameters array, so
                    // placeholders such as @0 in whereClause bind to parameters in the order
                    // given.
                    List<GetAccountPoco> accountPoco = database.Fetch<GetAccountPoco>(sql.SQL, parameters);

                    if (accountPoco == null || accountPoco.Count == 0)
                    {
                        // A missing account is an expected case, so it is logged at debug level
                        // and signalled with null rather than an exception.
                        Logger.Debug(x => x.Message("Account not found. This could be because the account was deactivated or deleted"));
                        return null;
                    }

                    // If the where clause matches, say, three rows, the other two are ignored;
                    // which one comes first depends on the named query's ordering.
                    GetAccountPoco firstAccountPoco = accountPoco.First();

                    // Addresses starts as an empty list, so the Add calls below have a target and
                    // an account with no address rows returns an empty list, not null.
                    IAccountData accountToReturn = new AccountData()
                    {
                        Addresses = new List<IAccountAddressData>()
                    };
                    // InjectFrom copies properties whose names and types match the poco's; a
                    // property the poco does not supply keeps its current value.
                    accountToReturn.InjectFrom(firstAccountPoco);

                    // Addresses come from a fixed query on the account table's key, not from the
                    // named query, and use the AccountId of the first row only.
                    List<GetAccountAddressPoco> additionalPoco = database.Fetch<GetAccountAddressPoco>("SELECT * from [Crm].[AccountAddress] WHERE [AccountID] = @0", firstAccountPoco.AccountId);

                    if (additionalPoco != null)
                    {
                        additionalPoco.ForEach(accountAddressPoco =>
                        {
                            IAccountAddressData accountAddressData = new AccountAddressData();
                            accountAddressData.InjectFrom(accountAddressPoco);

                            accountToReturn.Addresses.Add(accountAddressData);
                        });
                    }

                    return accountToReturn;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while retrieving account").Exception(ex));
                // A bare throw keeps the original stack trace; callers see the exception, while
                // null only means not found.
                throw;
            }
        }

        /// <summary>
        /// The caller owns the database and any transaction around it. Addresses must not be null
        /// here, because ToList on a null sequence throws.
        /// </summary>
        private void SaveAccountAddresses(IAccountData account, IDatabase database)
        {
            var validChildAddresses = account.Addresses.ToList();

            validChildAddresses.ForEach(e => 
            {
                // Each address is copied into a poco, so any IAccountAddressData implementation
                // can be saved if its property names match.
                var addressPoco = new AccountAddressPoco();
                addressPoco.InjectFrom(e);

                // PetaPoco's Save picks insert or update from the AccountAddressId key value,
                // using the table name built from the CRM schema constant.
                database.Save(Constants.CrmSchemaName + ".AccountAddress", "AccountAddressId", addressPoco);
            });

            
            // Runs after the saves, so every id just saved is still on the account list and is
            // kept; only rows missing from the list are removed.
            DeleteUnusedAddressess(account, database);
        }

        /// <summary>
        /// An account whose Addresses is null or empty returns at once, so in that case no stored
        /// rows are deleted.
        /// </summary>
        private void DeleteUnusedAddressess(IAccountData account, IDatabase database)
        {
            if (account.Addresses == null || account.Addresses.Count == 0)
            {
                return;
            }

            // Reads the ids currently stored for the account, including any saved moments earlier
            // on the same database.
            List<Guid> addressesToValidate = database.Fetch<Guid>("SELECT AccountAddressId from [CRM].[AccountAddress] WHERE AccountId=@0", account.AccountId);

            if (addressesToValidate == null || addressesToValidate.Count == 0)
            {
                return;
            }

            // Example: stored ids {A, B, C} and account ids {A, C} give {B} from Except, so B's
            // row is deleted and A and C stay.
            List<Guid> addressIdsToValidate = account.Addresses.Select(e => e.AccountAddressId).ToList();

            var addressesToDelete = addressesToValidate.Except(addressIdsToValidate).ToList().Distinct();

            // Deletes by key only; the poco carries just the id, which is all the delete needs.
            addressesToDelete.ToList().ForEach(e => database.Delete(Constants.CrmSchemaName + ".AccountAddress", "AccountAddressId", new AccountAddressPoco { AccountAddressId = e }));
        }

        #region "Item Favourites Actions"
        //this class is used to filter the returned CdsItemFavouritesForProcessing results
        //to specific columns which can then be added to the history table
        //this affectively allows us to use a table with correct DataTypes and return results without casting operations
        private class ItemFavouritesToProcessData : IItemFavouritesToProcessData
        {
            public Guid CdsItemFavouritesForProcessingId { get; set; }
            public string ItemFavouritesMetaData { get; set; }
        }
        #endregion

        #region Mappings
        /// <summary>
        /// Target of InjectFrom in GetAccount; the nullable flags and ModifiedBy/ModifiedOn accept
        /// NULL columns without failing the copy.
        /// </summary>
        private class AccountData : IAccountData
        {
            public Guid AccountId { get; set; }
            public Guid SiteId { get; set; }
            public Nullable<Guid> CountryId { get; set; }
            public string ShortCode { get; set; }
            public string Name { get; set; }
            public string AccountNumber { get; set; }
            public string Eori { get; set; }
            public string MainPhone { get; set; }
            public string Fax { get; set; }
            public string Website { get; set; }
            public Nullable<bool> IsCustomer { get; set; }
            public Nullable<bool> IsProspect { get; set; }
            public Nullable<bool> IsSupplier { get; set; }
            public bool IsActive { get; set; }
            public bool IsSingleUse { get; set; }
            public string Notes { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public Nullable<Guid> ModifiedBy { get; set; }
            public Nullable<DateTime> ModifiedOn { get; set; }
            public string UnpunctuatedName { get; set; }
            public string ExternalId { get; set; }
            public string VatNumber { get; set; }
            public string SecondaryEori { get; set; }
            /// <summary>
            /// Filled by GetAccount from the address query, not by the injection step.
            /// </summary>
            public IList<IAccountAddressData> Addresses { get; set; }
        }

        /// <summary>
        /// Built per address row in GetAccount. AccountAddressId is the key that
        /// SaveAccountAddresses saves by and that DeleteUnusedAddressess compares against stored
        /// rows.
        /// </summary>
        private class AccountAddressData : IAccountAddressData
        {
            public Guid AccountAddressId { get; set; }
            public Guid AccountId { get; set; }
            /// <summary>
            /// Not nullable here, unlike CountryId on AccountData, so every address carries a
            /// country id.
            /// </summary>
            public Guid CountryId { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string Street3 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            public string Telephone { get; set; }
            public string Fax { get; set; }
            public string Description { get; set; }
            public bool IsPrimaryAddress { get; set; }
            public bool IsAirWaybill { get; set; }
            public bool IsInvoice { get; set; }
            public bool IsWarehouse { get; set; }
            public bool IsConsignee { get; set; }
            public bool IsShipper { get; set; }
            public bool IsCollection { get; set; }
            public bool IsDelivery { get; set; }
            public bool IsCustomer { get; set; }
            public bool IsAirlineMessaging { get; set; }
            public bool IsOceanDocumentation { get; set; }
            public string TraderIdentifier { get; set; }
            public string ContactName { get; set; }
            public string Email { get; set; }
        }

        /// <summary>
        /// Plain property bag for the contract; it has no behaviour, and values arrive by
        /// property-name matching.
        /// </summary>
        private class CrmAiStatementData : ICrmAiStatementData
        {
            public Guid CrmAiStatementId { get; set; }
            public Guid AccountId { get; set; }
            public Guid AiStatementCodeId { get; set; }
            public string Description { get; set; }
            public string AiStatementText { get; set; }
            public string CpcCode { get; set; }
            public bool AutomaticAddToDeclaration { get; set; }
        }

        private class CrmDocumentData : ICrmDocumentData
        {
            public Guid CrmDocumentId { get; set; }
            public Guid AccountId { get; set; }
            public Guid DocumentCodeId { get; set; }
            /// <summary>
            /// DocumentStatusId and Quantity are nullable, so a document can exist without a status
            /// or amount.
            /// </summary>
            public Nullable<Guid> DocumentStatusId { get; set; }
            public string Description { get; set; }
            public string Part { get; set; }
            public Nullable<double> Quantity { get; set; }
            public string Reference { get; set; }
            public string Reason { get; set; }
            public bool AutomaticAddToDeclaration { get; set; }
            public string CpcCode { get; set; }
        }

        /// <summary>
        /// Exporter and importer ids are required Guids, while seller and buyer may be absent.
        /// </summary>
        private class CdsAccountRelationshipData : ICdsAccountRelationshipData
        {
            public Guid CdsAccountRelationshipId { get; set; }
            public Guid CustomerId { get; set; }
            public Guid ExporterId { get; set; }
            public Guid ImporterId { get; set; }
            public Nullable<Guid> SellerId { get; set; }
            public Nullable<Guid> BuyerId { get; set; }
            public string NatureOfTransaction { get; set; }
            public string DeliveryTerms { get; set; }
            public string DeliveryTermsLocode { get; set; }
            public string DeliveryTermsLocation { get; set; }
            public string ValuationMethod { get; set; }
            public string ValuationIndicator { get; set; }
        }

        private class AccountNoteData : ICrmAccountNoteData
        {
            public Guid CrmAccountNoteId { get; set; }
            public int AlertLevel { get; set; }
            public string AccountName { get; set; }
            public string ClientNote { get; set; }
        }

        /// <summary>
        /// The five additional procedure codes are separate properties, so at most five can be held
        /// per record.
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
        /// Holds the same procedure-code slots and auto-insert flag as the additional-information
        /// record, plus quantity, validity date and holder details, which may be empty.
        /// </summary>
        private class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData : ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData
        {
            public Guid CdsDocumentCertificateAuthorisationAdditionalReferenceId { get; set; }
            public Guid AccountId { get; set; }
            public string Description { get; set; }
            public string Type { get; set; }
            public string Status { get; set; }
            public string Reference { get; set; }
            public string Unit { get; set; }
            public Nullable<decimal> Quantity { get; set; }
            public Nullable<DateTime> ValidityDate { get; set; }
            public string IssuingAuthority { get; set; }
            public string Reason { get; set; }
            public string ProcedureCode { get; set; }
            public string AdditionalProcedureCode1 { get; set; }
            public string AdditionalProcedureCode2 { get; set; }
            public string AdditionalProcedureCode3 { get; set; }
            public string AdditionalProcedureCode4 { get; set; }
            public string AdditionalProcedureCode5 { get; set; }
            public bool AutoInsertIntoDeclaration { get; set; }
            public string AuthorisationHolderType { get; set; }
            public string AuthorisationHolderNumber { get; set; }

        }

        private class ReportTypeData : IReportTypeData
        {
            public Guid ReportTypeId { get; set; }

            public string Code { get; set; }

            public string Name { get; set; }

            public string DisplayName { get; set; }
        }

        /// <summary>
        /// AssociatedReports is not initialised here, so it stays null until something assigns a
        /// list.
        /// </summary>
        private class CrmEmailReportData : ICrmEmailReportData
        {
            public Guid CrmEmailReportId { get; set; }

            public string EmailTo { get; set; }

            public string CarbonCopy { get; set; }

            public string BlindCarbonCopy { get; set; }

            public string Subject { get; set; }

            public IList<IReportTypeData> AssociatedReports { get; set; }

        }

        /// <summary>
        /// Both code lists start null, and IsImport and IsExport are independent flags, so both or
        /// neither may be set.
        /// </summary>
        private class CdsDeclarationItemFavouriteData : ICdsDeclarationItemFavouriteData
        {
            public Guid CdsDeclarationItemFavouriteId { get; set; }

            public Guid AccountIAccountId { get; set; }

            public string CommodityCode { get; set; }

            public IList<string> CommodityAdditionalCodes { get; set; }

            public string GoodsDescription { get; set; }

            public string ProcedureCode { get; set; }

            public IList<string> ProcedureAdditionalCodes { get; set; }

            public string Preference { get; set; }

            public string OriginCountry { get; set; }

            public string CountryOfPreferentialOrigin { get; set; }

            public string DispatchCountry { get; set; }

            public string DestinationCountry { get; set; }

            public bool IsImport { get; set; }

            public bool IsExport { get; set; }
        }
        #endregion
    }
}
