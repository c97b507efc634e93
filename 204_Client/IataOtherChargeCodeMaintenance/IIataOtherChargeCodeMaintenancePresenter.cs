using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance
{
    /// <summary>
    /// The interface defines the presenter type for the <see cref="IataOtherChargeCodeMaintenanceView"/>
    /// </summary>
    public interface IIataOtherChargeCodeMaintenancePresenter : IStaticDataEditorPresenter
    {
        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        ICommand SaveCommand { get; set; }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        /// <value>The delete command.</value>
        ICommand DeleteCommand { get; set; }

        /// <summary>
        /// Gets the lookup command.
        /// </summary>
        /// <value>The lookup command.</value>
        ICommand LookupIataOtherChargeCodeCommand { get; set; }

        /// <summary>
        /// Handles the host closing event.
        /// </summary>
        /// <param name="cancel">A return value indicating whether the host can close.</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Handles the host closed event.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Is the passed in string one of the IATA air waybill other charge codes?
        /// </summary>
        /// <param name="potentialCode">A string which may contain an air waybill code.</param>
        /// <returns>True if string is an approved air waybill code, false otherwise.</returns>
        bool IsIataCodeValid(string potentialCode);
    }
}
