/*
 * Defines the parent scope node under which an organisation's NCTS profiles are listed. The
 * constructor stores the configuration node, delegates list-view setup to a
 * StandardParentNodeBehaviour and delegates actions to NctsProfileHeaderNodeActions.
 * LoadChildNodes fetches the profiles with the organisation node's persistence manager, sorts them
 * ascending and builds NctsProfileNode children from them, bound to the organisation node.
 */
using System;
using Microsoft.ManagementConsole;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;

using System.ComponentModel;
using CYRETIX.Sequoia.Configuration.Properties;
using FensaFen.Persistence;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles.HeaderNode
{

    [Serializable]
    [NodeType("{39A1D8BE-6F50-4A08-A111-3BBCC8C8FE96}")]
    internal class NctsProfileHeaderNode : AbstractEnterpriseNodeBase
    {
        #region [ Constructors ]
        public NctsProfileHeaderNode(ConfigurationNode configurationNode)
        {
            DisplayName = Resources.NctsProfileHeaderNodeDisplayName;

            ImageIndex = EnterpriseManagementSnapInConstants.ImgNctsProfileHeaderNode;
            SelectedImageIndex = EnterpriseManagementSnapInConstants.ImgNctsProfileHeaderNode;

            // Set before the behaviour and actions are created. LoadChildNodes and the actions'
            // CreateNewNode both reach the organisation node through it.
            ConfigurationNode = configurationNode;
            ChildNodeName = Resources.NctsProfileChildNodeDisplayName;

            NodeBehaviour = new StandardParentNodeBehaviour(this, "NctsProfileList", typeof(ParentListView));
            NodeBehaviour.SetupNode();
            
            NodeActions = new NctsProfileHeaderNodeActions(this);
            NodeActions.ApplyActions();
        }
        #endregion 

        #region [ Public Properties ]
        public ConfigurationNode ConfigurationNode { get; private set; }
        #endregion 

        #region [ Public Methods ]
        public override System.Collections.ObjectModel.Collection<ScopeNode> LoadChildNodes()
        {
            EntityList<NctsProfile> nctsFunctionalErrorCodeEntities = DatabaseCommands.GetNctsProfilesEntityList(ConfigurationNode.OrganisationNode.Manager);
            // The list is sorted ascending before it is turned into scope nodes.
            nctsFunctionalErrorCodeEntities.ApplySort(ListSortDirection.Ascending);

            return CreateScopeNodesFromEntityList<NctsProfileNode, NctsProfile>(nctsFunctionalErrorCodeEntities, ConfigurationNode.OrganisationNode);
        }
        #endregion
    }
}
