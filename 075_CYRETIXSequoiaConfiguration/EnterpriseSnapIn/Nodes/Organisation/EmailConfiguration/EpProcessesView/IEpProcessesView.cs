/*
 * View contract for the EP processes dialog: show a list of processor view objects, accept the
 * presenter, show a captioned message, ShowFrom and CloseDialog.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.EpProcessesView
{
    public interface IEpProcessesView
    {
        void ShowAllSmptEpProcesses(IList<EpProcessorViewObject> epProcessViewObjects);

        void SetPresenter(IEpProcessesPresenter presenter);

        void ShowMessageBox(string message, string caption);

        void ShowFrom();

        void CloseDialog();
    }
}
