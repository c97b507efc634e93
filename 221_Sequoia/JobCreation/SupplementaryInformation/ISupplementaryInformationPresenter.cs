/*
 * Defines a presenter whose WinForms control view is set up from any source object.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation
{
    public interface ISupplementaryInformationPresenter
    {
        Control View { get; }

        void Setup(object objectToCreateFrom);
    }
}
