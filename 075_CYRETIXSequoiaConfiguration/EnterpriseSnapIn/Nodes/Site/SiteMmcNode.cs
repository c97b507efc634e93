/*
 * Represents one site as an MMC scope node. SetupNode must run first: it stores the Site entity
 * and main organisation node, builds the presenter list exposed through HostedPresenters, adds one
 * form view whose control is PanelHostView, and attaches SiteMmcNodeActions. After that,
 * LoadChildNodes exposes team and user header children keyed by the site ID. ApplyActiveStatus
 * keeps the icon and action pane in step with the site's active flag.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Team;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

#endregion

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    [Serializable]
    [NodeType("{62697F5D-3363-4d58-BC12-AC62B1B3A8D4}")]
    public class SiteMmcNode : AbstractEnterpriseNodeBase, IEnterpriseManagementNode, IPanelHostNode
    {
        #region Accessors

        internal SecurityObjectModel.Site SiteEntity { get { return m_SiteEntity; } }

        internal OrganisationNode MainOrganisationNode { get { return m_MainOrganisationNode; } }

        #endregion

        #region Methods

        /// <summary>
        /// Relies on SetupNode having stored m_SiteEntity. Both headers get the same SiteID and
        /// main organisation node, so their teams and users are scoped to this site.
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            return new Collection<ScopeNode>
                {
                    new TeamHeaderNode(m_SiteEntity.SiteID, m_MainOrganisationNode),
                    new UserHeaderNode(m_SiteEntity.SiteID, m_MainOrganisationNode)
                };
        }

        public void SetupNode(Entity businessObject, OrganisationNode mainOrganisationNode)
        {
            DisplayName = "Site";
            ImageIndex = 1;
            SelectedImageIndex = 1;
            // Throws InvalidCastException unless businessObject is a Site. The same instance is
            // later stored in m_SiteEntity, so the presenters and the node share one Site object.
            SecurityObjectModel.Site site = (SecurityObjectModel.Site)businessObject;
            // organisationId holds site.SiteID, and each configuration presenter below is keyed by
            // it.
            Guid organisationId = site.SiteID;
            // IsAdding is read only here, so it must be set before SetupNode to reach the site
            // details presenter.
            HostedPresenters = new List<IMmcHostedPresenter>
                                   {
                                       new SiteNodePresenter(mainOrganisationNode, this, site, IsAdding),
                                       new CollectionNoteConfigurationPresenter(organisationId),
                                       new DeliveryNoteConfigurationPresenter(organisationId),
                                       new SiteAirWaybillConfigurationPresenter(organisationId),
                                       new ConsignmentSecurityDeclarationConfigurationPresenter(organisationId),
                                       new ConsolidationConfigurationPresenter(organisationId),
											 new SiteOceanDocumentsConfigurationPresenter(organisationId),
											 new SiteJobCostingConfigurationPresenter(organisationId)
                                   };
            FormViewDescription formViewDescription = new FormViewDescription
                                                          {
                                                              DisplayName = "Site Details",
                                                              ControlType = typeof(PanelHostView)
                                                          };
            ViewDescriptions.Add(formViewDescription);
            // Only one view description is added, so index 0 makes the site details form the
            // default view.
            ViewDescriptions.DefaultIndex = 0;

            m_SiteEntity = (SecurityObjectModel.Site)businessObject;
            m_MainOrganisationNode = mainOrganisationNode;

            // Replaces the generic "Site" caption set at the start with the site's own name.
            DisplayName = m_SiteEntity.SiteName;
            ChildNodeName = ConfigurationResources.Team;
            // NodeActions must exist before ApplyActiveStatus, which calls ApplyActions.
            // ApplyActions in turn reads SiteEntity, so m_SiteEntity must already be assigned at
            // this point.
            NodeActions = new SiteMmcNodeActions(this);
            ApplyActiveStatus(m_SiteEntity.IsActive);
        }

        /// <summary>
        /// Rebuilds the action pane and swaps the icon to image 1 when active or 12 when inactive.
        /// The action pane follows SiteEntity.IsActive rather than the isActive argument, so
        /// callers pass the entity's current value.
        /// </summary>
        internal void ApplyActiveStatus(bool isActive)
        {
            NodeActions.ApplyActions();
            ImageIndex = isActive ? 1 : 12;
            SelectedImageIndex = isActive ? 1 : 12;
        }

        #endregion

        #region Properties

        public List<IMmcHostedPresenter> HostedPresenters { get; private set; }
        /// <summary>
        /// Set before SetupNode. Its value is handed to SiteNodePresenter only when that presenter
        /// is constructed.
        /// </summary>
        public bool IsAdding { get; set; }

        #endregion

        #region Fields

        private SecurityObjectModel.Site m_SiteEntity;
        private OrganisationNode m_MainOrganisationNode;

        #endregion
    }
}
