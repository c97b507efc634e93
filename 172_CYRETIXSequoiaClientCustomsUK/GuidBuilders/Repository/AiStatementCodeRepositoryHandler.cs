/*
 * Sets up a lookup editor for AI statement codes of exactly five upper-case letters or digits,
 * filtering on both code and name. The lookup query is chosen from four declaration levels: export
 * or import, each at header or item level. A predictive text manager is resolved from the Unity
 * container once. Each time the handler is set up against a persistence controller, the manager is
 * torn down and set up again with the chosen query, and it is torn down again when the handler
 * tears down.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.XtraEditors.Mask;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
    public class AiStatementCodeRepositoryHandler : RepositoryHandlerBase
    {
        protected AiStatementCodePredictiveTextManager PredictiveTextManager {get; private set; }

        public AiStatementCodeRepositoryHandler(IUnityContainer unityContainer, DeclarationLevelIndicatorEnum declarationLevelIndicator)
        {
            var td = EntityPropertyDescriptors.AIStatementCode;

            HandleQuestionMark = false;
            AutoTab = true;
            // MaxLength 5 agrees with the fixed {5} count in the mask, so "AB123" is complete
            // input and "AB12" is not.
            MaxLength = 5;
            MatchColumn = td.Code.Name;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z0-9]{5}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            Title = Resources.AiStatementCodeImportItemLookupCaption;
            Description = Resources.AiStatementCodeImportItemLookupDescription;

            // Only the four listed levels assign a query. Any other value leaves Query as it was
            // before the switch.
            switch (declarationLevelIndicator)
            {
                case DeclarationLevelIndicatorEnum.ExportHeader:
                    Query = BusinessObjectModel.RdbLibrary.AiStatementCodeQueries.ExportHeaderLevelAiStatementCodeLookupQuery();
                    break;
                case DeclarationLevelIndicatorEnum.ExportItem:
                    Query = BusinessObjectModel.RdbLibrary.AiStatementCodeQueries.ExportItemLevelAiStatementCodeLookupQuery();
                    break;
                case DeclarationLevelIndicatorEnum.ImportHeader:
                    Query = BusinessObjectModel.RdbLibrary.AiStatementCodeQueries.ImportHeaderLevelAiStatementCodeLookupQuery();
                    break;
                case DeclarationLevelIndicatorEnum.ImportItem:
                    Query = BusinessObjectModel.RdbLibrary.AiStatementCodeQueries.ImportItemLevelAiStatementCodeLookupQuery();
                    break;
            }

            FilterColumns = new[] { td.Code.Name, td.Name_.Name };

            // The resolved manager is kept for the handler's lifetime and reused on every setup
            // and teardown.
            UsePredictiveTextProvider = true;
            PredictiveTextManager =
                unityContainer.Resolve<AiStatementCodePredictiveTextManager>();
        }

        #region RepositoryHandlerBase Members

        protected override void SetupRepositoryHandler(IPersistenceController persistenceController)
        {
            // Base setup runs first. The manager is then reset and handed
            // SetPredictiveTextProvider as its callback, together with the level-specific Query.
            base.SetupRepositoryHandler(persistenceController);

            PredictiveTextManager.TearDown();
            PredictiveTextManager.SetupPreferenceCodePredictiveText(persistenceController, SetPredictiveTextProvider, Query);
        }

        protected override void TearDown()
        {
            // Base teardown runs before the manager's teardown.
            base.TearDown();

            if (PredictiveTextManager != null)
                PredictiveTextManager.TearDown();
        }

        #endregion
    }
}
