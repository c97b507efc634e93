/*
 * Configures a predictive-text editor for NCTS previous document type codes of up to five
 * characters. The constructor sets the mask and matching column and resolves a predictive text
 * manager from the Unity container. Each time the handler is set up with a persistence controller,
 * the manager is torn down and set up again, and it hands its provider back through
 * SetPredictiveTextProvider.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Ncts.PredictiveText;
using Microsoft.Practices.Unity;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
    public class NctsPreviousDocumentTypeRepositoryHandler : RepositoryHandlerBase
    {
        protected NctsPreviousDocumentTypePredictiveTextManager NctsPreviousDocuumentTypePredictiveTextManager { get; private set; }

        public NctsPreviousDocumentTypeRepositoryHandler(IUnityContainer unityContainer)
        {
            NctsPreviousDocumentTypePropertyDescriptor nctsPreviousDocumentType =
                EntityPropertyDescriptors.NctsPreviousDocumentType;
            // Question-mark handling is switched off; this handler uses the predictive text
            // provider enabled below instead.
            HandleQuestionMark = false;
            AutoTab = true;
            MaxLength = 5;
            MatchColumn = nctsPreviousDocumentType.Code.Name;
            MaskType = MaskType.RegEx;
            // The mask accepts one to five upper-case letters or digits, so A and AB123 pass,
            // while ab or ABC123 do not.
            EditMask = @"^[A-Z0-9]{1,5}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            UsePredictiveTextProvider = true;

            NctsPreviousDocuumentTypePredictiveTextManager = unityContainer.Resolve<NctsPreviousDocumentTypePredictiveTextManager>();
        }

        protected override void SetupRepositoryHandler(IPersistenceController persistenceController)
        {
            // The base setup runs first. TearDown is then called before the manager is bound to
            // the new controller, so each setup starts from a torn-down manager.
            base.SetupRepositoryHandler(persistenceController);

            // ReSharper disable PossibleNullReferenceException
            NctsPreviousDocuumentTypePredictiveTextManager.TearDown();
            NctsPreviousDocuumentTypePredictiveTextManager.SetupPreviousDocumentTypePredictiveText(
                persistenceController, SetPredictiveTextProvider);
            // ReSharper restore PossibleNullReferenceException
        }
    }
}
