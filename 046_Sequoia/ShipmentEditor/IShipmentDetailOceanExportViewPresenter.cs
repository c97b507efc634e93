using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IShipmentDetailOceanExportViewPresenter : IShipmentDetailViewPresenter
    {
        ICommand OpenOceanExportDocumentationCommand { get; }
        ICommand OpenHouseBillOfLadingLabelCommand { get; }

        /// <summary>
        /// Gets the add container command.
        /// </summary>
        ICommand AddContainer { get; }

        /// <summary>
        /// Gets the delete container command.
        /// </summary>
        ICommand DeleteContainer { get; }
    }
}
