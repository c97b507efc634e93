/*
 * Shows the worksheet options control when the user has the worksheet module enabled.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour.Behaviours
{
    public class CdsDeclarationViewShowWorksheetOptionsControlBehaviour : ICdsDeclarationViewBehaviour
    {
        /// <summary>
        /// Supplies the module check; it is read on every ConfigureView call.
        /// </summary>
        private readonly IUserInfoService m_UserInfoService;

        public CdsDeclarationViewShowWorksheetOptionsControlBehaviour(IUserInfoService userInfoService)
        {
            m_UserInfoService = userInfoService;
        }

        public void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter, ICdsDeclarationItemPresenter itemPresenter, CdsDeclarationViewObject viewObject)
        {
            // When the module is disabled nothing is called, and the controller forwards the show
            // only to a declaration editor host.
            if (m_UserInfoService.IsCdsWorksheetModuleEnabled())
                controller.ShowWorksheetOptionsControl();
        }
    }
}
