/*
 * Contract for a view that hosts one supplied control as its content.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationDocumentsView
    {
        void SetView(Control controlToShow);
    }
}
