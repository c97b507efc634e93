/*
 * Declares the receive-to view, which holds its presenter and receives consignment figures, a list
 * control, a binding source and a read-only switch.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveTo
{
    public interface IReceiveToView
    {
        IReceiveToPresenter Presenter { get; set; }
        void DisplayConsignmentInformation(string shed, string master, string house, string split, int piecesExpected, int piecesReceived);
        void SetListView(Control controlToShow);
        void SetBindingSource(BindingSource bindingSource);
        void SetViewReadOnly();
        /// <summary>
        /// Returns a bool reporting whether the view's input passed validation.
        /// </summary>
        bool Validate();
    }
}
