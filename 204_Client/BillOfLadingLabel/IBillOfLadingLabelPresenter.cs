/*
 * Bill of lading label presenter on the asynchronous data view base. It exposes a view object, its
 * view, print and close commands, Open with a parent entity identifier, and host closing hooks. In
 * those hooks cancel is passed by ref, so the presenter can change it.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel
{
    public interface IBillOfLadingLabelPresenter : IBaseAsynchronousDataViewPresenter
    {
        object ViewObject { get; }

        IBillOfLadingLabelView View { get; }

        ICommand PrintComand { get; }

        ICommand CloseCommand { get; }

        void Open(IEntityIdentifier parent);

        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
