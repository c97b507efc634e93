using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance
{
    /// <summary>
    /// Interface which defines the IataOtherChargeCodeMaintenanceView.
    /// </summary>
    public interface IIataOtherChargeCodeMaintenanceView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Setup the the presenter's bindings.
        /// </summary>
        /// <param name="presenter">Passed in presenter.</param>
        /// <param name="viewObject">The view object container holding the iata other charge code entity.</param>
        void Setup(IIataOtherChargeCodeMaintenancePresenter presenter, IataOtherChargeCodeMaintenanceViewObject viewObject);

        /// <summary>
        /// Validate the details in the view forms
        /// </summary>
        /// <returns></returns>
        bool Validate();
    }
}
