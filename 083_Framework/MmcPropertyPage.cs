using System;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.MmcFramework.Properties;

// Overview:
// This class is responsible for implementing the Sheets
// that appear when 'Properties' is selected from the Action
// Pane menu. 


namespace CYRETIX.Sequoia.MmcFramework
{
    [Serializable()]
    public abstract class MmcPropertyPage : Microsoft.ManagementConsole.PropertyPage
    {
		#region Member variables
		
		private IPropertiesUserControl m_ChildControl;
        private ScopeNode m_ParentNode;
		
		#endregion
		
		#region Constructors

        protected MmcPropertyPage(ScopeNode node)
        {
            this.ParentNode = node;
        }
		
		protected MmcPropertyPage()
		{
		}
		
		#endregion

		#region Properties

        /// <summary>Gets or sets the parent node in the console structure tree.</summary>
        public ScopeNode ParentNode
        {
            get { return m_ParentNode; }
            set { m_ParentNode = value; }
        }

        /// <summary>Gets or sets the child user control that the property page is adding and editing.</summary>
		public IPropertiesUserControl ChildControl
        {
			get { return m_ChildControl; }
			set { m_ChildControl = value; }
        }

		#endregion

		#region Class and Base Class Methods

		#region OverriddenBaseClassMethods

		/// <summary>Creates and displays the message on which issues have been detected on the current page.</summary>
		private void DisplayIssues(string title, string message)
		{
			// A message that will be rendered as a label on the dialog box that will appear, telling the user of issues with the form's content
			MessageBoxParameters   p = new MessageBoxParameters();
			p.Caption                = title;
			p.Buttons                = MessageBoxButtons.OK;
			p.Text                   = message;

			// Display the errors to the user
			base.ParentSheet.ShowDialog(p);
		}

        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnInitialize">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override void OnInitialize()
        {
			base.OnInitialize();

            // Default the controls based on the node we are binding to.
            this.ChildControl.DefaultControls(this.ParentNode);
			
			// Set the dirty flag to false now that the dialog is initialized. This will disable
			// the Apply button until the property value is changed.
            this.Dirty = false;
        }

        /// <summary>
        /// Called when the user clicks the Apply button or the OK button
        /// to save the property page's settings.
        /// </summary>
        /// <remarks>
        /// Override the OnApply method to specify how changes to the given property
        /// page should be implemented. If an exception of any type is thrown during
        /// this procedure, the property page's WindowsFormsPage class catches it,
        /// displays an error dialog box, and returns false to Microsoft Management
        /// Console (MMC) without closing the running instance.
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnApply">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override bool OnApply()
        {
            // Send controls back to parent node
            this.FlushControls();
			
			// Call the SaveData method on the derived class 
			bool saveResult = true;
            
            if (this.ChildControl.SaveData()) 
            {
                // Only update the node if it is expanded
                if (this.m_ParentNode.IsExpanded)
                {
                    // Update the appear in the result pane and the tree
                    this.ChildControl.UpdateParentNode();
                }
            }
            else
            {
                saveResult = false;
            }
            
            return saveResult;
        }

