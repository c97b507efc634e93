/*
 * Keeps the height of the transfer batch summary view from one session to the next. On
 * construction the presenter links itself to the view and restores a saved height. HostClosed
 * writes the current height back under the same settings key.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatchList
{
    public class TransferBatchSummaryPresenter : ITransferBatchSummaryPresenter
    {
        #region Declarations
        private readonly ISettingsService m_SettingsService;
        private readonly ITransferBatchSummaryView m_View;

        #endregion

        #region Proerties

        public ITransferBatchSummaryView View
        {
            get { return m_View; }
        }

        /// <summary>
        /// Passes straight through to the view, so the view's own setter handles binding.
        /// </summary>
        public System.ComponentModel.IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        #endregion

        #region Constructors and Destructors

        public TransferBatchSummaryPresenter(ITransferBatchSummaryView view, ISettingsService settingsesService)
        {
            m_SettingsService = settingsesService;

            m_View = view;
            // The view is wired to the presenter before the saved height is applied.
            View.Presenter = this;
            SetupPresenter();
        }

        #endregion

        #region Methods

        private void SetupPresenter()
        {
            // The key is the view type's full name plus the height suffix. Only a positive stored
            // value replaces the designer height.
            int h = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            if (h > 0)
            {
                m_View.Height = h;
            }
        }

        #endregion

        #region Interfaces

        public void HostClosed()
        {
            // Uses the same key as SetupPresenter. The cast requires the view to be a Control.
            m_SettingsService.SetValue<int>(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }

        #endregion
    }
}
