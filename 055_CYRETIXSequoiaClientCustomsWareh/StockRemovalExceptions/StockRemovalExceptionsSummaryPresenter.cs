using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions
{
    /// <summary>
    /// Presenter for the Stock Removal Exception summary view. Provides read-only access to
    /// Stock Removal Exception data.
    /// </summary>
    public class StockRemovalExceptionsSummaryPresenter : IStockRemovalExceptionsSummaryPresenter
    {
        #region Properties (3)

        private readonly ISettingsService m_SettingsService;
        private IStockRemovalExceptionsSummaryView m_View;
        

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>The view.</value>
        public IStockRemovalExceptionsSummaryView View
        {
            get { return m_View; }
            set
            {
                m_View = value;
                OnViewSet();
            }
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="StockRemovalExceptionsSummaryPresenter"/> class.
        /// </summary>
        /// <param name="view">The Stock Removal Exception summary view.</param>
        /// <param name="settingsService">The settings service.</param>
        public StockRemovalExceptionsSummaryPresenter(IStockRemovalExceptionsSummaryView view,
             ISettingsService settingsService)
        {
            m_SettingsService = settingsService;
            View = view;
            View.Presenter = this;
        }

        #endregion Constructors

       

        #region View handlers (2)

        /// <summary>
        /// Called when [view set].
        /// </summary>
        private void OnViewSet()
        {
            var sizeKey = View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName;
            var savedSize = m_SettingsService.GetValue<int>(sizeKey);
            if (savedSize > 0)
            {
                m_View.Height = savedSize;
            }
        }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            string sizeKey = m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName;
            m_SettingsService.SetValue(sizeKey, m_View.Height);
        }

        #endregion View handlers
    }
}
