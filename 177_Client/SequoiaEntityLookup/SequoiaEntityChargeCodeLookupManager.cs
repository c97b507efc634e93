/*
 * Links a view-model's charge-code lookup object, its identifier and a "Code [Description]"
 * display text. It follows the same pattern as the account manager: Setup binds the properties by
 * reflection and listens for changes to the display text. An edit is parsed back to a code and
 * resolved by a direct single-match search, with the lookup dialog used otherwise.
 * SetChargeCodeLookupPropertyValue writes the three properties together. m_ChargeCodeChanging
 * keeps those writes from triggering another lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public class SequoiaEntityChargeCodeLookupManager : ISequoiaEntityChargeCodeLookupManager
    {
        /// <summary>
        /// Used both for the dialog query and, after formatting with the search text, for the
        /// direct single-match search.
        /// </summary>
        internal string LookupFilter { get; set; }

        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Re-entrancy guard: while true, display-property changes are ignored so this class's own
        /// writes do not start a new search.
        /// </summary>
        private bool m_ChargeCodeChanging = false;
        private INotifyPropertyChanged m_ObjectToManage;
        private PropertyInfo m_ChargeCodeProperty;
        private string m_ChargeCodeDisplayPropertyName;
        private PropertyInfo m_ChargeCodeDisplayProperty;
        private PropertyInfo m_ChargeCodeIdentifierProperty;
        
        /// <summary>
        /// Matches codes containing {0} that are valid today. ValidFrom must be on or before today,
        /// and ValidTo must be absent or on or after both ValidFrom and today.
        /// </summary>
        private const string DefaultLookupFilter = "([Code] Like '%{0}%' AND ( [ValidFrom.Date] <= [DateTime.Today] AND ([ValidTo.HasValue] == false OR ([ValidTo.Value.Date] >= [ValidFrom.Date] AND [ValidTo.Value.Date] >= [DateTime.Today] ) )))";

        public SequoiaEntityChargeCodeLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            LookupFilter = DefaultLookupFilter;
            m_LookupDialogService = lookupDialogService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// Must be called before any lookup; the object is stored first because GetTopmostProperty
        /// reflects over it.
        /// </summary>
        public void Setup(INotifyPropertyChanged objectToManage, string chargeCodePropertyName, string chargeCodeDisplayPropertyName, string chargeCodeIdentifierPropertyName)
        {
            m_ObjectToManage = objectToManage;
            m_ChargeCodeProperty = GetTopmostProperty(chargeCodePropertyName);
            m_ChargeCodeDisplayProperty = GetTopmostProperty(chargeCodeDisplayPropertyName);
            m_ChargeCodeDisplayPropertyName = chargeCodeDisplayPropertyName;
            m_ChargeCodeIdentifierProperty = GetTopmostProperty(chargeCodeIdentifierPropertyName);

            m_ObjectToManage.PropertyChanged += OnPropertyChanged;

            // Re-applies the current charge code so the identifier and display text agree with it
            // from the start.
            SetChargeCodeLookupPropertyValue(GetChargeCodeLookupPropertyValue());
        }

        public void LookupChargeCodeCommandHandler(object obj)
        {
            var chargeCode = LookupChargeCode(obj);
            if (chargeCode == null)
                return;

            // Raised around the assignment so the resulting display-text change is not handled as
            // user input.
            m_ChargeCodeChanging = true;
            SetChargeCodeLookupPropertyValue(chargeCode);
            m_ChargeCodeChanging = false;
        }

        public void TearDown()
        {
            // Detaches the change handler; Setup must run again before the manager is used.
            m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
            m_ObjectToManage = null;
        }

        /// <summary>
        /// Where a derived type hides a base property of the same name, DeclaredOnly picks the
        /// runtime type's own declaration to avoid an ambiguous match.
        /// </summary>
        private PropertyInfo GetTopmostProperty(string propertyName)
        {
            return m_ObjectToManage.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Count(x => x.Name == propertyName) > 1
                       ? m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                       : m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == m_ChargeCodeDisplayPropertyName)
                OnChargeCodeDisplayValueChanged();
        }

        private void OnChargeCodeDisplayValueChanged()
        {
            if (m_ChargeCodeChanging)
                return;
            
            try
            {
                m_ChargeCodeChanging = true;

                var enteredValue = GetChargeCodeDisplayValue();

                // Empty text clears the charge code, identifier and display.
                if (string.IsNullOrEmpty(enteredValue))
                {
                    SetChargeCodeLookupPropertyValue(null);
                    return;
                }

                var existingValue = GetChargeCodeLookupPropertyValue();
                var codeValue = GetCodeFromChargeCodeInput(enteredValue);

                // Text that still names the current code, e.g. "LAB01 [Labour]" while LAB01 is
                // selected, needs no search.
                if (existingValue != null && existingValue.Code == codeValue)
                    return;

                // If there is an existing identifier, something has changed and so attempt to set it to the 
                // the charge code.  If no charge codes are found by search on the short code, then try a
                // look and present results to user.
                var chargeCode = GetSingleMatchingChargeCodeFromCode(codeValue);
                if (chargeCode != null)
                {
                    SetChargeCodeLookupPropertyValue(chargeCode);
                    return;
                }

                // Whatever the dialog returns is assigned, so a null or non-charge-code result
                // clears the selection.
                var foundChargeCode = LookupChargeCode(codeValue);
                SetChargeCodeLookupPropertyValue(foundChargeCode);
            }
            finally
            {
                m_ChargeCodeChanging = false;
            }
        }

        private IJobCostingChargeCodeLookup LookupChargeCode(object obj)
        {
            // A non-string command argument starts the dialog with empty lookup text.
            var lookupText = GetCodeFromChargeCodeInput(obj is string ? (string)obj : string.Empty);
            var lookupParameters = new Dictionary<string, object>
                {
                    {"LookupText", lookupText},
                    {"Title", "Charge Code"},
                    {"Description", "Lookup Charge Code by Code"},
                    {"ClientLookupService", m_SequoiaEntityLookupService},
                    {"SequoiaQuery", new SequoiaQuery(LookupFilter)},
                    {"SequoiaEntityType", typeof(IJobCostingChargeCodeLookup)},
                    {"FilterColumns", new[] { "Code", "Description" }},
                    {"GridBuilderName", "grid://IChargeCodeLookupSequoiaEntityLookupGrid"},
                    {"Width", 400},
                    {"Height", 600}
                };

            const string dialogUri = "lookupDialog://sequoiaEntityLookupDefault";
            return m_LookupDialogService.Lookup(dialogUri, lookupParameters) as IJobCostingChargeCodeLookup;
        }

        private IJobCostingChargeCodeLookup GetSingleMatchingChargeCodeFromCode(string searchValue)
        {
            // The escaped code fills {0} of LookupFilter, so the direct search is a contains-match
            // limited to currently valid codes, e.g. "LAB" can match "LAB01" and "XLAB".
            var query = string.Format(LookupFilter, searchValue == null ? null : searchValue.Replace("'", "''"));
            var chargeCodeList = m_SequoiaEntityLookupService.Lookup(typeof(IJobCostingChargeCodeLookup), new SequoiaQuery(query)).Cast<IJobCostingChargeCodeLookup>().ToList();

            // Only an unambiguous single hit is used; otherwise the caller opens the dialog.
            if (chargeCodeList.Count == 1)
            {
                return chargeCodeList.First();
            }

            return null;
        }

        private string GetCodeFromChargeCodeInput(string enteredValue)
        {
            if (string.IsNullOrEmpty(enteredValue))
                return enteredValue;

            if (!enteredValue.Contains("["))
                return enteredValue;

            // Takes the text before the character that precedes "[", dropping the separating
            // space: "LAB01 [Labour]" has "[" at index 6, giving Substring(0, 5) = "LAB01".
            return enteredValue.Substring(0, enteredValue.IndexOf("[", StringComparison.Ordinal) - 1);
        }

        private IJobCostingChargeCodeLookup GetChargeCodeLookupPropertyValue()
        {
            return m_ChargeCodeProperty.GetValue(m_ObjectToManage, null) as IJobCostingChargeCodeLookup;
        }

        /// <summary>
        /// Single assignment path; null clears the identifier and empties the display text.
        /// </summary>
        private void SetChargeCodeLookupPropertyValue(IJobCostingChargeCodeLookup chargeCodeLookup)
        {
            m_ChargeCodeProperty.SetValue(m_ObjectToManage, chargeCodeLookup, null);

            // The previous guard value is restored afterwards, so when called from the change
            // handler the guard stays up until its finally block.
            var previousState = m_ChargeCodeChanging;
            m_ChargeCodeChanging = true;

            if (chargeCodeLookup == null)
            {
                SetChargeCodeIdentifierPropertyValue(null);
                SetChargeCodeDisplayValue(string.Empty);
            }
            else
            {
                SetChargeCodeIdentifierPropertyValue(chargeCodeLookup.Id);
                // Produces the "Code [Description]" form that GetCodeFromChargeCodeInput splits at
                // "[".
                var displayValue = string.Format("{0} [{1}]", chargeCodeLookup.Code.Trim(), chargeCodeLookup.Description.Trim());
                SetChargeCodeDisplayValue(displayValue);
            }

            m_ChargeCodeChanging = previousState;
        }

        /// <summary>
        /// Nullable&lt;Guid&gt; properties take the value as given; a plain Guid property gets
        /// Guid.Empty in place of null.
        /// </summary>
        private void SetChargeCodeIdentifierPropertyValue(Guid? identifier)
        {
            var type = m_ChargeCodeIdentifierProperty.PropertyType;

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                m_ChargeCodeIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
            }
            else if (identifier.HasValue)
            {
                m_ChargeCodeIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
            }
            else
            {
                m_ChargeCodeIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
            }
        }

        private void SetChargeCodeDisplayValue(string displayValue)
        {
            m_ChargeCodeDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
        }

        private string GetChargeCodeDisplayValue()
        {
            return m_ChargeCodeDisplayProperty.GetValue(m_ObjectToManage, null) as string;
        }      
    }
}
