/*
 * Internal contract for a favourites lookup dialog that hosts a list control, shows title and
 * description text, and can focus its grid.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
  using System.Windows.Forms;
  using Infrastructure.DevForce.LookupDialog;
  using Interface.Services;
  using CrmFavourites;

  internal interface IFavouriteLookupDialog : INonSearchableLookupContentPresenter
  {
    void SetListView(Control control);

    void SetTitleAndDescription(string itemTemplateDialogTitle, string dialogDescription);

    void SetFocusToGrid();

    /// <summary>
    /// Read-write, so the presenter is assigned onto the dialog.
    /// </summary>
    CrmFavouriteLookupPresenter Presenter { get; set; }
  }
}
