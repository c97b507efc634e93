/*
 * Asynchronous data view contract for the process removal declarations dialog, holding its
 * presenter and able to disable processing and set description text.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ProcessRemovalDeclarations
{
    public interface IProcessRemovalDeclarationsDialog : IBaseAsynchronousDataView
    {
        IProcessRemovalDeclarationsPresenter Presenter { get; set; }

        void DisableProcessing();
        void SetDescriptionText(string text);
    }
}
