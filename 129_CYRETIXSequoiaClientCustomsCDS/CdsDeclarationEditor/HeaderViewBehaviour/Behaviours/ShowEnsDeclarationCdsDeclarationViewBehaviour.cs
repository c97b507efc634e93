/*
 * Shows the button for a safety and security entry declaration only on import declarations whose
 * user has that module enabled.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour.Behaviours
{
    public class ShowEnsDeclarationCdsDeclarationViewBehaviour : ICdsDeclarationViewBehaviour
    {
        /// <summary>
        /// Provides the module check used together with the import flag.
        /// </summary>
        private readonly IUserInfoService m_UserInfoService;

        public ShowEnsDeclarationCdsDeclarationViewBehaviour(IUserInfoService userInfoService)
        {
            this.m_UserInfoService = userInfoService;
        }

        public void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter, ICdsDeclarationItemPresenter itemPresenter, CdsDeclarationViewObject viewObject)
        {
            // The && operator skips the service call for non-import declarations. For example, an
            // export declaration never shows the button, whatever the module setting is.
            if (viewObject.IsImport && m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled())
                controller.ShowEnsDeclarationButton();
        }
    }
}
