/*
 * Drives the summary pane beside the shipment grid: it resolves its own view, shares the grid's
 * binding list through DataSource, switches the view's controls when the selected shipment
 * changes, and saves the pane's height to user settings when the host closes.
 */
namespace CYRETIX.Sequoia.Client.Export.ShipmentMainPage
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
    using Microsoft.Practices.Unity;
    using Constants = CYRETIX.Sequoia.Client.Interface.Constants;

    public class ExportShipmentMainSummaryPresenter : IExportShipmentMainSummaryPresenter, IShipmentMainSummaryPresenter
    {
        private readonly IExportShipmentMainSummaryView m_View;

        public ExportShipmentMainSummaryPresenter(IUnityContainer unityContainer, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            // The view is resolved from the container rather than injected, then given this
            // presenter as its Presenter so the two are linked both ways.
            m_View = unityContainer.Resolve<IExportShipmentMainSummaryView>();
            m_View.Presenter = this;
        }

        public IShipmentMainSummaryView View
        {
            get
            {
                return m_View;
            }
        }

        public IBindingList DataSource
        {
            get
            {
                // The list lives on the view, so reading or writing here works on the same binding
                // source the page presenter also gives the grid.
                return View.DataSource;
            }
            set
            {
                View.DataSource = value;
            }
        }

        protected ISettingsService UserSettingService { get; private set; }

        public void HandleShipmentChanged(ShipmentListViewObject shipment)
        {
            if (shipment == null)
            {
                // A null shipment leaves the controls as they are.
                return;
            }

            ShipmentTypeEnum shipmentType;

            // Only two type IDs are matched, so every other ID falls through to Road.
            if (shipment.ShipmentTypeID == new Guid("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E"))
            {
                // An Air Shipment
                shipmentType = ShipmentTypeEnum.Air;
            }
            else if (shipment.ShipmentTypeID == new Guid("338640F4-226A-42AF-A0FD-9E3F00A76BF3"))
            {
                // An Ocean Shipment
                shipmentType = ShipmentTypeEnum.Ocean;
            }
            else
            {
                // A Road Pickup shipment
                shipmentType = ShipmentTypeEnum.Road;
            }

            m_View.ToggleControlsForShipmentType(shipmentType);
        }

        // Called by the app when host is closed.
        public void HostClosed()
        {
            // The key is the view's full type name plus a fixed suffix, so each view type keeps
            // its own saved height; the cast requires the view to be a WinForms Control.
            UserSettingService.SetValue(View.GetType().FullName + Constants.UserSettingConstants.SummaryWindowHeightName, ((Control)View).Height);
        }
    }
}
