/*
 * Takes the consignor and consignee accounts and the trader reference from a declaration's SAD
 * header and exposes them as properties. GetAccount resolves each party account through the
 * persistence controller. ExposeDetails must run before the properties are read.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.AutoPopulation
{
	public class DeclarationJobAutoPopulator : IJobViewAutoPopulation
	{
        #region IJobViewAutoPopulation Members

        public Account Customer { get; private set; }
	    public Account Consignor { get; private set; }
	    public Account Consignee { get; private set; }
		public string JobReference { get; private set; }

		public void ExposeDetails(object detailProvider, IPersistenceController persistenceController)
		{
			var toDefaultFromDeclaration = detailProvider as Declaration;

			// A provider that is not a Declaration comes through as null here. In that case the
			// method returns and leaves every property as it was.
			if (BusinessObjectFunctions.IsBusinessObjectNull(toDefaultFromDeclaration))
			{
				return;
			}

            Consignor = GetAccount(toDefaultFromDeclaration.SadHeader.ConsignorParty.Account, persistenceController); 
            Consignee = GetAccount(toDefaultFromDeclaration.SadHeader.ConsigneeParty.Account, persistenceController);

			JobReference = toDefaultFromDeclaration.SadHeader.TraderReference;
		}

        /// <summary>
        /// A null account gives the controller's null Account entity. Otherwise the account is
        /// refetched by primary key, and the first entity returned is used.
        /// </summary>
        private static Account GetAccount(Account account, IPersistenceController persistenceController)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                return persistenceController.GetNullEntity<Account>();
            }

            var result = persistenceController.FetchEntities<Account>(new PrimaryKeyList(account.PrimaryKey))[0];
            return result;
        }

		#endregion
	}
}
