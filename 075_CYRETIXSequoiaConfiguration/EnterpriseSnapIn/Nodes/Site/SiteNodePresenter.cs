/*
 * Hosts the site details form for a site node. The constructor creates the SiteNodeUserControl and
 * binds it to the organisation node. Save asks the control to persist, and only on success
 * refreshes the node's name, icon and actions from the Site entity. Validation errors come
 * straight from the control.
 */
#region

using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.UI;

#endregion

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    public class SiteNodePresenter : IMmcHostedPresenter
    {
        #region Methods

        public SiteNodePresenter(OrganisationNode organisationNode, SiteMmcNode siteMmcNode, SecurityObjectModel.Site site, bool isAdding)
        {
            m_SiteMmcNode = siteMmcNode;
            m_View = new SiteNodeUserControl(this, site, isAdding);
            View = m_View;
            ((Control)View).Text = "Site Details";
            m_OrganisationNode = organisationNode;
            SetupView();
        }

        /// <summary>
        /// On failure the control shows its message, false is returned and the node is left
        /// untouched. On success the node re-reads IsActive and SiteName from SiteEntity, the same
        /// Site instance the control was given in SetupNode.
        /// </summary>
        public bool Save()
        {
            if (!m_View.SaveData())
            {
                m_View.ShowSaveFailed();
                return false;
            }

            // The null checks let a save succeed even when no node or entity is attached.
            if (m_SiteMmcNode != null && m_SiteMmcNode.SiteEntity != null)
            {
                m_SiteMmcNode.ApplyActiveStatus(m_SiteMmcNode.SiteEntity.IsActive);
                m_SiteMmcNode.DisplayName = m_SiteMmcNode.SiteEntity.SiteName;
            }

            return true;
        }

        public Collection<string> GetErrorList()
        {
            return m_View.GetErrorList();
        }

        private void SetupView()
        {
            m_View.SetBindings(m_OrganisationNode);
        }

        #endregion

        #region Properties

        public object View { get; private set; }

        #endregion

        #region Fields

        private readonly SiteNodeUserControl m_View;
        private readonly OrganisationNode m_OrganisationNode;
        private SiteMmcNode m_SiteMmcNode;

        #endregion
    }
}
