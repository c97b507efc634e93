/*
 * A two-letter country code editor for grid cells that resolves the typed text to a Country entity
 * by its ChiefCode. On entering, it picks up the cell's ItineraryCountryViewObject and switches to
 * an uppercase two-letter mask. It also listens for '?', which raises QueryContent so that a
 * subscriber can open a lookup and push a chosen entity back through SetContents. On validating,
 * blank text binds the null Country. Other text is queried through the persistence manager of the
 * bound country, and the match becomes the EditValue; no match cancels validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    public class ItineraryCountryTextbox : TextEdit, ILookupDialog
    {
        private ItineraryCountryViewObject m_BoundItineraryCountryViewObject;
        /// <summary>
        /// Taken lazily by Manager from the first bound country that has one, and null until then.
        /// </summary>
        private PersistenceManager m_Manager;

        public string EditorTypeName { get; set; }

        public event EventHandler<EventArgs> QueryContent;

        [Browsable(false)]
        public ItineraryCountryViewObject BoundItineraryCountryViewObject
        {
            get { return m_BoundItineraryCountryViewObject; }

            set
            {
                // Null is ignored, so the previous binding and text are kept when the cell value
                // is not a view object.
                if (value == null)
                {
                    return;
                }
                m_BoundItineraryCountryViewObject = value;
                // The text shown is the country's ChiefCode.
                Text = GetBoundItineraryCountryViewObjectDisplayFieldValue();
            }
        }
        protected PersistenceManager Manager
        {
            get
            {
                if (m_Manager == null &&
                    BoundItineraryCountryViewObject != null &&
                    BoundItineraryCountryViewObject.WrappedCountry != null)
                {
                    m_Manager = BoundItineraryCountryViewObject.WrappedCountry.PersistenceManager;
                }
                return m_Manager;
            }
        }

        public ItineraryCountryTextbox()
        {
            Properties.MaxLength = 2;
            Properties.Mask.MaskType = MaskType.None;
            EditorTypeName = "ItineraryCountryTextboxRepository";
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            BoundItineraryCountryViewObject = EditValue as ItineraryCountryViewObject;
            // Removing before adding keeps a single subscription however many times the control is
            // entered.
            KeyPress -= KeyPressEventHandler;
            KeyPress += KeyPressEventHandler;

            // Get the first 2 characters
            Properties.MaxLength = 2;

            // Make the appearance of the 2 characters only two letters
            Properties.Mask.MaskType = MaskType.RegEx;
            Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(@"^[a-zA-Z]{2}$");
            Properties.Mask.ShowPlaceHolders = false;
            Properties.CharacterCasing = CharacterCasing.Upper;
            Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {

            // Cancelling Validating keeps focus in the editor until the text resolves to a country
            // or is cleared.
            if (!ValidateControlInput())
            {
                e.Cancel = true;
                return;
            }
            
            // Hands the resolved view object back to the grid as the edited value.
            EditValue = BoundItineraryCountryViewObject;
        }

        public void SetContents(Entity entity)
        {
            var country = entity as Country;
            // Null entities and non-Country entities leave the current binding unchanged.
            if (country != null && !country.IsNullEntity)
            {
                BoundItineraryCountryViewObject = new ItineraryCountryViewObject(country);
            }
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            // Only '?' is intercepted, and only when something listens; marking it handled keeps
            // it out of the text.
            if (e.KeyChar != '?' || QueryContent == null)
            {
                return;
            }

            e.Handled = true;
            RaiseQueryContent();
        }

        private void RaiseQueryContent()
        {
            if (QueryContent != null)
            {
                QueryContent(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Moves on once the field is full and the caret is at its end. Typing 'G' then 'B'
            // gives length 2 and caret 2, so a Tab is sent.
            if (Text.Length == Properties.MaxLength && SelectionStart == Properties.MaxLength)
            {
                SendKey(new KeyEventArgs(Keys.Tab));
            }
        }

        private string GetBoundItineraryCountryViewObjectDisplayFieldValue()
        {
            if (BoundItineraryCountryViewObject == null)
            {
                return string.Empty;
            }
            return BoundItineraryCountryViewObject.WrappedCountry.ChiefCode;
        }

        public virtual bool ValidateControlInput()
        {
            ResetErrorDetails();

            if (IsValueCleared())
            {
                return true;
            }

            // The query is an exact match on ChiefCode against the trimmed text, and only the
            // first result is used.
            Entity[] matchedResults = QueryForMatchingRecord();

            if (matchedResults.Length == 0)
            {
                return false;
            }
            
            BoundItineraryCountryViewObject = new ItineraryCountryViewObject(matchedResults[0] as Country);

            return true;
        }

        private bool IsValueCleared()
        {
            if (!string.IsNullOrEmpty(Text.Trim()))
            {
                return false;
            }

            // Without a manager the text still counts as cleared, but the binding is left as it
            // was.
            if (Manager != null)
            {
                BoundItineraryCountryViewObject = new ItineraryCountryViewObject(Manager.GetNullEntity<Country>());
            }
            return true;
        }

        protected virtual Entity[] QueryForMatchingRecord()
        {
            // With no bound country there is no manager, so the query yields nothing and any
            // non-blank text fails validation.
            if (Manager == null)
            {
                return new Entity[] {};
            }
            CountryPropertyDescriptor descriptor = EntityPropertyDescriptors.Country;
            var query = new RdbQuery(typeof(Country), descriptor.ChiefCode.Name, EntityQueryOp.EQ, Text.Trim());
            return Manager.GetEntities(query);
        }

        private void ResetErrorDetails()
        {
            ErrorText = string.Empty;
            ErrorIcon = null;
        }
    }
}
