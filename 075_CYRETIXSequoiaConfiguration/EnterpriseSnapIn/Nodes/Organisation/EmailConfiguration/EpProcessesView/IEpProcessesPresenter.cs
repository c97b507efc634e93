/*
 * Presenter contract: SetupPresenter takes an SMTP server configuration name, and
 * UpdateSmptConfigurationFiles takes the list of processor view objects.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.EpProcessesView
{
    public interface IEpProcessesPresenter
    {
        void UpdateSmptConfigurationFiles(IList<EpProcessorViewObject> viewObjects);

        void SetupPresenter(string smtpServerConfigurationName);
    }
}
