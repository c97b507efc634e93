/*
 * Defines how an air waybill stock batch screen reaches its presenter. It exposes the view, a
 * carrier lookup command, a settable save command, and hooks for when the host window is closing
 * and has closed.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
    public interface IAirWaybillStockBatchPresenter
    {
        IAirWaybillStockBatchView View { get; }

        /// <summary>
        /// cancel is passed by ref, so the presenter can change it and the host reads the new value
        /// back.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();

        ICommand LookupCarrierCommand { get; }

        ICommand SaveCommand { get; set; }
    }
}
