/*
 * Sets up a lookup editor for four-character document codes whose query depends on the declaration
 * level: export or import, header or item. Unlike the C21 document code handler, it adds no
 * ordering, grid name or lookup width. The constructor also resolves a document code predictive
 * text manager. SetupRepositoryHandler runs the base setup, tears the manager down and sets it up
 * again with the persistence controller, the SetPredictiveTextProvider callback and the Query
 * chosen here.
 */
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
	public class DocumentCodeRepositoryHandler : RepositoryHandlerBase
	{
		protected DocumentCodePredictiveTextManager PredictiveTextManager { get; private set; }

		public DocumentCodeRepositoryHandler(IUnityContainer unityContainer, DeclarationLevelIndicatorEnum declarationLevelIndicator)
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
			Title = Resources.DocumentCodeLookupCaption;
			Description = Resources.DocumentCodeLookupDescription;

		    // Each of the four levels maps to its own query. The switch has no default, so any
		    // other enum value leaves Query as the base class left it, and that value is what the
		    // predictive text setup later receives.
		    switch (declarationLevelIndicator)
		    {
		        case DeclarationLevelIndicatorEnum.ExportHeader:
		            Query = DocumentQueries.ExportHeaderLevelDocumentCodeLookupQuery();
		            break;
		        case DeclarationLevelIndicatorEnum.ExportItem:
		            Query = DocumentQueries.ExportItemLevelDocumentCodeLookupQuery();
		            break;
		        case DeclarationLevelIndicatorEnum.ImportHeader:
		            Query = DocumentQueries.ImportHeaderLevelDocumentCodeLookupQuery();
		            break;
		        case DeclarationLevelIndicatorEnum.ImportItem:
		            Query = DocumentQueries.ImportItemLevelDocumentCodeLookupQuery();
		            break;
		    }

		    FilterColumns = new string[] {dp.Code.Name, dp.Description_.Name};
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
