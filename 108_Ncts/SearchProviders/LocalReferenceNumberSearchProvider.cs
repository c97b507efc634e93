/*
 * Finds transit movements by local reference for a global search. CanSearchString is a cheap regex
 * check of whether the input could be a local reference. Search then queries the data source and
 * wraps each movement in a result resolved from the Unity container. Because Search is an
 * iterator, the query runs only when its sequence is enumerated.
 */
#region

using System.Collections.Generic;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.SearchProviders
{
	internal class LocalReferenceNumberSearchProvider : IReferenceSearchProvider
	{
		#region Properties

		protected IPersistenceController PersistenceController { get; private set; }
		protected IUnityContainer Container { get; private set; }

		#endregion

		public LocalReferenceNumberSearchProvider(IPersistenceControllerService persistenceControllerService,
			IUnityContainer container)
		{
			PersistenceController = persistenceControllerService.GetSharedPersistenceController();
			Container = container;
		}

		public bool CanSearchString(string searchString)
		{
			// Accepts 1 to 22 letters or digits in either case: "ab12" passes, while "AB-12" and
			// any 23-character string fail.
			return Regex.IsMatch(searchString, @"^[A-Z0-9]{1,22}$", RegexOptions.IgnoreCase);
		}

		public IEnumerable<ISearchProviderResult> Search(string searchString)
		{
			var query = RdbLibrary.NctsMovementQueries.GetGlobalSearchNctsMovementListByLrn(searchString);
			// DataSourceOnly sends the query to the data source instead of answering from cached
			// entities.
			var nctsMovements = PersistenceController.FetchEntities<NctsMovement>(query, QueryStrategy.DataSourceOnly);
			foreach (var nctsMovement in nctsMovements)
			{
				// The container builds each result, supplying the event aggregator its constructor
				// needs.
				var result = Container.Resolve<LocalReferenceNumberSearchProviderResult>();
				result.NctsMovement = nctsMovement;
				yield return result;
			}
		}
	}
}
