/*
 * Hosts the licence update panel: the constructor creates an UpdateLicenceView tied to this
 * presenter and the organisation node, exposes it as View and sets its caption. Save and
 * GetErrorList report success and no errors, with nothing to persist.
 */
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class UpdateLicencePresenter : IMmcHostedPresenter
    {
        private UpdateLicenceView m_Control;

        #region IMmcHostedPresenter Members

        public object View { get; private set; }

        public bool Save()
        {
            return true;
        }

        public Collection<string> GetErrorList()
        {
            return new Collection<string>();
        }

        #endregion

        public UpdateLicencePresenter(OrganisationNode organisationNode)
        {
            m_Control = new UpdateLicenceView(this, organisationNode);
            View = m_Control;
            (View as UpdateLicenceView).Text = "Update Sequoia Licence";
        }
    }
}
