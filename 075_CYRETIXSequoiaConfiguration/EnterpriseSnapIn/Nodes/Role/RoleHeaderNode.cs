/*
 * Shows an organisation's security roles as a scope node and offers one "New" action per role
 * type. RoleHeaderNode keeps the owning OrganisationNode; its Manager is used to load role
 * entities as child RoleNodes and to read the role types. RoleHeaderNodeActions sets each action's
 * tag to the type name of a role controller. When an action fires, HandleActions creates that
 * controller, gives it this node and the persistence manager, and shows its user controls in a
 * modal NewRecordForm.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role
{
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
    using System.Collections.ObjectModel;

    [Serializable]
    [Microsoft.ManagementConsole.NodeTypeAttribute("{6532733D-E3D1-4510-BB11-22045BA4BAE6}")]
    internal class RoleHeaderNode : AbstractEnterpriseNodeBase
    {
        private OrganisationNode m_MainOrganisationNode;
        internal OrganisationNode MainOrganisationNode
        {
            get { return m_MainOrganisationNode; }
        }

        public RoleHeaderNode(OrganisationNode organisation)
        {
            m_MainOrganisationNode = organisation;   
            DisplayName = ConfigurationResources.SecurityRoles;
            ImageIndex = 7;
            SelectedImageIndex = 7;
            ChildNodeName = ConfigurationResources.SecurityRole;
            
            // The order matters: ApplyActions casts ParentNode to RoleHeaderNode and reads
            // MainOrganisationNode, so m_MainOrganisationNode must be assigned before the actions
            // are built.
            NodeBehaviour = new StandardParentNodeBehaviour(this, "Roles", typeof (ParentListView));
            NodeBehaviour.SetupNode();

            NodeActions = new RoleHeaderNodeActions(this);
            NodeActions.ApplyActions();
        }

        /// <summary>
        /// Loads the child nodes for this node
        /// </summary>
        public override Collection<ScopeNode> LoadChildNodes()
        {
            // Role entities of every type for the organisation become RoleNode children, each
            // given the organisation node.
            var entities = DatabaseCommands.GetRoleBasesForOrganisation(MainOrganisationNode.Manager);

            return CreateScopeNodesFromEntityList<RoleNode, RoleBase>(entities, m_MainOrganisationNode);
        }
    }

    [Serializable]
    internal class RoleHeaderNodeActions : EnterpriseManagementActionsBase, INodeActions
    {
        public RoleHeaderNodeActions(ScopeNode node) : base(node)
        {
        }

        #region INodeActions Members

        public override void HandleActions(Microsoft.ManagementConsole.Action action,
                                           Microsoft.ManagementConsole.AsyncStatus status)
        {
            // The tag is a type name. CreateInstance returns null if the type is not in this
            // assembly, and the as-cast gives null if it does not implement IRoleController; in
            // either case the action does nothing.
            var controller = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(action.Tag.ToString().Trim()) as IRoleController;

            if (controller != null)
            {
                //set the current parent node
                controller.ParentNode = ParentNode;
                // The controller must get the parent node and the persistence manager before
                // GetUserControls, because those user controls create and save entities through
                // it.
                controller.PersMgr = ((RoleHeaderNode)ParentNode).MainOrganisationNode.Manager;

                var userControls = controller.GetUserControls();

                var newRecordForm = new NewRecordForm(ConfigurationResources.New + " " + ConfigurationResources.SecurityRole,
                                                      userControls,
                                                      ParentNode);

                ParentNode.SnapIn.Console.ShowDialog(newRecordForm);
                // Disposed once the modal dialog returns.
                newRecordForm.Dispose();
            }
        }

        public void ApplyActions()
        {
            // Cleared first so that calling ApplyActions again does not duplicate the actions.
            ParentNode.ActionsPaneItems.Clear();

            var roleTypes = DatabaseCommands.GetAllRoleTypes(((RoleHeaderNode)ParentNode).MainOrganisationNode.Manager);
            roleTypes.ApplySort(ListSortDirection.Ascending);

            foreach (var roleType in roleTypes)
            {
                // The display text ends in an ellipsis and the status text does not; both use the
                // trimmed type name, and the controller type name becomes the tag read by
                // HandleActions.
                ParentNode.ActionsPaneItems.Add(
                    new Microsoft.ManagementConsole.Action(
                        ConfigurationResources.New + ConfigurationResources.Space + roleType.RoleTypeName.Trim() + ConfigurationResources.Ellipsis,
                        ConfigurationResources.New + ConfigurationResources.Space + roleType.RoleTypeName.Trim(), 0,
                        roleType.ControllerType));
            }
        }
        #endregion
    }
}
