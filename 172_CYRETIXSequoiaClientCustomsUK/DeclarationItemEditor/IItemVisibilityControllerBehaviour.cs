/*
 * Hides controls on a declaration item view that the given declaration type does not need.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
  using BusinessObjectModel;

  public interface IItemVisibilityControllerBehaviour
  {
    void HideRedundantControls(IDeclarationItemView viewToManage, DeclarationType declarationType);
  }
}
