/*
 * Takes only the trader reference from the wrapper's local safety and security declaration detail.
 * No party accounts are looked up.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.AutoPopulation
{
	public class SafetyAndSecurityDeclarationJobAutoPopulator : IJobViewAutoPopulation
	{
		#region IJobViewAutoPopulation Members

		public Account Customer { get; private set; }
		public Account Consignor { get; private set; }
		public Account Consignee { get; private set; }
		public string JobReference { get; private set; }

		public void ExposeDetails(object detailProvider, IPersistenceController persistenceController)
		{
			// Any other provider type leaves JobReference unchanged.
			if (!(detailProvider is SafetyAndSecurityJobOpenerDetailsWrapper toDefaultFromDeclarationDetailWrapper))
			{
				return;
			}

			JobReference = toDefaultFromDeclarationDetailWrapper.SafetyAndSecurityDeclarationLocalDetail.TraderReference;
		}

		#endregion
	}
}
