/*
 * Defines a documents host view that displays whichever control it is given.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public interface IDocumentsHostView
    {
        void SetView(Control controlToShow);
    }
}
