/*
 * Configures the preference code lookup editor and its predictive text. The constructor sets the
 * match column, filtering on code and description and a fixed lookup query, and resolves a
 * preference code predictive text manager from the Unity container. SetupRepositoryHandler lets
 * the base set up first, then tears the manager down and sets it up again with the persistence
 * controller and the SetPredictiveTextProvider callback.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
	public class PreferenceCodeRepositoryHandler : RepositoryHandlerBase
	{
		protected PreferenceCodePredictiveTextManager PreferenceCodePredictiveTextManager { get; private set; }

		public PreferenceCodeRepositoryHandler(IUnityContainer unityContainer)
		{
			var dp = EntityPropertyDescriptors.PreferenceCode;

			// No MaxLength, MaskType or EditMask is set here, so those stay at whatever the base
			// class holds, unlike the fixed-length code handlers.
			HandleQuestionMark = true;
			AutoTab = true;
			MatchColumn = dp.Code.Name;
			ShowPlaceHolders = false;
			UseMaskAsDisplayFormat = true;
			Title = Resources.PreferenceCodeLookupCaption;
			Description = Resources.PreferenceCodeLookupDescription;
			Query = PreferenceCodeQueries.PreferenceCodeLookupQuery();
			FilterColumns = new[] {dp.Code.Name, dp.Description_.Name};
			UsePredictiveTextProvider = true;

			PreferenceCodePredictiveTextManager = unityContainer.Resolve<PreferenceCodePredictiveTextManager>();
		}

		protected override void SetupRepositoryHandler(IPersistenceController persistenceController)
		{
			base.SetupRepositoryHandler(persistenceController);

			PreferenceCodePredictiveTextManager.TearDown();
			PreferenceCodePredictiveTextManager.SetupPreferenceCodePredictiveText(persistenceController, SetPredictiveTextProvider);
		}
	}
}
