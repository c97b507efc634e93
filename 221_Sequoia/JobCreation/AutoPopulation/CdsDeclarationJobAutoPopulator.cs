/*
 * Maps an ICdsDeclaration's exporter to Consignor and its importer to Consignee, and copies its
 * trader reference. GetAccount resolves each party through the persistence controller: first by
 * associated account id, then by identification number matched against the account's Eori. Failing
 * both, it returns the controller's null Account. Other provider types leave the properties
 * unchanged.
 */
using System;
using System.Linq;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.AutoPopulation
{
    public class CdsDeclarationJobAutoPopulator : IJobViewAutoPopulation
    {
        #region IJobViewAutoPopulation Members

        public Account Customer { get; private set; }
        public Account Consignor { get; private set; }
        public Account Consignee { get; private set; }
        public string JobReference { get; private set; }

        public void ExposeDetails(object detailProvider, IPersistenceController persistenceController)
        {
            if (!(detailProvider is ICdsDeclaration toDefaultFromDeclaration))
            {
                return;
            }

            Consignor = GetAccount(toDefaultFromDeclaration.Exporter, persistenceController);
            Consignee = GetAccount(toDefaultFromDeclaration.Importer, persistenceController);

            JobReference = toDefaultFromDeclaration.TraderReference;
        }

        private static Account GetAccount(ICdsDeclarationParty party, IPersistenceController persistenceController)
        {
            if (party != null)
            {
                // The id lookup takes precedence. When the id is set and non-empty, the method
                // returns the result of that query even if no account matches, because
                // FirstOrDefault gives the default. The Eori lookup is then never tried.
                if (party.AssociatedAccountId != null && party.AssociatedAccountId != Guid.Empty)
                {
                    var idCharacterization = new RdbQuery(typeof(Account), EntityPropertyDescriptors.Account.AccountID.Name, FensaFen.Persistence.EntityQueryOp.EQ, party.AssociatedAccountId);
                    return persistenceController.FetchEntities<Account>(idCharacterization).FirstOrDefault();
                }
            }

            // Reached when the party is null or has no usable id. An empty identification number
            // falls through to the null entity.
            if (party != null && !string.IsNullOrEmpty(party.IdentificationNumber))
            {
                var eori = new RdbQuery(typeof(Account), EntityPropertyDescriptors.Account.Eori.Name, FensaFen.Persistence.EntityQueryOp.EQ, party.IdentificationNumber);
                return persistenceController.FetchEntities<Account>(eori).FirstOrDefault();
            }
            
            return persistenceController.GetNullEntity<Account>();
        }

        #endregion
    }
}
