/*
 * Exposes the tariff browser as a WinForms Control for embedding, with asynchronous data loading
 * and a HostClosed notice.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Interface.CustomsTariff
{
    public interface ICustomsTariffBrowserPresenter : IBaseAsynchronousDataViewPresenter
    {
        Control CustomsTariffView { get; }

        void ShowBrowser();

        void HostClosed();
    }
}
