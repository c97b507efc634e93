/*
 * Declares a documents view that shows whatever control it is given.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    public interface INctsDocumentsView
    {
        void SetView(Control controlToShow);
    }
}
