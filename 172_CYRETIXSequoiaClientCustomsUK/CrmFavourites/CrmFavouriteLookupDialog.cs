/*
 * A user control for the item favourites lookup dialog. Its presenter hosts the search grid
 * through SetListView and sets the title bar text. Assigning the presenter binds the OK button to
 * its accept command, and GetViewInfo tells the host window its caption and size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
  /// <summary>
  /// Summary description for LookupDialog.
  /// </summary>
  public partial class CrmFavouriteLookupDialog : UserControl, ICrmFavouriteLookupDialog, Interface.Views.IViewInfoProvider
  {
    private ICrmFavouriteLookupPresenter m_Presenter;

    public ICrmFavouriteLookupPresenter Presenter
    {
      get { return m_Presenter; }
      set 
      { 
        // Each assignment binds OK again, this time to the new presenter's AcceptChangesCommand.
        m_Presenter = value;
        OnPresenterSet();
      }
    }
    public CrmFavouriteLookupDialog()
    {
      InitializeComponent();
    }

    public void SetListView(Control control)
    {
        SuspendLayout();
        // Clearing the panel first keeps only one grid in it, and the grid is docked to fill the
        // panel.
        pnlSearchGrid.Controls.Clear();
        pnlSearchGrid.Controls.Add(control);
        control.Dock = DockStyle.Fill;
        ResumeLayout(false);
    }

    public void SetTitleAndDescription(string title, string description)
    {
        pnlDialogTitleBar.Title = title;
        pnlDialogTitleBar.Description = description;
    }

    private void OnPresenterSet()
    {
      SimpleButtonClickCommandBinder.Bind(Presenter.AcceptChangesCommand, btnOk);
    }

    public void SetFocusToGrid()
    {
        // Does nothing if no grid has been set yet.
        if (pnlSearchGrid.Controls.Count > 0)
        {
            pnlSearchGrid.Controls[0].Focus();
        }
    }

    public Interface.Views.IViewInfo GetViewInfo()
    {
      Interface.Views.ViewInfo viewInfo = new Interface.Views.ViewInfo();
      // The caption follows the title bar's current title, so SetTitleAndDescription should be
      // called first.
      viewInfo.Add("info://caption", pnlDialogTitleBar.Title);
      viewInfo.Add("info://showMaximiseBox", false);
      viewInfo.Add("info://showMinimiseBox", false);
      viewInfo.Add("info://showInTaskBar", false);
      viewInfo.Add("info://requestedSize", new Size(580, 300));
      return viewInfo;
    }
  }
}
