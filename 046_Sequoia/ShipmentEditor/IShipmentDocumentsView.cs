/*
 * Contract for a view that hosts one supplied control as its documents content.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IShipmentDocumentsView
    {
        void SetView(Control controlToShow);
    }
}
