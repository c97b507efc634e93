using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate
{
    /// <summary>
    /// Freight Status Update presenter interface
    /// </summary>
    public interface IFreightStatusUpdatePresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// The view object representing the status update details
        /// </summary>
        object ViewObject { get; }

        /// <summary>
        /// The view to support this presenter
        /// </summary>
        IFreightStatusUpdateView View { get; }

        /// <summary>
        /// Open the presenter, and all that it entails, considering the parent
        /// domain object
        /// </summary>
        /// <param name="parent">The parent entity identifier</param>
        void Open(IEntityIdentifier parent);

        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
