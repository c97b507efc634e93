/*
 * Reads, bulk-inserts and deletes rows of the
 * [Crm].[CdsDocumentCertificateAuthorisationAdditionalReference] table for one account, and
 * updates one account address row, each through a PetaPoco database taken from m_DatabaseProvider.
 * Values move between the PetaPoco poco types and the contract data types with ValueInjecter's
 * InjectFrom, which copies properties whose names and types match. The write methods do their work
 * inside db.Enlist(), log any failure through Logger.Error and rethrow it. Save only inserts and
 * never removes rows, so calling the account delete first is what stops an earlier set of
 * references from remaining alongside a new one.
 */
namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;

    using Omu.ValueInjecter;
    using System.Linq;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;

    using global::PetaPoco;
    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Gets the crm cds document certificate authorisation additional references.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> GetCrmCdsDocumentCertificateAuthorisationAdditionalReferences(Guid accountId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // The account id is bound as parameter @0 rather than written into the SQL text.
                var query = Sql.Builder.Select("*").From("[Crm].[CdsDocumentCertificateAuthorisationAdditionalReference]").Where(
                    "[AccountID] = @0", accountId);
                Logger.Debug(x => x.Message(string.Format("About to perform the following query: [{0}] ", query) + string.Format("With args: AccountId: [{0}]", string.Join(", ", new object[] { accountId }))));
                var result = db.Fetch<CdsDocumentCertificateAuthorisationAdditionalReferencePoco>(query);

                // Returning an empty list here means callers always get a list. An account with no
                // rows also ends up with an empty list, through the projection below.
                if (result == null)
                {
                    return new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData>();
                }
                Logger.Debug(x => x.Message("About to return [{0}] Cds Document Certificate Authorisation Additional Reference records", result.Count));
                // Each poco is copied into a new data object by matching property names, then cast
                // so that the list has the contract element type. Properties with no matching name
                // on the poco keep their default values.
                return result.Select(record =>
                {
                    var crmCDsDocumentCertificateAuthorisationAdditionalReferenceData = new CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData();
                    crmCDsDocumentCertificateAuthorisationAdditionalReferenceData.InjectFrom(record);
                    return crmCDsDocumentCertificateAuthorisationAdditionalReferenceData;
                })
                                  .Cast<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData>()
                                  .ToList();
            }
        }

        /// <summary>
        /// Deletes the crm cds document certificate authorisation additional references for account.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        public void DeleteCrmCdsDocumentCertificateAuthorisationAdditionalReferencesForAccount(Guid accountId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The delete runs within the scope returned by Enlist, and that scope is
                    // disposed before the database itself.
                    using (db.Enlist())
                    {
                        // A single statement removes every row for the account. An account that
                        // has no rows deletes nothing and does not raise an error.
                        var query = Sql.Builder.Append("Delete").From("[Crm].[CdsDocumentCertificateAuthorisationAdditionalReference]").Where(
                                                                        "[AccountID] = @0", accountId);
                        Logger.Debug(x => x.Message(string.Format("About to perform the following query: [{0}]", query) + string.Format("With args: AccountId: [{0}]", accountId)));
                        db.Execute(query);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting cds document certificate authorisation additional reference details for AccountID: [{0}]", accountId).Exception(ex));
                // A bare throw rethrows the same exception with its original stack trace after the
                // error has been logged.
                throw;
            }
        }

        /// <summary>
        /// Saves the crm cds document certificate authorisation additional references.
        /// </summary>
        /// <param name="documentCertificateAuthorisationAdditionalReferences">The document certificate authorisation additional references.</param>
        public void SaveCrmCdsDocumentCertificateAuthorisationAdditionalReferences(IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> documentCertificateAuthorisationAdditionalReferences)
        {
            Logger.Debug(x => x.Message("Request received to Save CdsDocumentCertificateAuthorisationAdditionalReference details"));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // An empty list inserts nothing. A null list throws inside the try block,
                        // so it is logged and rethrown like any other failure.
                        foreach (var record in documentCertificateAuthorisationAdditionalReferences)
                        {
                            var crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco = new CdsDocumentCertificateAuthorisationAdditionalReferencePoco();
                            crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco.InjectFrom(record);
                            // Only records with an empty id get a fresh GuidComb.NewComb value. A
                            // non-empty id from the caller is inserted exactly as given.
                            if (crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco.CdsDocumentCertificateAuthorisationAdditionalReferenceId == Guid.Empty)
                            {
                                crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco.CdsDocumentCertificateAuthorisationAdditionalReferenceId = GuidComb.NewComb();
                            }

                            Logger.Debug(x => x.Message("About to insert crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco for AccountID: [{0}] ", crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco.AccountId));
                            // Each record is a separate insert. All of them run within the same
                            // enlisted block opened above.
                            db.Insert(crmCdsDocumentCertificateAuthorisationAdditionalReferencePoco);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred when saving Crm.CdsDocumentCertificateAuthorisationAdditionalReference records").Exception(ex));
                throw;

            }
        }

        /// <summary>
        /// Updates the account address.
        /// </summary>
        /// <param name="addressToUpdate">The address to update.</param>
        public void UpdateAccountAddress(IAccountAddressData addressToUpdate)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        Logger.Debug(x => x.Message("Invoking database to update Account Address with ID: [{0}]", addressToUpdate.AccountAddressId));
                        // Properties of the address data that do not match the poco by name are
                        // left at the poco's defaults before the update.
                        var crmAccountAddress = new AccountAddressPoco();
                        crmAccountAddress.InjectFrom(addressToUpdate);

                        // PetaPoco finds the row by the poco's primary key and writes the poco's
                        // mapped columns from the values injected above.
                        db.Update(crmAccountAddress);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occured when attempting to Update CRM Account with ID: [{0}]", addressToUpdate.AccountAddressId).Exception(e));
                // The exception is rethrown after logging, so callers still see the failure of the
                // update.
                throw;
            }
        }
 
    }


}
