/*
 * Sets a job's consignor and consignee from the parties on a customs declaration. The exporter
 * feeds the consignor; the importer feeds the consignee, and the declaration's consignee is used
 * only when there is no importer. Each party takes one of two routes. A party that carries only an
 * identification number, with every name and address field empty, is matched to an existing
 * account by EORI. Any other party is resolved to its linked account or turned into a new
 * single-use account, created through the caller's persistence controller and not saved here.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders.PartyPopulator
{
    internal class DeclarationJobPartyPopulator
    {
        public void PopulateParties(
            JobHeader jobHeader,
            IJobAssociationInformation jobAssociation,
            IPersistenceController persistenceController)
        {
            // The two calls write different job fields, so their order does not affect the result.
            SetJobConsignorFromDeclarationExporter(jobHeader, jobAssociation, persistenceController);
            SetJobConsigneeFromDeclarationImporterOrConsignee(jobHeader, jobAssociation, persistenceController);
        }

        private void SetJobConsigneeFromDeclarationImporterOrConsignee(
            JobHeader jobHeader,
            IJobAssociationInformation jobAssociation,
            IPersistenceController persistenceController)
        {
            // The importer takes precedence over the consignee; when both are null, the job's
            // consignee is not changed.
            if (jobAssociation.Importer != null)
            {
                SetJobConsigneeFromDeclarationImporter(jobHeader, jobAssociation, persistenceController);
                return;
            }
            if (jobAssociation.Consignee != null)
            {
                SetJobConsigneeFromDeclarationConsignee(jobHeader, jobAssociation, persistenceController);
            }
        }

        private void SetJobConsigneeFromDeclarationConsignee(
            JobHeader jobHeader,
            IJobAssociationInformation jobAssociation,
            IPersistenceController persistenceController)
        {
            // Example: a consignee with an IdentificationNumber set and Name, Street, City,
            // Country and PostCode all empty takes the EORI route, while the same party with a
            // Name goes to SetJobAccount.
            if (ShouldUpdateJobFromEori(jobAssociation.Consignee))
            {
                // An unset job consignee is compared as an empty string, so any non-empty
                // declaration number differs from it and the EORI lookup runs.
                bool jobConsigneeIsNull = jobHeader.Consignee.IsBusinessObjectNull();
                Account consigneeAccount = SetJobAccountFromEori(
                    jobConsigneeIsNull ? string.Empty: jobHeader.Consignee.Eori, jobAssociation.Consignee, persistenceController);
                // The consignee is assigned only when the EORI lookup returns an account that is
                // not business-object-null.
                if (!consigneeAccount.IsBusinessObjectNull())
                {
                    jobHeader.Consignee = consigneeAccount;
                    return;
                }
            }
            else
            {
                // Outside the EORI route, the consignee is always replaced, either by the linked
                // account or by a newly created one.
                jobHeader.Consignee = SetJobAccount(jobAssociation.Consignee, persistenceController);
            }
        }

        private void SetJobConsigneeFromDeclarationImporter(
            JobHeader jobHeader,
            IJobAssociationInformation jobAssociation,
            IPersistenceController persistenceController)
        {
            if (ShouldUpdateJobFromEori(jobAssociation.Importer))
            {
                bool jobConsigneeIsNull = jobHeader.Consignee.IsBusinessObjectNull();
                Account consigneeAccount = SetJobAccountFromEori(
                    jobConsigneeIsNull ? string.Empty : jobHeader.Consignee.Eori, jobAssociation.Importer, persistenceController);
                if (!consigneeAccount.IsBusinessObjectNull())
                {
                    jobHeader.Consignee = consigneeAccount;
                    return;
                }
            }
            else
            {
                jobHeader.Consignee = SetJobAccount(jobAssociation.Importer, persistenceController);
            }
        }

        private void SetJobConsignorFromDeclarationExporter(
            JobHeader jobHeader, 
            IJobAssociationInformation jobAssociation, 
            IPersistenceController persistenceController)
        {
            // With no exporter, the consignor is left as it is.
            if (jobAssociation.Exporter == null)
            {
                return;
            }
            if (ShouldUpdateJobFromEori(jobAssociation.Exporter))
            {
                bool consignorIsNull = jobHeader.Consignor.IsBusinessObjectNull();
                Account consignorAccount = SetJobAccountFromEori(
                    consignorIsNull ? string.Empty : jobHeader.Consignor.Eori, jobAssociation.Exporter, persistenceController);
                if (!consignorAccount.IsBusinessObjectNull())
                {
                    jobHeader.Consignor = consignorAccount;
                    return;
                }
            }
            else
            {
                jobHeader.Consignor = SetJobAccount(jobAssociation.Exporter, persistenceController);
            }
        }

        /// <summary>
        /// True only when an identification number exists and no name or address detail is present;
        /// a party with any descriptive field is resolved through SetJobAccount instead.
        /// </summary>
        private bool ShouldUpdateJobFromEori(ICdsDeclarationParty party)
        {
            if (string.IsNullOrEmpty(party.IdentificationNumber))
            {
                return false;
            }
            if (!IsPartyNameAddressDetailsEmpty(party))
            {
                return false;
            }
            return true;
        }

        private bool IsPartyNameAddressDetailsEmpty(ICdsDeclarationParty party)
        {
            // Country counts as an address detail here, so a party with only a country and a
            // number still goes through SetJobAccount.
            if (string.IsNullOrEmpty(party.Name) &&
                    string.IsNullOrEmpty(party.Street) &&
                    string.IsNullOrEmpty(party.City) &&
                    string.IsNullOrEmpty(party.Country) &&
                    string.IsNullOrEmpty(party.PostCode))
            {
                return true;
            }
            return false;
        }

        private Account SetJobAccount(
            ICdsDeclarationParty party, 
            IPersistenceController persistenceController)
        {
            // A linked account id takes priority over the party's own fields; First throws when no
            // account has that id.
            if (party.AssociatedAccountId.HasValue)
            {
                return GetExistingAccount(party.AssociatedAccountId.Value, persistenceController);
            }
            // Otherwise a new account is built, and only non-empty party fields are copied onto
            // it, so blank fields keep whatever Account.Create set.
            Account account = persistenceController.CreateEntity(pm => Account.Create(pm));
            if (!string.IsNullOrEmpty(party.Name))
            {
                account.Name = party.Name;
            }
            if (!string.IsNullOrEmpty(party.IdentificationNumber))
            {
                account.Eori = party.IdentificationNumber;
            }
            // Accounts created here are flagged single-use, and one address is added to them here.
            account.IsSingleUse = true;
            var newAcountAddress = account.AddAddress();
            if (!string.IsNullOrEmpty(party.Street))
            {
                newAcountAddress.Street1 = party.Street;
            }
            if (!string.IsNullOrEmpty(party.City))
            {
                newAcountAddress.City = party.City;
            }
            if (!string.IsNullOrEmpty(party.PostCode))
            {
                newAcountAddress.PostCode = party.PostCode;
            }
            // The country is fetched by ISO code among active countries only, using
            // QueryStrategy.DataSourceOnly; with no match, the address gets no country.
            RdbQuery countryByCodeQuery = CountryQueries.GetCountryByIsoCode(party.Country);
            countryByCodeQuery.AddClause(CountryDataRow.IsActiveEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, true);
            Country country = persistenceController.FetchEntities<Country>(
                    countryByCodeQuery, FensaFen.Persistence.QueryStrategy.DataSourceOnly).FirstOrDefault();
            if (!country.IsBusinessObjectNull())
            {
                newAcountAddress.Country = country;
            }
            return account;
        }

        private Account GetExistingAccount(
            System.Guid associatedAccountId, 
            IPersistenceController persistenceController)
        {
            return persistenceController.FetchEntities<Account>(
                new RdbQuery(typeof (Account), AccountDataRow.AccountIDEntityColumn,
                    FensaFen.Persistence.EntityQueryOp.EQ, associatedAccountId)).First();
        }

        private Account GetExistingAccountFromEori(
            string eori,
            IPersistenceController persistenceController)
        {
            // Several accounts can share an EORI; the first one returned is used, and an empty
            // result gives null.
            IList<Account> accountsToUpdate = persistenceController.FetchEntities<Account>(
                new RdbQuery(typeof(Account), AccountDataRow.EoriEntityColumn,
                    FensaFen.Persistence.EntityQueryOp.EQ, eori));
            if (!accountsToUpdate.Any())
            {
                return null;
            }
            return accountsToUpdate.First();
        }

        private Account SetJobAccountFromEori(
            string jobHeaderEori, 
            ICdsDeclarationParty party, IPersistenceController persistenceController)
        {
            // Returns null when the job's current party already has this EORI; for example, a job
            // EORI of "X1" and a party number of "X1" trigger no lookup.
            if (string.Equals(jobHeaderEori, party.IdentificationNumber))
            {
                return null;
            }
            Account partyAccount = null;
            // On every path from this class this check passes, because ShouldUpdateJobFromEori
            // already requires a number.
            if (!string.IsNullOrEmpty(party.IdentificationNumber))
            {
                partyAccount = GetExistingAccountFromEori(party.IdentificationNumber, persistenceController);
            }

            return partyAccount;
        }
    }
}
