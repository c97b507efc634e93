using System;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.MmcFramework.Properties;

namespace CYRETIX.Sequoia.MmcFramework
{

	/// <summary>Deals with displaying tabbed pages that enable you to create new records, either individually or cumulatively.</summary>
	public sealed partial class NewRecordForm : Form
	{
		#region Member variables

		private ScopeNode m_ParentNode;
		private Collection<IPropertiesUserControl> m_ChildControlCollection;

		#endregion

		#region Constructors
        public NewRecordForm(string formTitle,Collection<IPropertiesUserControl> userControlCollection, ScopeNode parentNode)
		{  
			// Required for Windows Form Designer support
			InitializeComponent();

			// Allocate the form title		
			this.Text = formTitle;		
			
			// Store the collection of user controls to use, along with its parent node
			m_ChildControlCollection = userControlCollection;	
			m_ParentNode = parentNode;
					
			// Populate the form - iterate through the collection of user controls and call the SetUpPropertyPage function to create the corresponding tab page
			foreach (IPropertiesUserControl userControl in userControlCollection)
			{
				SetUpPropertyPage(userControl);
			}	
			
			// Make sure that the current page has no issues before the user can leave it
			tabPropertyPages.Deselecting += this.tabPropertyPages_Deselecting;
		}
		#endregion

		#region Event Handlers

		#region Control Event Handlers
		/// <summary> This handler ensures that the current page has no issues before permitting the user to leave it</summary>
		private void tabPropertyPages_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			if (!CheckForIssues(true))
			{
				// If there are issues with this page, cancel the event and remain on this page
				e.Cancel = true;					
			}
		}
		#endregion

		#endregion

		#region Class Methods

		#region OtherClassMethods


		/// <summary>Creates a new tab page for the given property page/control, containing that control as a child</summary>
		private void SetUpPropertyPage(IPropertiesUserControl control)
		{
			// Set up the control for blank/new record creation. Makes sure that it runs its populates drop downs functions, and sets some properties.
			control.SetUpBlankRecord(m_ParentNode);
			
			// Indicate to the user control that this is a new record, so that it doesn't attempt to display one, since the other tabs may need population first.
			((PropertyUserControl)control).Adding = true ;
			
			// Cast as a user control to obtain properties
			UserControl propertiesControl = control as UserControl;
			
			int Height = propertiesControl.Height;
			int Width = propertiesControl.Width;
			
			// If there's already a control on the last tab page, then create a new page
			TabPage page = tabPropertyPages.TabPages[tabPropertyPages.TabCount - 1];
			
			if (page.Controls.Count > 0)
			{
				// This is not the first tab page, so we need to create a new tab page on the propertyPage control
				TabPage newPage = new TabPage(propertiesControl.Tag.ToString());
				
				// Add the current client control to it
				newPage.Controls.Add(propertiesControl);
				
				// Add the page to the property sheet control
				tabPropertyPages.TabPages.Add(newPage);
			
			}
			else
			{
				// Set the text of the tab page to the tag of the user control, and then add the user control to the tab page
				page.Text = propertiesControl.Tag.ToString();
				page.Controls.Add(propertiesControl);
				
			}
						
			// Enlarge the form if the user control is larger than the tab control
			if (tabPropertyPages.Height < Height)
			{
				this.Height += Height - tabPropertyPages.Height;
			}
			if (tabPropertyPages.Width < Width)
			{
				this.Width += Width - tabPropertyPages.Width;
			}			
		}



        /// <summary>Calls the relevant methods to create the new records required</summary>
        private void Create_Click(object sender, EventArgs e)
        {
           if (CheckForIssues(false))
            {
                // Create the new records
                bool AllOK = true;
                
                foreach(IPropertiesUserControl control in m_ChildControlCollection)
                {
                   if (!control.SaveData()) AllOK = false; // If it gets here, even once, there must have been a problem somewhere
                }
                
                if (AllOK)
                {
                    foreach(IPropertiesUserControl control in m_ChildControlCollection)
                    {
                        // Blank down the forms, ready for a new record
                        if (m_ParentNode.IsExpanded)
                        {
                            // If the node is expanded, make sure the UI for an existing record displays, rather than this one
                           control.UpdateParentNode();
                        }
                    
       			        control.SetUpBlankRecord(m_ParentNode);
                     }
                    
                    tabPropertyPages.Deselecting -= tabPropertyPages_Deselecting;
                    tabPropertyPages.SelectedIndex = 0;
           			tabPropertyPages.Deselecting += tabPropertyPages_Deselecting;
                    
                }
            }
        }

