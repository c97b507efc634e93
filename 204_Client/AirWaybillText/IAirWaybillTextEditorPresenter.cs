/*
 * Air waybill text editor presenter. It extends the static data editor presenter contract with
 * settable save and delete commands and with the host closing and closed hooks.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillText
{
    public interface IAirWaybillTextEditorPresenter : IStaticDataEditorPresenter
    {
        /// <summary>
        /// cancel is passed by ref, so the presenter can change it for the caller.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();

        ICommand SaveCommand { get; set; }

        ICommand DeleteCommand { get; set; }
    }
}
