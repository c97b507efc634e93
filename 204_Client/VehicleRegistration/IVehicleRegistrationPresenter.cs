using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.VehicleRegistration
{
    /// <summary>
    /// Vehicle Registration presenter interface 
    /// </summary>
    public interface IVehicleRegistrationPresenter: IStaticDataEditorPresenter
    {
        /// <summary>
        /// The command for adding a new vehicle registration
        /// </summary>
        ICommand NewCommand {get;}
        /// <summary>
        /// The command for saving the vehicle registration
        /// </summary>
        ICommand SaveCommand {get;}
        /// <summary>
        /// The command for deleting a selected vehicle registration
        /// </summary>
        ICommand DeleteCommand {get;}


        /// <summary>
        /// Handles the host closing event.
        /// </summary>
        /// <param name="cancel">A return value indicating whether the host can close.</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Handles the host closed event.
        /// </summary>
        void HostClosed();


    }
}
