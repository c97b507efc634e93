using System.Windows.Controls;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CustomsTariff
{
    /// <summary>
    /// Defines a view which controls the host of the cutoms tariff dialog
    /// </summary>
    public interface ICustomsTariffDialogHostView : IViewInfoProvider, ISequoiaView, IBaseAsynchronousDataView, INotifyWindowClosed
    {
        /// <summary>
        /// Hosts the supplied control in the view
        /// </summary>
        void HostControl(Control control);

        /// <summary>
        /// Gets or sets the presenter linked to the view
        /// </summary>
        ICustomsTariffDialogPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the presenter linked to the view
        /// </summary>
        /// <param name="customsTariffBrowserHostPresenter"></param>
        void SetPresenter(IBaseAsynchronousDataViewPresenter customsTariffBrowserHostPresenter);
    }
}
