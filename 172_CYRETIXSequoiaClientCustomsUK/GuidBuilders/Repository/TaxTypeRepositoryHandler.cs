/*
 * Configures the tax type lookup editor for three-character codes of A-Z or 0-9, filtered on code
 * and description. The import flag chooses between the import and export tax type queries. A tax
 * type predictive text manager is resolved in the constructor. SetupRepositoryHandler runs the
 * base setup, tears the manager down and calls SetupTaxTypePredictiveText with the persistence
 * controller, a literal true and the SetPredictiveTextProvider callback.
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
	public class TaxTypeRepositoryHandler : RepositoryHandlerBase
	{
		protected TaxTypePredictiveTextManager TaxTypePredictiveTextManager { get; private set; }
		
		public TaxTypeRepositoryHandler(IUnityContainer unityContainer, bool isImport)
		{
			var dp = EntityPropertyDescriptors.TaxType;

			HandleQuestionMark = true;
			AutoTab = true;
			MaxLength = 3;
			MatchColumn = dp.Code.Name;
			MaskType = MaskType.RegEx;
			EditMask = "^[A-Z0-9]{3}$";
			ShowPlaceHolders = false;
			UseMaskAsDisplayFormat = true;
			Title = Resources.TaxTypeLookupCaption;
			Description = Resources.TaxTypeLookupDescription;
			Query = isImport ? TaxTypeQueries.ImportTaxTypeLookupQuery() : TaxTypeQueries.ExportTaxTypeLookupQuery();
			FilterColumns = new[]{dp.Code.Name, dp.Description_.Name};
			UsePredictiveTextProvider = true;

			TaxTypePredictiveTextManager = unityContainer.Resolve<TaxTypePredictiveTextManager>();
		}

		protected override void SetupRepositoryHandler(IPersistenceController persistenceController)
		{
			base.SetupRepositoryHandler(persistenceController);

			TaxTypePredictiveTextManager.TearDown();
			// Query is not among this call's arguments, so the import or export choice made in the
			// constructor is not passed to the predictive text setup here.
			TaxTypePredictiveTextManager.SetupTaxTypePredictiveText(persistenceController, true, SetPredictiveTextProvider);
		}
	}
}
