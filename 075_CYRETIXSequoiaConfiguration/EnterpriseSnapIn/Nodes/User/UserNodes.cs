/*
 * Scope nodes for users. A header node under a site lists the site's users and offers a new-user
 * action through UserDetailsPropertiesUserControl. A leaf node per user opens a user details
 * property page. The header reads its site's users through the organisation node's Manager and
 * builds a UserNode for each user entity, passing the organisation node along. Each UserNode keeps
 * the entity and the organisation node from SetupNode, and its property page is built from the
 * node itself.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using CYRETIX.Sequoia.MmcFramework;
using FensaFen.Persistence;
using Microsoft.ManagementConsole;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User
{
    /// <summary>
    /// The users of a site; New User adds one through the user details control.
    /// </summary>
    [Serializable]
    [NodeType(EnterpriseManagementSnapInConstants.UserHeaderNodeGuid)]
    public class UserHeaderNode : AbstractEnterpriseNodeBase
    {
        private readonly Guid m_SiteId;

        internal OrganisationNode MainOrganisationNode { get; private set; }

        public UserHeaderNode(Guid siteId, OrganisationNode organisation)
        {
            m_SiteId = siteId;
            MainOrganisationNode = organisation;
            DisplayName = ConfigurationResources.Users;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgUserHeaderNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgUserHeaderNode;
            ChildNodeName = ConfigurationResources.User;

            NodeBehaviour = new StandardParentNodeBehaviour(this, "Users", typeof(ParentListView));
            NodeBehaviour.SetupNode();

            NodeActions = new StandardParentNodeActions(this, typeof(UserDetailsPropertiesUserControl));
            NodeActions.ApplyActions();
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Each call queries again, so the list reflects the users of m_SiteId at that moment.
            var users = DatabaseCommands.GetUserEntities(m_SiteId, MainOrganisationNode.Manager);
            return CreateScopeNodesFromEntityList<UserNode, SecurityObjectModel.User>(users, MainOrganisationNode);
        }
    }

    /// <summary>
    /// A user; its property page shows the user's details.
    /// </summary>
    [Serializable]
    [NodeType(EnterpriseManagementSnapInConstants.UserNodeGuid)]
    public class UserNode : AbstractEnterpriseNodeBase, IEnterpriseManagementNode
    {
        internal OrganisationNode MainOrganisationNode { get; private set; }

        internal SecurityObjectModel.User UserEntity { get; private set; }

        public void SetupNode(Entity businessObject, OrganisationNode mainOrganisationNode)
        {
            // The cast throws InvalidCastException for any entity that is not a User.
            UserEntity = (SecurityObjectModel.User)businessObject;
            // Kept, with UserEntity, for the property page, which receives this node.
            MainOrganisationNode = mainOrganisationNode;
            DisplayName = UserEntity.UserName;
            ImageIndex = EnterpriseManagementSnapInConstants.ImgUserNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgUserNode;
            // Enabling the Properties verb lets the console offer the property sheet that
            // OnAddPropertyPages fills.
            EnabledStandardVerbs = StandardVerbs.Properties;
        }

        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Users are leaves: always an empty child list.
            return new Collection<ScopeNode>();
        }

        protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
        {
            // The page is built from this node, so UserEntity and MainOrganisationNode must
            // already be set by SetupNode.
            propertyPageCollection.Add(new UserDetailsPropertyPage(this));
        }
    }
}
