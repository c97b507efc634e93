namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes
{
    #region Using Directives

    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
    using CYRETIX.Sequoia.Configuration.Properties;
    using CYRETIX.Sequoia.MmcFramework;
    using CYRETIX.Sequoia.SecurityObjectModel;
    using FensaFen.Persistence;
    using Common = CYRETIX.Sequoia.Common;

    #endregion

    /// <summary>
    /// This is a base type for nodes, this type contains common functions used between 2+ types of nodes
    /// </summary>
    [SerializableAttribute()]
    public abstract class AbstractEnterpriseNodeBase : ScopeNode
    {
        #region Protected Field Variables

        /// <summary>
        /// A reference to the parent node which may be of different types, think Tree structure, each object in the tree references it's parent and it could be a Site or Orgnaisation node
        /// </summary>
        protected ScopeNode m_ParentNode;

        #endregion Protected Field Variables

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractEnterpriseNodeBase"/> class.
        /// </summary>
        protected AbstractEnterpriseNodeBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractEnterpriseNodeBase"/> class.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        protected AbstractEnterpriseNodeBase(ScopeNode parentNode)
        {
            m_ParentNode = parentNode;
        }

        #endregion Ctor

        #region Protected Methods

        /// <summary>
        /// Creates a list of nodes to be displayed in the console.
        /// </summary>
        /// <typeparam name="TManagementNode">The node type, finishes as a Node in the console</typeparam>
        /// <typeparam name="TEntity">Type of entity, each node contains an Entity nearly all the time</typeparam>
        /// <param name="anEntityList">Entity List, to be converted to Nodes</param>
        /// <param name="mainOrganisationNode">This is the Organisation you are browsing in the tree, all entities descend from this level nearly all the time</param>
        /// <returns>Returns a list that can be loaded into the console.</returns>
        protected static Collection<ScopeNode> CreateScopeNodesFromEntityList<TManagementNode, TEntity>(EntityList<TEntity> anEntityList, OrganisationNode mainOrganisationNode)
            where TManagementNode : ScopeNode, IEnterpriseManagementNode, new()
            where TEntity : Entity
        {
            Collection<ScopeNode> returnCollection = new Collection<ScopeNode>();

            foreach (TEntity entity in anEntityList)
            {
                TManagementNode scopeNode = new TManagementNode();
                scopeNode.SetupNode(entity, mainOrganisationNode);
                returnCollection.Add(scopeNode);
            }

            return returnCollection;
        }

        #endregion Protected Methods
    }
}
