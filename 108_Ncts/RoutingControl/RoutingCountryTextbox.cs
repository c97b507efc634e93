using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.RoutingControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Ncts.RoutingControl
{
    /// <summary>
    /// Class for repository in the Routing Control textbox.
    /// </summary>
    public class RoutingCountryTextbox : TextEdit, ILookupDialog
    {
        #region Member variables
        /// <summary>
        /// Stores the bound routing country view object.
        /// </summary>
        private RoutingCountryViewObject m_BoundRoutingCountryViewObject;

        /// <summary>
        /// Stores the manager object.
        /// </summary>
        private PersistenceManager m_Manager;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the type of the embedded editor view.
        /// Implementation of the ILookupDialog interface.
        /// </summary>
        /// <value>The type of the editor.</value>
        public string EditorTypeName { get; set; }

        /// <summary>
        /// Gets or sets the routing country view object bound to this control.
        /// </summary>
        /// <value>The routing country bound to this control.</value>
        [System.ComponentModel.Browsable(false)]
        public RoutingCountryViewObject BoundRoutingCountryViewObject
        {
            get { return m_BoundRoutingCountryViewObject; }
            set
            {
                if (value == null)
                    return;
                m_BoundRoutingCountryViewObject = value;
                Text = GetBoundRoutingCountryViewObjectDisplayFieldValue();
            }
        }

        /// <summary>
        /// Gets the manager.
        /// </summary>
        /// <value>The manager.</value>
        protected PersistenceManager Manager
        {
            get
            {
                if (m_Manager == null && BoundRoutingCountryViewObject != null)
                {
                    m_Manager = BoundRoutingCountryViewObject.WrappedCountry.PersistenceManager;
                }
                return m_Manager;
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingCountryTextbox"/> class.
        /// </summary>
        public RoutingCountryTextbox()
        {
            Properties.MaxLength = 2;
            Properties.Mask.MaskType = MaskType.None;
            EditorTypeName = "RoutingCountryTextboxRepository";
        }

        /// <summary>
        /// Called when the control is entered.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            BoundRoutingCountryViewObject = EditValue as RoutingCountryViewObject;
            KeyPress -= KeyPressEventHandler;
            KeyPress += KeyPressEventHandler;

            Properties.MaxLength = 2;
            Properties.Mask.MaskType = MaskType.RegEx;
            Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars("^[a-zA-Z]{2}$");
            Properties.Mask.ShowPlaceHolders = false;
            Properties.CharacterCasing = CharacterCasing.Upper;
            Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Called when the control performs validation.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (!ValidateControlInput())
            {
                e.Cancel = true;
                return;
            }
            EditValue = BoundRoutingCountryViewObject;
        }

        /// <summary>
        /// Sets the contents of the lookup object.
        /// Implementation of the ILookupDialog interface.
        /// </summary>
        /// <param name="entity">The entity to set the contents of the lookup with.</param>
        public void SetContents(Entity entity)
        {
            Country country = entity as Country;

            if (country != null && (country.IsNullEntity == false))
                BoundRoutingCountryViewObject = new RoutingCountryViewObject(country);
        }

        /// <summary>
        /// Event-handler for processing keyboard input
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="e">The KeyPressEventArgs object</param>
        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '?' && QueryContent != null)
            {
                e.Handled = true;
                RaiseQueryContent();
            }
        }

        /// <summary>
        /// Event to raise the QueryContent event
        /// </summary>
        private void RaiseQueryContent() 
        {
            if (QueryContent != null) 
                QueryContent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the ISO code of the bound routing Country VO.
        /// </summary>
        /// <returns>The ISO code of the bound country, or an empty string.</returns>
        private string GetBoundRoutingCountryViewObjectDisplayFieldValue()
        {
            if (BoundRoutingCountryViewObject == null)
                return string.Empty;

            return BoundRoutingCountryViewObject.WrappedCountry.IsoCode;
        }

        /// <summary>
        /// Validates the control input when the control loses focus.
        /// </summary>
        /// <returns>True if the control validation passes.</returns>
        public virtual bool ValidateControlInput()
        {
            ResetErrorDetails();
            if(IsValueCleared())
                return true;

            var matchingCountries = QueryForMatchingRecord();
            if (matchingCountries.Length == 0)
            {
                return false;
            }
            
            BoundRoutingCountryViewObject = new RoutingCountryViewObject(matchingCountries[0] as Country);
            return true;
        }

        /// <summary>
        /// Returns a boolean value indicating whether this control's value has been cleared by the user
        /// after initial population with data.
        /// </summary>
        /// <returns>True if this control has been cleared by the user, false otherwise.</returns>
        private bool IsValueCleared()
        {
            if (!string.IsNullOrEmpty(Text.Trim()))
                return false;

            if (Manager != null)
            {
                BoundRoutingCountryViewObject = new RoutingCountryViewObject(Manager.GetNullEntity<Country>());
            }
            return true;
        }

        /// <summary>
        /// Queries for records matching the current value of this property.
        /// </summary>
        /// <returns>An entity array of the matching records.</returns>
        protected virtual Entity[] QueryForMatchingRecord()
        {
            if (Manager == null)
                return new Entity[0];

            var structuredLayoutProperty = EntityPropertyDescriptors.Country;
            var query = new RdbQuery(typeof(Country), structuredLayoutProperty.IsoCode.Name, EntityQueryOp.EQ, Text.Trim());

            var matchingCountries = Manager.GetEntities(query);
            return matchingCountries;
        }

        /// <summary>
        /// Resets the error information.
        /// </summary>
        private void ResetErrorDetails()
        {
            ErrorText = string.Empty;
            ErrorIcon = null;
        }

        /// <summary>
        /// Event raised when a lookup of the control's content is requested.
        /// </summary>
        public event EventHandler<EventArgs> QueryContent;
    }
}
