/*
 * Checks that the typed text names exactly one business entity. Blank text passes, and
 * DisableInitialLookup passes any text. Otherwise an exact-match query on MatchColumn, optionally
 * ANDed with SingleRecordQueryFilter, runs through LookupService for the current BoundEntityType.
 * Only a single hit passes; zero or several hits cancel validation. A passing hit narrows
 * BoundEntityType to that entity's runtime type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Query;
using DevExpress.XtraEditors;
using RegexLibrary = CYRETIX.Sequoia.Common.RegexLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public class SequoiaEntityTextBoxBase : TextEdit
    {
        private Type m_BoundEntityType;
        private bool m_AutoTab = true;

        [System.ComponentModel.Browsable(false)]
        public Type BoundEntityType 
        {
            get { return m_BoundEntityType; }
            // Null is ignored, so assigning null keeps the previous type rather than clearing it.
            set
            {
                if (value == null)
                {
                    return;
                }

                m_BoundEntityType = value;
            }
        }

        public ISequoiaEntityLookupService LookupService { get; set; }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Business object text match column")]
        [System.ComponentModel.Category("Custom Properties")]
        [System.ComponentModel.Description("Specifies the column name of the business object which will be used for text matching")]
        public string MatchColumn { get; set; }

        public bool ForceMatchOnUpper { get; set; }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("AutoTab")]
        [System.ComponentModel.Category("Custom Properties")]
        [System.ComponentModel.Description("Enable Automatic TAB from this control when the maximum length of the text has been reached")]
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoTab
        {
            get { return m_AutoTab; }
            set { m_AutoTab = value; }
        }

        public string Query { get; set; }

        public string SingleRecordQueryFilter { get; set; }

        public bool DisableInitialLookup { get; set; }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Checked before base.OnValidating, so the cancel flag is already set when the base
            // and derived handlers look at it.
            if (ValidateControlInput() == false)
            {
                e.Cancel = true;
            }

            base.OnValidating(e);
        }

        public virtual bool ValidateControlInput()
        {
            // Clears the error text and icon first; this method never sets new ones.
            ResetErrorDetails();

            if (IsValueCleared())
            {
                return true;
            }

            if (DisableInitialLookup)
            {
                return true;
            }
            
            var matchingEntities = QueryForMatchingRecord();

            // Zero matches and multiple matches are both rejected; LookupService is used without a
            // null check, so it must be set beforehand.
            if (matchingEntities.Length != 1)
            {
                return false;
            }

            // Later lookups then query using the runtime type of the match.
            BoundEntityType = matchingEntities[0].GetType();

            return true;
        }

        private bool IsValueCleared()
        {
            if (!string.IsNullOrEmpty(Text.Trim()))
            {
                return false;
            }

            BoundEntityType = null;

            return true;
        }

        protected virtual ISequoiaEntity[] QueryForMatchingRecord()
        {
            // Example: with MatchColumn Code and ForceMatchOnUpper set, the text o'k gives ([Code]
            // = 'O''K'), or ([Code] = 'O''K' AND F) when SingleRecordQueryFilter is F.
            var control = ForceMatchOnUpper ? Text.ToUpper() : Text;
            // Single quotes are doubled so the typed text stays inside the quoted literal of the
            // query string.
            control = control.Replace("'", "''");

            var query = !string.IsNullOrEmpty(SingleRecordQueryFilter)
                ? new SequoiaQuery(string.Format("([{0}] = '{1}' AND {2})", MatchColumn, control, SingleRecordQueryFilter))
                : new SequoiaQuery(string.Format("([{0}] = '{1}')", MatchColumn, control));

            return LookupService.Lookup(m_BoundEntityType, query).ToArray();
        }

        private void ResetErrorDetails()
        {
            ErrorText = string.Empty;
            ErrorIcon = null;
        }
    }
}
