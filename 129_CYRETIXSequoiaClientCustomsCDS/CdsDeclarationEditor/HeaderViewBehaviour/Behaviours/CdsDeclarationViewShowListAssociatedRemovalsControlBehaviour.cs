/*
 * Shows the list of associated removals only for users who have custom warehousing enabled.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour.Behaviours
{
    public class CdsDeclarationViewShowListAssociatedRemovalsControlBehaviour : ICdsDeclarationViewBehaviour
    {
        /// <summary>
        /// Queried each time the view is configured rather than once at construction.
        /// </summary>
        private readonly IUserInfoService m_UserInfoService;

        public CdsDeclarationViewShowListAssociatedRemovalsControlBehaviour(IUserInfoService userInfoService)
        {
            this.m_UserInfoService = userInfoService;
        }

        public void ConfigureView(ViewLogicBehaviourController controller, ICdsDeclarationHeaderPresenter headerPresenter, ICdsDeclarationItemPresenter itemPresenter, CdsDeclarationViewObject viewObject)
        {
            // When warehousing is off nothing is called, so the control keeps whatever visibility
            // the host view already gives it.
            if (m_UserInfoService.IsCustomWarehousingEnabled())
                controller.ShowListAssociatedRemovalsControl();
        }
    }
}