		/// <summary>This checks the current property page/sheet for issues that the user has to correct before the page/sheet can be ended. 
		/// Displays any issues found and returns false if there were some, otherwise true.</summary>
		private bool CheckForIssues(bool justCheckCurrentPage)
		{
			// Declare variables to assist
			bool IssuesDisplayed = true;			

			Collection<String> issuesCollection = GetIssuesCollection(justCheckCurrentPage);
			
			if (issuesCollection.Count > 0)
			{
				StringBuilder message = new StringBuilder(Resources.IssueListHeading);
				message.AppendLine();
				message.AppendLine();
							
				// Form an string, which consists of each element of the collection dealing with issues, then display that as a message box
				foreach (String ListItem in issuesCollection)
				{
					message.AppendLine(" - " + ListItem);
                }
				
				DisplayIssues(Resources.Issues, message.ToString());
				IssuesDisplayed = false;
			}
			

			return IssuesDisplayed;
			
		}


		/// <summary>Builds up and returns a Collection of strings, each of which holds details of issues to address.</summary>
		private Collection<String> GetIssuesCollection(Boolean justCheckCurrentPage)
		{	
			// First obtain the collection of controls to check, based upon which pages have to be checked
			Collection<IPropertiesUserControl> controlsToCheck = new Collection<IPropertiesUserControl>();
			
			if (justCheckCurrentPage)
			{
				controlsToCheck.Add(tabPropertyPages.SelectedTab.Controls[0] as IPropertiesUserControl);
			}
			else
			{
				controlsToCheck = m_ChildControlCollection;
			}

			//. Check the fields in each tab/user control for issues
			Collection<string> issuesCollection = new Collection<String>();
			
			foreach (IPropertiesUserControl currentControl in controlsToCheck)
			{
				AssignIssuesToMainList(issuesCollection, currentControl);		
			}
						
			return issuesCollection;
			
		}
		
		/// <summary>Retrieves each issue in a given user control that deals with issues in the fields.</summary>
		private static void AssignIssuesToMainList(Collection<String> issuesCollection, IPropertiesUserControl currentControl)
		{
			// Obtain the collection of controls (fields) deal with issues in this tab/user control
			Collection<String> fieldIssuesCol = currentControl.GetErrorList();

			foreach (string fieldissue in fieldIssuesCol)
			{
				// Add this string to the main collection
				issuesCollection.Add(fieldissue);
			}	
		}
		
		/// <summary>Displys any issues that the user may have in a friendly way.</summary>
		private static void DisplayIssues(string title, string message)
		{
			// Display the errors to the user
			MessageBox.Show(message, title, MessageBoxButtons.OK);

		}

        
        /// <summary>Checks if the new records have been created and refreshes the parent node.</summary>
        /// <param name="sender">Object responsible for initiating the event</param>
        /// <param name="e">Event arguments for the Close button</param>
        
        private void cmdClose_Click(object sender, EventArgs e)
        {
            
            bool RecordsCreated = false;
                        
            foreach(IPropertiesUserControl control in m_ChildControlCollection)
            {
                if (((PropertyUserControl)control).NewRecordsCreated) RecordsCreated = true;

             ((PropertyUserControl)control).BeforeClose();
             
            }
            
            // If at least one user control created a new record, refresh the child nodes (by calling their property pages).
            if(RecordsCreated)
            {
                m_ParentNode.LoadChildNodes();
            }
            
            
            // Close the new record form window
            Close();
            
        }

        /// <summary>Help button specific logic: Currently, being set-up</summary>
        /// <param name="sender">Object responsible for initiating the event</param>
        /// <param name="e">Event arguments for the Help button</param>
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Help clicked - not yet implemented");
   
        }
        #endregion

        #endregion

    }
}
