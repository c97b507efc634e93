using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Erts.ProofOfDelivery
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the proof of delivery view.
    /// </summary>
    public interface IQuanebexProofOfDeliveryView : INotifyWindowClosed, IViewInfoProvider, ISequoiaView
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        void SetPresenter(IQuanebexProofOfDeliveryPresenter presenter);

        /// <summary>
        /// Sets the binding.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        void SetBinding(QuanebexDeliveryViewObject viewObject);

        /// <summary>
        /// Hosts the grid.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        void HostGrid(object controlToHost);
    }

    #endregion
}
