/*
 * Links a summary view to its presenter and keeps the view's height across sessions. The
 * constructor resolves the view from the Unity container under a registration name and gives the
 * view a reference back to this presenter. It then applies any saved height. HostClosed stores the
 * current height under the same settings key: the view type's full name plus a fixed suffix.
 */
#region

using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage
{
    public class RoadImportShipmentMainSummaryPresenter : IImportShipmentMainSummaryPresenter
    {
        #region Fields

        private readonly IImportShipmentMainSummaryView m_View;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Supplies the registration name for the road summary view; subclasses can pass another
        /// name through the protected constructor.
        /// </summary>
        public RoadImportShipmentMainSummaryPresenter(
            ISettingsService userSettingService, IUnityContainer unityContainer)
            : this(userSettingService, unityContainer, "presenter://roadImportShipmentMainSummaryView")
        {
        }

        /// <summary>The summary of another import shipment list (ocean), shown in the view registered under that name.</summary>
        protected RoadImportShipmentMainSummaryPresenter(
            ISettingsService userSettingService, IUnityContainer unityContainer, string summaryViewName)
        {
            UserSettingService = userSettingService;

            m_View =
                unityContainer.Resolve<IImportShipmentMainSummaryView>(summaryViewName);
            m_View.ImportPresenter = this;

            // Runs after m_View is assigned, because SetupView reads the view's type and sets its
            // height.
            SetupView();
        }

        #endregion Constructors

        #region Properties

        public IShipmentMainSummaryView View
        {
            get { return m_View; }
        }

        /// <summary>
        /// Only forwards to the view, so the list the view holds is the only one.
        /// </summary>
        public System.ComponentModel.IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        protected ISettingsService UserSettingService { get; private set; }

        #endregion Properties

        #region Methods

        private void SetupView()
        {
            int height =
                UserSettingService.GetValue<int>(View.GetType().FullName +
                                                 UserSettingConstants.SummaryWindowHeightName);

            // A zero or negative stored value is ignored, and the view keeps its own height.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            // Uses the same key as SetupView, so the next presenter built for this view type
            // restores this height. The cast needs the view to be a Control.
            UserSettingService.SetValue(
                View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)View).Height);
        }

        #endregion Methods
    }
}
