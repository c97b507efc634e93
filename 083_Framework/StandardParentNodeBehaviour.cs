using System;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.MmcFramework
{

    /// <summary>
    /// The class encapsulates the parent behaviour of an MMC Node.
    /// </summary>
    [Serializable()]
    public class StandardParentNodeBehaviour : INodeBehaviour
    {
        #region Member variables
        private string m_DisplayName;
        private ScopeNode m_ParentNode;				// Represents the parent node that this relates to
        private Type m_ListViewType;
        #endregion
        
        #region Constructors
        /// <summary>
        /// This constructor initialises the node, the view name and the view type.
        /// </summary>
        public StandardParentNodeBehaviour(ScopeNode node, string listViewName,Type listViewType)
        {
            m_ParentNode = node;
            m_DisplayName = listViewName;
            m_ListViewType = listViewType;
        }
        #endregion
        
        #region Public methods

        /// <summary> This method is called to setup the display for a 'Parent Only' node.</summary>
        public void SetupNode()
        {
            // Create a list view of the data.
            MmcListViewDescription lv = new MmcListViewDescription();
            lv.DisplayName = m_DisplayName;
            lv.ViewType = m_ListViewType;  // Custom class used to build the view at run-time
            lv.Options = MmcListViewOptions.ExcludeScopeNodes;

            // Add the view to the node
            m_ParentNode.ViewDescriptions.Add(lv);
            m_ParentNode.ViewDescriptions.DefaultIndex = 0;
        }
        
        #endregion
    }
}
