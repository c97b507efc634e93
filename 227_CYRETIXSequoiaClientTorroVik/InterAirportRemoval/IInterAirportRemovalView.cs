using CYRETIX.Sequoia.Client.Interface.Views;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval
{
    public interface IInterAirportRemovalView : ISequoiaView
    {
        /// <summary>
        /// Gets or sets the Presenter attached to the view
        /// </summary>
        IInterAirportRemovalPresenter Presenter { get; set; }

        void SetViewData(BindingSource agentInventoryData, BindingSource removalData);

        void SelectFirstControl();

        /// <summary>
        /// Validates the current entity state
        /// </summary>
        /// <returns>True if successful; false otherwise</returns>
        bool Validate();

        /// <summary>
        /// makes an existing inter-airport removal read-only
        /// </summary>
        void SetControlReadOnly();
    }
}
