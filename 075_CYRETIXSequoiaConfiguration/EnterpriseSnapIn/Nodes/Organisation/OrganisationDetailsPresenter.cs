/*
 * Presenter for the organisation details panel. Its constructor creates the properties user
 * control, exposes it as View with the text "Organisation Details", and binds it to the given
 * organisation node. Save and GetErrorList pass straight through to that control.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class OrganisationDetailsPresenter : IMmcHostedPresenter
    {
        private readonly OrganisationNodePropertiesUserControl m_Control;
        private readonly OrganisationNode m_OrganisationNode;

        public object View { get; private set; }

        public bool Save()
        {
            // When SaveData fails, the control shows its own save-failed message and false is
            // returned. True is returned only when SaveData succeeds.
            if (!m_Control.SaveData())
            {
                m_Control.ShowSaveFailed();
                return false;
            }
            return true;
        }

        public Collection<string> GetErrorList()
        {
            return m_Control.GetErrorList();
        }

        public OrganisationDetailsPresenter(OrganisationNode organisationNode)
        {
            m_OrganisationNode = organisationNode;
            m_Control = new OrganisationNodePropertiesUserControl(this);
            View = m_Control;
            ((Control)View).Text = "Organisation Details";
            // Runs last, because binding needs both m_Control and m_OrganisationNode to be set
            // already.
            SetupView();
        }

        private void SetupView()
        {
            m_Control.SetBindings(m_OrganisationNode);
        }
    }
}
