/*
 * Item template lookup dialog contract: an assignable presenter, grid focus, a hosted list control
 * and title text.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
  using System.Windows.Forms;

  public interface IItemTemplateLookupDialog
  {
    IItemTemplateLookupPresenter Presenter { get; set; }

    void SetFocusToGrid();

    void SetListView(Control control);

    void SetTitleAndDescription(string title, string description);
  }
}
