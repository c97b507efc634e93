/*
 * Barcode label presenter contract built on the asynchronous data view base. It exposes a view
 * object, its view, and save, print and delete commands. It also has an Open that takes a parent
 * entity identifier, plus host closing hooks that take cancel by ref.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public interface IBarCodeLabelPresenter : IBaseAsynchronousDataViewPresenter
    {
        object ViewObject { get; }

        IBarCodeLabelView View { get; }

        ICommand SaveCommand { get; }

        ICommand PrintComand { get; }

        ICommand DeleteCommand { get; }

        void Open(IEntityIdentifier parent);

        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
