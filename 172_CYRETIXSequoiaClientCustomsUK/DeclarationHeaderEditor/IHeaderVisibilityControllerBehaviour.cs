using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Defines behaviour for an object that hides view controls.
    /// </summary>
    public interface IHeaderVisibilityControllerBehaviour
    {
        /// <summary>
        /// Hides controls that should not be available to a user
        /// </summary>
        void HideRedundantControls(IDeclarationHeaderView viewToManage, DeclarationType declarationType);
    }
}
