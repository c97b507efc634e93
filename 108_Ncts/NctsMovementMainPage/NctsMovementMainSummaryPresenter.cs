using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using UserSettingConstants = CYRETIX.Sequoia.Client.Interface.Constants.UserSettingConstants; 

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
  public class NctsMovementMainSummaryPresenter : INctsMovementMainSummaryPresenter, INotifyWindowClosed
  {
    private ISettingsService m_UserSettingService;
    private INctsMovementMainSummaryView m_View;

    public IBindingList DataSource
    {
      get
      {
        return View.DataSource;
      }
      set
      {
        View.DataSource = value;
      }
    }

    public INctsMovementMainSummaryView View
    {
      get
      {
        return m_View;
      }
      private set
      {
        m_View = value;
        OnViewSet();
      }
    }

    public NctsMovementMainSummaryPresenter(INctsMovementMainSummaryView view, ISettingsService userSettingService)
    {
      m_UserSettingService = userSettingService;
      View = view;
      View.Presenter = this;
    }

    private void OnViewSet()
    {
      //This seems an odd place to set this but because viewMode can be changed by the summary window 
      //(i.e. swich between small and large summary window), we'd (sensible) save it there. We just
      //need to get the user Setting before we show and size it appropriately.
      int summaryWindowHeight = m_UserSettingService.GetValue<int>((View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName));
      if(summaryWindowHeight>0)
        m_View.Height = summaryWindowHeight;
    }

    public void HostClosed()
    {
      m_UserSettingService.SetValue<int>((View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName), ((Control)View).Height);
      m_View.HostClosed();

    }
  }
}
