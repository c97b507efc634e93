/*
 * Configures a lookup editor for five-character AI statement codes. The constructor sets an
 * uppercase-alphanumeric regex mask, picks the import or export code query, sorts it by name, sets
 * the filter columns and grid, and resolves a predictive text manager from the Unity container.
 * When SetupRepositoryHandler runs, the base setup comes first. The manager is then torn down and
 * set up again with the persistence controller, the SetPredictiveTextProvider callback and the
 * same Query built here, so the suggestions draw on the same filtered query the lookup uses.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
	public class C21AiStatementCodeRepositoryHandler : RepositoryHandlerBase
	{
		protected AiStatementCodePredictiveTextManager PredictiveTextManager { get; private set; }

		public C21AiStatementCodeRepositoryHandler(IUnityContainer unityContainer, bool isImport)
		{
			var dp = EntityPropertyDescriptors.AIStatementCode;

			HandleQuestionMark = false;
			AutoTab = true;
			MaxLength = 5;
			MatchColumn = dp.Code.Name;
			MaskType = MaskType.RegEx;
			// A value fits only at exactly five characters, each A-Z or 0-9, which agrees with
			// MaxLength 5 above.
			EditMask = "^[A-Z0-9]{5}$";
			ShowPlaceHolders = false;
			UseMaskAsDisplayFormat = true;
			Title = Resources.AiStatementCodeImportItemLookupCaption;
			Description = Resources.AiStatementCodeImportItemLookupDescription;

			var filterQuery = isImport
				? AiStatementCodeQueries.GetAllImportAiStatementCodes()
				: AiStatementCodeQueries.GetAllExportAiStatementCodes();

			filterQuery.AddOrderBy(AIStatementCodeDataRow.NameEntityColumn, ListSortDirection.Ascending);

			Query = filterQuery;
			FilterColumns = new[] {dp.Code.Name, dp.Name_.Name};
			GridBuilderName = "grid://C21AiStatementCodeLookupGrid";
			LookupWidth = 515;
			UsePredictiveTextProvider = true;

			PredictiveTextManager = unityContainer.Resolve<AiStatementCodePredictiveTextManager>();
		}

		protected override void SetupRepositoryHandler(IPersistenceController persistenceController)
		{
			base.SetupRepositoryHandler(persistenceController);

			PredictiveTextManager.TearDown();
			PredictiveTextManager.SetupPreferenceCodePredictiveText(persistenceController, SetPredictiveTextProvider, Query);
		}
	}
}
