using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework.Properties;


namespace CYRETIX.Sequoia.MmcFramework
{
    [Serializable()]
    public abstract class ScopeNode : Microsoft.ManagementConsole.ScopeNode
    {
        #region Member variables

        private INodeBehaviour m_NodeBehaviour;
        private INodeActions m_NodeActions;
        private string m_ChildNodeName;
        private bool m_IsExpanded;

        #endregion

        #region Constructors
        protected ScopeNode () {
        }
        #endregion

        #region Abstract Method Declarations

        /// <summary>This is the only method that requires an implementation in classes derived from ScopeNode. ALL other methods are already implemented to work with standard parent and child nodes.</summary>
        /// <returns type="Collection" containsType="ScopeNode">A collection of nodes</returns>
        public abstract Collection<ScopeNode> LoadChildNodes(); 

        #endregion

        #region Properties

        /// <summary>Stores the name of the child node as a member property to provide a reusable means.</summary>
        public string ChildNodeName 
        { 
            get { return m_ChildNodeName; }
            set { m_ChildNodeName = value; }
        }
             
        /// <summary>Stores the behaviour object, created from parameters in Snapin.cs that decides what happens when nodes are expanded.</summary>
        public INodeBehaviour NodeBehaviour 
        { 
            get { return m_NodeBehaviour; }
            set { m_NodeBehaviour = value; }
        }
        
        /// <summary>Stores the actions object, created from parameters in Snapin.cs that decides what is available in the Action Pane when nodes are selected.</summary>
        public INodeActions NodeActions 
        { 
            get { return m_NodeActions; }
            set { m_NodeActions = value; }
        }
        
        /// <summary>Stores whether the node is already expanded or not. Useful for refreshing the child result pane.</summary>
        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set { m_IsExpanded = value; }
        }
        #endregion
        
        #region Public methods
		
		/// <summary>A simple 'proxy' method (to remove complexities) to call the load method, when we already have child 
		/// items, so we know that we need to redraw the child nodes.</summary>
        public void ReloadChildren()
        {
            LoadChildren();
        }

        #endregion

        #region Private methods

        /// <summary>Clears the child nodes and fills them again from LoadChildNodes.</summary>
        private void LoadChildren()
        {
            Children.Clear();

            foreach (ScopeNode childNode in LoadChildNodes())
            {
                Children.Add(childNode);
            }
        }

        #endregion
		
		#region Overridden Base Class Methods

		/// <seealso cref="Microsoft.ManagementConsole.ScopeNode.OnExpand">See MSDN Documentation Microsoft.ManagementConsole.ScopeNode </seealso>
		protected override void OnExpand(AsyncStatus status)
		{
 	        if (Children.Count == 0)
				LoadChildren();

            base.OnExpand(status);

            // Indicate that the node is now expanded
            m_IsExpanded = true;
			
		}
		
		/// <seealso cref="Microsoft.ManagementConsole.ScopeNode.OnAction">See MSDN Documentation Microsoft.ManagementConsole.ScopeNode </seealso>
		protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
		{
            NodeActions.HandleActions(action, status);
		}
		
		/// <seealso cref="Microsoft.ManagementConsole.ScopeNode.OnRename">See MSDN Documentation Microsoft.ManagementConsole.ScopeNode </seealso>
		[SuppressMessage("Microsoft.Usage", "CA2201")]
		protected override void OnRename(String newText, SyncStatus status)
		{
			if (RenameUnderlyingRecord(newText))
			{				
				this.DisplayName = newText;
			}
		}
		
		/// <summary>Responsible for deleting this node.</summary>
		/// <seealso cref="Microsoft.ManagementConsole.ScopeNode.OnDelete">See MSDN Documentation Microsoft.ManagementConsole.ScopeNode </seealso>
		[SuppressMessage("Microsoft.Usage", "CA2201")]
		protected override void OnDelete(SyncStatus status)
		{
			// Display the dialog box that everyone wants when delete is clicked.
			MessageBoxParameters   p = new MessageBoxParameters();
			p.Caption = Resources.Delete;
			p.Buttons = MessageBoxButtons.YesNo;
			p.Text = string.Format(Resources.AreYouSureYouWishToDelete, DisplayName);

			if (SnapIn.Console.ShowDialog(p) == DialogResult.Yes)
			{
				// Ok, they've answered correctly that they do wish to delete, so continue.
				if (DeleteUnderlyingRecord())
				{
					// Remove the node from the tree, on the assumption that the record has been deleted at the underlying level.
					this.Parent.Children.Remove(this);
				}
			}
		}

		#endregion

        #region Virtual Methods
        
        /// <summary>This method is called internally, after the user has clicked the Delete. By default, this method simply allows the item to be deleted, but classes derived from this one, that actually have underlying records to delete need to declare their own version that actually performs a database operation. In either case, there is no need to call the base method explicitly since deletion from the tree structure is performed automatically by OnDelete.</summary>
        public virtual Boolean DeleteUnderlyingRecord()
        {
            // The base method simply assumes that there is no underlying record to delete, so allows the user to continue.
            return true;
        }
        
        /// <summary>This method is called internally, after the user clicks OK in the Rename box. By default, this method simply allows the item to be renamed, but classes derived from this one, that actually have underlying records to rename need to declare their own version that actually performs a database operation, and ALSO call this base method explicitly in their own version. In either case, there is no need to call the base method explicitly since renaming in the tree structure is performed automatically by OnRename.</summary>
        public virtual Boolean RenameUnderlyingRecord(string newText)
        {
            // The base method simply assumes that there is no underlying record to rename, so allows the user to continue.
            return true;
        }
        
        /// <summary>This method is called internally, when the user toggles the active status of a Node (or perhaps list of nodes). This base method simply allows the activation to occur, making the user thinks that he or she is going through with the action. A subclass version that handles the actual activation needs to be created specifically for the purpose. Furthermore, the subclass version should call this version, to make sure that the users experience doesn't change.</summary>
        public virtual Boolean ActivateUnderlyingRecord(Boolean activate)
        {
            // The base method simply assumes that there is no underlying record to activate, so allows the user to continue.
            return true;
        }

        /// <summary>Creates a clone of this node. The base version returns a blank node.</summary>
        public virtual Microsoft.ManagementConsole.ScopeNode CloneNode()
        {
            return new Microsoft.ManagementConsole.ScopeNode();
        }
        #endregion
    }
}
