using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace CYRETIX.Sequoia.MmcFramework
{
    [Serializable()]
    public class PropertyUserControl: UserControl
    {
        #region Constructors
        /// <summary>This constructor is used for user controls that exist on a propertypage, since it provides the extra linkage.</summary>
        /// <param name="propertyPage">Propery page object responsible for the user control.</param>
        public PropertyUserControl(MmcPropertyPage propertyPage)
        {
            m_ParentPropertyPage = propertyPage;
        }
        
        /// <summary>Use this constructor for classes that don't have a propertypage as their parent.</summary>
        public PropertyUserControl()
        {
        }
        #endregion

        #region Properties
        private Boolean m_NewRecordsCreated;
        private MmcPropertyPage m_ParentPropertyPage;
        private ScopeNode m_ParentNode;
        private Boolean m_Adding;

        /// <summary>Gets or sets whether new record(s) have been created through forms based upon this user control</summary>
        public Boolean NewRecordsCreated
        {
            get { return m_NewRecordsCreated; }
            set
            {	m_NewRecordsCreated = value; }
        }
        
        /// <summary>Gets or sets the tree view node for the parent</summary> 
        public ScopeNode ParentNode
        {
            get { return m_ParentNode; }
            set { m_ParentNode = value; }
        }
      
        /// <summary>Gets or sets the parent property page</summary>
        public MmcPropertyPage ParentPropertyPage
        {
            get {return m_ParentPropertyPage;}
            set { m_ParentPropertyPage = value; }
        }

        /// <summary>Gets or sets the mode of the control</summary>
        public bool Adding
        {
            get { return m_Adding; }
            set { m_Adding = value; }
        }
        #endregion

        #region OnLoad

        protected override void OnLoad(EventArgs e)
        {
            // Bind the data changed event to the controls on this page, so that we can make the page as dirty (making Apply button available) when
            // the data changes
            base.OnLoad(e);
            SubscribeDataChangedMethod(this, true);
        }
        #endregion

        #region Other Methods
        
        /// <summary>Called by NewRecordForm before it closes down.</summary>
        protected internal virtual void BeforeClose()
        {
            // This base class version of this method does nothing - it is used as an override by implementing classes that may need to do some processing before the form closes.
        }
        
        /// <summary>Event handler for specific controls</summary> 
        private void DataChanged(object sender, EventArgs e) 
        { 
            // Check that we have parent property sheet 
            if (m_ParentPropertyPage!=null) 
            {  
                // Flag that property has been changed and that changes should be applied 
                m_ParentPropertyPage.Dirty = true; 
            } 
        }

        /// <summary>Event handler for specific controls</summary> 
        private void DataChangedInGrid(object sender, DataGridViewCellEventArgs e)
        {
            // Check that we have parent property sheet
            if (m_ParentPropertyPage != null)
            {
                // Flag that property has been changed and that changes should be applied
                m_ParentPropertyPage.Dirty = true;
            }
        }

        /// <summary>Event handler for specific controls</summary>
        private void DataChangedInPropertyGrid(object s, PropertyValueChangedEventArgs e)
        {
            // Check that we have parent property sheet
            if (m_ParentPropertyPage != null)
            {
                // Flag that property has been changed and that changes should be applied
                m_ParentPropertyPage.Dirty = true;
            }
        }

        internal void UnbindEvents()
        {
            SubscribeDataChangedMethod(this, false);
        }

        /// <summary>This method walks the entire control tree of the parent control and subscribes/unsubscribes the data_changed event handler to the applicable controls that exist in the tree structure. This approach will work for this simple example, but may need refinement if we work on more complex collections of user controls, that contain contols that are specifically ignored (ie, should not trigger the data changed event, or there are some types of specific event handlers to deal with some controls differently).</summary>
        /// <param name="sender" type="Control">The parent control object</param>
        /// <param name="bind" type="bool">Permanently bind the data changed event handler to this control: true, or permanently unbind it: false</param>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        protected virtual void SubscribeDataChangedMethod(Control sender, bool bind)
        {        
            foreach (Control control in sender.Controls)
            {
                TextBox tb = control as TextBox;
                RadioButton rb = control as RadioButton;
                CheckBox cb = control as CheckBox;
                DataGridView dgv = control as DataGridView;
                PropertyGrid pg = control as PropertyGrid;
                ComboBox cbo = control as ComboBox;
                
                if (bind)
                {
                    if (tb != null)
                    {
                        tb.TextChanged += DataChanged;                        
                    }

                    // Only one of these, since radios are always grouped for mutual exclusivity.
                    if (rb != null) 
                    {
                        rb.CheckedChanged += DataChanged; 
                    }
                    
                    if (cb != null) 
                    { 
                        cb.CheckedChanged += DataChanged; 
                    }
                    
                    if (dgv != null)
                    {
                        dgv.CellContentClick += DataChangedInGrid;                     
                        dgv.CellValueChanged += DataChangedInGrid;
                    }
                    if (pg != null)
                    {
                        pg.PropertyValueChanged += DataChangedInPropertyGrid;                 
                    }
                    if (cbo != null)
                    {
                        cbo.SelectedIndexChanged += DataChanged;
                    }
                }
                else
                {
                    if (tb != null)
                    {
                        tb.TextChanged -= DataChanged;
                    }
                    
                    if (rb != null) 
                    { 
                        rb.CheckedChanged -= DataChanged; 
                    }
                    
                    if (cb != null) 
                    { 
                        cb.CheckedChanged -= DataChanged; 
                    }
                    
                    if (dgv != null)
                    {
                        dgv.CellContentClick -= DataChangedInGrid;
                        dgv.CellValueChanged -= DataChangedInGrid;
                    }
                    if (pg != null)
                    {
                        pg.PropertyValueChanged -= DataChangedInPropertyGrid; 
                    }
                    if (cbo != null)
                    {
                        cbo.SelectedIndexChanged -= DataChanged;
                    }
                }
                
                // Do the same for this nodes (control's) children
                if (control.HasChildren) { SubscribeDataChangedMethod(control, bind); }
            }
        }
        #endregion
    }
}
