/*
 * Defines an external reference host view that displays whichever control it is given.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public interface IExternalReferenceHostView
    {
        void SetView(Control controlToShow);
    }
}