        /// <summary>
        /// Called when the user clicks the OK button to save the property page's
        /// settings and close the property page's parent property sheet.
        /// </summary>
        /// <remarks>
        /// Override the OnOK method to specify how changes to the given property
        /// page should be implemented. If an exception of any type is thrown during
        /// this procedure, the property page's WindowsFormsPage class catches it,
        /// displays an error dialog box, and returns false to Microsoft Management
        /// Console (MMC) without closing the running instance.
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnOK">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override bool OnOK()
        {
            // Send controls back to parent node
            this.FlushControls();
			
			// Call the SaveData method on the derived class 
			bool saveResult = true;
            
            if (this.ChildControl.SaveData()) 
            {
                // Update the appear in the result pane and the tree
                this.ChildControl.UpdateParentNode();
            }
            else
            {
                saveResult = false;
            }
            
            return saveResult;
        }

        
        /// <summary>
        /// Called when the user presses the press the Cancel button of the
        /// property sheet to close the propertysheet. 
        /// </summary>
        /// <remarks>
        /// Override the QueryCancel method to specify and confirm how to cancel
        /// changes to the property page and close the page. Property changes are
        /// saved after the user clicks the OK button, which causes the Dirty property
        /// to be true. 
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.QueryCancel">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override bool QueryCancel()
        {
            // no prompting for cancel
            return true;
        }
        
        
        /// <summary>
        /// Called when the user clicks the Cancel button to save the property
        /// page's settings and close the property page's parent property sheet.
        /// </summary>
        /// <remarks>
        /// Override the OnCancel method to specify how changes to the given property
        /// page should be implemented. If an exception of any type is thrown during
        /// this procedure, the property page's WindowsFormsPage class catches it,
        /// displays an error dialog box, and returns false to Microsoft Management
        /// Console (MMC) without closing the running instance.
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnCancel">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override void OnCancel()
        {
        }
        
        
        /// <summary>
        /// Called when the property page is destroyed.
        /// </summary>
        /// <remarks>
        /// Override the OnDestroy method to specify how the given property page should
        /// be destroyed. If an exception of any type is thrown during this procedure,
        /// the property page's WindowsFormsPage class catches it and returns it in a
        /// Microsoft.ManagementConsole.PageOperationFailedException.
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnDestroy">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override void OnDestroy()
        {
            // Tell the controls to unbind event handlers
            ((PropertyUserControl)this.ChildControl).UnbindEvents();
        }
        
        
        /// <summary>
        /// Called when the property page becomes inactive. 
        /// </summary>
        /// <remarks>
        /// Override the OnKillActive method to specify how the given property page
        /// refreshes its contents when the property page becomes inactive. If an exception
        /// of any type is thrown during this procedure, the property page's
        /// WindowsFormsPage class catches it, returns that exception in a
        /// Microsoft.ManagementConsole.PageOperationFailedException, displays an error
        /// dialog box, and returns false to Microsoft Management Console (MMC) without
        /// closing the running instance.
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnKillActive">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override bool OnKillActive()
        {
			// This derived base class version will check for issues with the current page, using properties provided by the derived classes.
			
			// First assume we are not having problems
			bool AllOK = true;
			
			// Check if there are any issues with the current page.
			Collection<String> issuesCol = this.ChildControl.GetErrorList();

			if (issuesCol.Count > 0)
			{
				StringBuilder message = new StringBuilder(Resources.IssueListHeading);
				message.AppendLine();
				message.AppendLine();
				
				// Form an string, which consists of each element of the collection dealing with issues, then display that as a message box
				foreach (String ListItem in issuesCol)
				{
					message.AppendLine(" - " + ListItem);
                }
				
				DisplayIssues(Resources.Issues, message.ToString());
				AllOK = false;
			}

			return AllOK;
        }
        
        
        /// <summary>
        /// Called when the property page becomes active and is about to be shown
        /// to the user.
        /// </summary>
        /// <remarks>
        /// Override the OnSetActive method to specify how the given property page
        /// should refresh its contents when the property page becomes active.
        /// If an exception of any type is thrown during this procedure, the
        /// property page's WindowsFormsPage class catches it and returns
        /// it in a Microsoft.ManagementConsole.PageOperationFailedException.
        /// </remarks>
        /// <seealso cref="Microsoft.ManagementConsole.PropertyPage.OnSetActive">See MSDN Documentation- Microsoft.ManagementConsole.PropertyPage Class</seealso>
        protected override void OnSetActive()
        {
            // We need to call FlushControls when the user activates another property tab
            // Otherwise any changes in a grid control etc... won't be updated
            this.FlushControls();
            
            // Call the base class method
			base.OnSetActive();
        }
		#endregion
		
        
        /// <summary>
        /// Called on active controls to flush their values before applying or closing the sheet
        /// </summary>
        private void FlushControls()
        {
            // Validate all the controls prior to closing
            if (base.ParentSheet != null)
            {
                for (int pageIndex = 0; pageIndex < base.ParentSheet.PageCount; pageIndex++)
                {
                    PropertyPage page = ParentSheet.GetPropertyPage(pageIndex);
                    
                    if(page.Control != null)
                    {
                        UserControl userControl = page.Control as UserControl;
                        
                        if(userControl != null)
                        {
                            // Check if this is a Windows Forms control. This is required otherwise the
                            // Control.Invoke() method will attempt to find the control handle and fail
                            // by not being able to find the thread id as it is not yet initialised.
                            // The exception being thrown by this situation is as follows:
                            // 
                            // An unhandled exception of type 'System.ArgumentException' occurred in System.Windows.Forms.dll
                            // Additional information: Invalid argument value
                            // 
                            // Note that this causes the form to appear but with the controls unrendered.
                            //
                            // Note: Possible Windows Forms docs bug as they do not indicate the possible exceptions
                            // for the Invoke and BeginInvoke methods.

                            try
                            {
                                // Only attempt to flush the controls if the handle has been created for the asynchronous calling mechanisms.
                                if (userControl.IsHandleCreated)
                                {
                                    // Use invoke to call the control's validation on the foreground thread as the controls
                                    // were created on this thread
                                    userControl.Invoke(new MethodInvoker(delegate()
                                    {
                                        userControl.Validate();
                                    }));
                                }
                            }
                            catch (Exception)
                            {
                                // Continue regardless !
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
