using System.Windows.Controls;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    /// <summary>
    /// Defines a view which controls the host of the cutoms tariff browser
    /// </summary>
    public interface ICustomsTariffBrowserHostView : IViewInfoProvider, INotifyWindowClosed, ISequoiaView, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the presenter linked to the view
        /// </summary>
        ICustomsTariffBrowserPresenter Presenter { set; }

        /// <summary>
        /// Hosts the supplied control in the view
        /// </summary>
        void HostControl(Control control);

        /// <summary>
        /// Sets the presenter linked to the view
        /// </summary>
        /// <param name="customsTariffBrowserHostPresenter"></param>
        void SetPresenter(IBaseAsynchronousDataViewPresenter customsTariffBrowserHostPresenter);
    }
}
