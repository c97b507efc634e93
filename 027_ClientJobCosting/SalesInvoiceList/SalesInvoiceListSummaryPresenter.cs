/*
 * Links a summary view to its presenter. The view's height is restored from a user setting at
 * construction and saved back when HostClosed runs. The data source passes straight through to the
 * view.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList {
   public class SalesInvoiceListSummaryPresenter : ISalesInvoiceListSummaryPresenter {

      private readonly ISettingsService m_SettingsService;
      private readonly ISalesInvoiceListSummaryView m_View;

      public ISalesInvoiceListSummaryView View {
         get { return m_View; }
      }

      public IBindingList DataSource {
         get { return View.DataSource; }
         set { View.DataSource = value; }
      }

      public SalesInvoiceListSummaryPresenter(ISalesInvoiceListSummaryView view, ISettingsService settingsService) {

         m_View = view;
         m_SettingsService = settingsService;

         View.Presenter = this;

         SetupPresenter();
      }

      private void SetupPresenter() {

         // The key is the view's full type name plus a constant, so each view type keeps its own
         // height.
         int height = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);

         // A stored value of zero or less keeps the designer height.
         if (height > 0) {
            m_View.Height = height;
         }
      }

      public void HostClosed() {
         m_SettingsService.SetValue(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
      }
   }
}
