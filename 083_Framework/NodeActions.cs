using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using CYRETIX.Sequoia.MmcFramework.Properties;
namespace CYRETIX.Sequoia.MmcFramework
{
    #region StandardChildNodeActions
    [Serializable()]
    public class StandardChildNodeActions : INodeActions
    {
        #region Member variables
        private ScopeNode m_ParentNode;
        #endregion

        #region Constructors
        public StandardChildNodeActions(ScopeNode node)
        {
            this.m_ParentNode = node;
        }
        #endregion

        #region Class methods
        private void CloneNode()
        {
            // If they've clicked Clone, create a copy of this node beside it.

            // Ask the user if this is what they really mean
            MessageBoxParameters p = new MessageBoxParameters();

            p.Caption = Resources.Clone;
            p.Buttons = MessageBoxButtons.YesNo;
            p.Text = string.Format(Resources.AreYouSureYouWishToCreateACloneOf, m_ParentNode.DisplayName);

            if (m_ParentNode.SnapIn.Console.ShowDialog(p) == DialogResult.Yes)
            {
                // Ok, create a clone of this node
                Microsoft.ManagementConsole.ScopeNode newNode = m_ParentNode.CloneNode();

                // If node creation succeeded
                if (!string.IsNullOrEmpty(newNode.DisplayName))
                {
                    // Update the tree structure
                    m_ParentNode.Parent.Children.Add(newNode);
                }

            }
        }
        #endregion

        #region Public methods
        /// <summary> Allows available Actions to be updated as the Scope Node is clicked on. Call this method after the GetNodeActions class to allow these settings to be forcefully updated. </summary>
        public void ApplyActions()
        {
            // Provide the user with a means of reloading the list by user a Refresh item that appears in the Action pane
            String displayChildNodeName = string.Empty;

            if (m_ParentNode != null)
            {
                // Store the child node name
                displayChildNodeName = m_ParentNode.ChildNodeName;
            }

            // Specify the actions that the user can perform on the node(s)
            m_ParentNode.EnabledStandardVerbs = (StandardVerbs.Refresh | 
                                                                     StandardVerbs.Properties | StandardVerbs.Rename);            

            // A Clone entry allows the user to duplicate some of this record
            m_ParentNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(
                                                                        Resources.Clone + " " + displayChildNodeName,
                                                                        Resources.Clone,0,"CloneNode"));
        }


        /// <summary> Handle the actions the user clicks on</summary>
        public virtual void HandleActions(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {

            String strActionType = ((ActionsPaneItem)action).Tag as String;

            // Which one of the action pane links did the user click?
            if (strActionType == "CloneNode")
            {
                // Clone
                this.CloneNode();
            }
        }
        #endregion
    }
    #endregion
    

    #region StandardParentNodeActions
    public class StandardParentNodeActions : INodeActions
    {
        #region Member variables
		private ScopeNode m_ParentNode;
        private Collection<Type> m_PropertiesUserControlTypeCollection = new Collection<Type>();
        #endregion

        #region Constructors
        /// <summary>
        /// This constructor initialises the node and the user control type to their default state.
        /// </summary>
        public StandardParentNodeActions(ScopeNode node,Type propertiesUserControlType)
        {
            this.m_ParentNode = node;
            this.m_PropertiesUserControlTypeCollection.Add(propertiesUserControlType);
        }

        /// <summary>
        /// This constructor initialises the node and the user control types to their default state.
        /// </summary>
        public StandardParentNodeActions(ScopeNode node,Collection<Type> propertiesUserControlTypes)
        {
            this.m_ParentNode = node;
            this.m_PropertiesUserControlTypeCollection = propertiesUserControlTypes;
        }
        #endregion

        #region Class Methods
        /// <summary> Allows available Actions to be updated as the Scope Node is clicked on.</summary>
        public virtual void ApplyActions()
        {
            String displayChildNodeName=string.Empty;
            
            // Set the name to the one that will appear
            if(this.m_ParentNode != null) displayChildNodeName = this.m_ParentNode.ChildNodeName;

            // Add the Action button. The OnAction event runs in response.
            this.m_ParentNode.ActionsPaneItems.Add(new  Microsoft.ManagementConsole.Action(
                                                    Resources.New + " " + displayChildNodeName + "...",
                                                    string.Format(Resources.AddsANew, displayChildNodeName),
                                                    0,"AddChildNode"));
        }


        /// <summary> Handle the actions the user clicks on</summary>
        public virtual void HandleActions(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
			String displayChildNodeName=string.Empty;
            
            if(this.m_ParentNode != null) displayChildNodeName = this.m_ParentNode.ChildNodeName;
			
			// Which one of the action pane links did the user click?
            String strActionType = ((ActionsPaneItem)action).Tag as String;
            
            if (strActionType == "AddChildNode")
            {
                // Add a child node
                this.DisplayAddDialog(displayChildNodeName); // We call back to a standard method, not one that will be replaced in a derived class.
            }
        }
      
        /// <summary>This simple method pops-up an add dialog box directly in response to the action pain.</summary>
        public void DisplayAddDialog(string name)
        {

            // Invoke a Dialog box that allows for the end-user to enter the requisite information to add a new entry to the tree                       
            Collection<IPropertiesUserControl> ColOfControls = new Collection<IPropertiesUserControl>();

            foreach (Type controlType in this.m_PropertiesUserControlTypeCollection)
            {                
                // Create an instance of the control
                IPropertiesUserControl userControl = Activator.CreateInstance(controlType) as IPropertiesUserControl;

                // Store it in the collection
                ColOfControls.Add(userControl);
            }
            
            // Create the form object
            NewRecordForm popUpDialogNewRecordForm = new NewRecordForm(Resources.New + " " + name, 
            			  ColOfControls, this.m_ParentNode);
            
            // Display the custom form
            this.m_ParentNode.SnapIn.Console.ShowDialog(popUpDialogNewRecordForm);
            
            // Dispose
            popUpDialogNewRecordForm.Dispose();
            
        }
        #endregion
    }
    #endregion


    #region StandardRootNodeActions
    /// <summary>This class defines the actions that appear in the Action Pane, when the top root node is clicked.</summary>
    [Serializable()]
    public class StandardRootNodeActions : INodeActions
    {
        #region Member variables
		private ScopeNode m_ParentNode;
        #endregion

        #region Constructors
        /// <summary>
        /// This constructor initialises the node to its default state.
        /// </summary>
        public StandardRootNodeActions(ScopeNode node)
        {
            this.m_ParentNode = node;
        }

        #endregion

        #region Class Methods
        /// <summary> Allows available Actions to be updated as and when necessary.</summary>
        public void ApplyActions()
        {
            /* Just apply the default behaviour: Rename */
            this.m_ParentNode.EnabledStandardVerbs = StandardVerbs.Rename;

        }


        /// <summary> Handle the actions the user clicks on</summary>
        public virtual void HandleActions(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
           
        }
        #endregion
    }

    #endregion
    


}
