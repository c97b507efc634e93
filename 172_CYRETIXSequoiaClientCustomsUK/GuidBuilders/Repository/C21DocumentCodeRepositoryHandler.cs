/*
 * Builds the lookup editor for four-character document codes. The import flag chooses between the
 * import and export code queries, which are sorted by description before being assigned to Query.
 * Filtering runs on code and description, a named lookup grid and width are set, and a document
 * code predictive text manager is resolved from the Unity container. SetupRepositoryHandler lets
 * the base set up first, then tears the manager down and sets it up again with the persistence
 * controller, the SetPredictiveTextProvider callback and this Query.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.ComponentModel;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
	public class C21DocumentCodeRepositoryHandler : RepositoryHandlerBase
	{
		protected DocumentCodePredictiveTextManager PredictiveTextManager { get; private set; }

		public C21DocumentCodeRepositoryHandler(IUnityContainer unityContainer, bool isImport)
		{
			var dp = EntityPropertyDescriptors.DocumentCode;

			HandleQuestionMark = false;
			AutoTab = true;
			MaxLength = 4;
			MatchColumn = dp.Code.Name;
			MaskType = MaskType.RegEx;
			EditMask = "^[A-Z0-9]{4}$";
			ShowPlaceHolders = false;
			UseMaskAsDisplayFormat = true;
			Title = Resources.C21DocumentCodeLookupTitle;
			Description = Resources.C21DocumentCodeLookupDescription;

		    var filterQuery = isImport
		        ? DocumentQueries.GetAllImportDocumentCodes()
                : DocumentQueries.GetAllExportDocumentCodes();
            
			// The ordering is added before Query is assigned, so the query later handed to the
			// predictive text manager already carries the ascending description order.
			filterQuery.AddOrderBy(DocumentCodeDataRow.DescriptionEntityColumn, ListSortDirection.Ascending);

			Query = filterQuery;
			FilterColumns = new[] {dp.Code.Name, dp.Description_.Name};
			GridBuilderName = "grid://C21DocumentCodeLookupGrid";
			LookupWidth = 515;
			UsePredictiveTextProvider = true;
			PredictiveTextManager = unityContainer.Resolve<DocumentCodePredictiveTextManager>();
		}

		protected override void SetupRepositoryHandler(IPersistenceController persistenceController)
		{
			base.SetupRepositoryHandler(persistenceController);

			PredictiveTextManager.TearDown();
			PredictiveTextManager.SetupPreferenceCodePredictiveText(persistenceController, SetPredictiveTextProvider, Query);
		}
	}
}
