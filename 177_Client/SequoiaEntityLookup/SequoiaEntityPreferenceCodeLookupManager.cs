/*
 * Keeps three properties of a managed object in step: an entity property, a text display property
 * and a Guid identifier property, all found by name through reflection in Setup. When an entity is
 * chosen, its Id and trimmed Code are written into the other two. When the display text is edited,
 * the manager runs a filtered search through the entity lookup service and, if that yields no
 * single match, opens a lookup dialog. A shared m_PreferenceCodeChanging flag keeps the manager's
 * own writes from re-triggering the search. Setup must run before the other members, and TearDown
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public class SequoiaEntityPreferenceCodeLookupManager : ISequoiaEntityPreferenceCodeLookupManager
    {
        /// <summary>
        /// Composite format string whose {0} receives the search text after single quotes are
        /// doubled. It is filled for the direct search and passed unfilled to the dialog as its
        /// base query.
        /// </summary>
        internal string LookupFilter { get; set; }
        private const string DefaultLookupFilter = @"([Code] Like '%{0}%' or [Description] Like '%{0}%')";

        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Set while the manager writes to the managed object, so PropertyChanged events for the
        /// display property caused by its own writes do not start another search.
        /// </summary>
        private bool m_PreferenceCodeChanging;

        private INotifyPropertyChanged m_ObjectToManage;
        private PropertyInfo m_PreferenceCodeProperty;
        private string m_PreferenceCodeDisplayPropertyName;
        private PropertyInfo m_PreferenceCodeDisplayProperty;
        private PropertyInfo m_PreferenceCodeIdentifierProperty;

        public SequoiaEntityPreferenceCodeLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            LookupFilter = DefaultLookupFilter;
            m_LookupDialogService = lookupDialogService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// Must precede every other public member except AddCustomFilter, since they read
        /// m_ObjectToManage and the cached PropertyInfo objects. The closing call rewrites
        /// identifier and display from the entity already held, so an object that starts with an
        /// entity shows its code.
        /// </summary>
        public void Setup(INotifyPropertyChanged objectToManage, string preferenceCodePropertyName, string preferenceCodeDisplayPropertyName, string preferenceCodeIdentifierPropertyName)
        {
            m_ObjectToManage = objectToManage;
            m_PreferenceCodeProperty = GetTopmostProperty(preferenceCodePropertyName);
            m_PreferenceCodeDisplayProperty = GetTopmostProperty(preferenceCodeDisplayPropertyName);
            m_PreferenceCodeDisplayPropertyName = preferenceCodeDisplayPropertyName;
            m_PreferenceCodeIdentifierProperty = GetTopmostProperty(preferenceCodeIdentifierPropertyName);
            m_ObjectToManage.PropertyChanged += OnPropertyChanged;

            // Do initial Display Update when Set
            SetPreferenceCodeLookupPropertyValue(GetPreferenceCodeLookupPropertyValue());
        }

        /// <summary>
        /// obj is the typed text; a non-string argument opens the dialog with empty search text. A
        /// null result leaves the object untouched.
        /// </summary>
        public void LookupPreferenceCodeCommandHandler(object obj)
        {
            var selectedItem = LookupPreferenceCode(obj);
            if (selectedItem == null)
            {
                return;
            }

            // Raised around the write so the display change it causes is ignored; afterwards it is
            // set to false rather than restored.
            m_PreferenceCodeChanging = true;
            SetPreferenceCodeLookupPropertyValue(selectedItem);
            m_PreferenceCodeChanging = false;
        }

        /// <summary>
        /// Requires a prior Setup, because it dereferences m_ObjectToManage; after it, the manager
        /// no longer reacts to the object.
        /// </summary>
        public void TearDown()
        {
            m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
            m_ObjectToManage = null;
        }

        public void AddCustomFilter(string filterClause)
        {
            // Built from DefaultLookupFilter, not the current LookupFilter, so a second call
            // replaces the first clause. Example: "[Active] = 1" gives "(([Active] = 1) AND
            // ([Code] Like '%{0}%' or [Description] Like '%{0}%'))".
            LookupFilter = string.Format("(({0}) AND {1})", filterClause, DefaultLookupFilter);
        }

        /// <summary>
        /// More than one public instance property with this name means a derived type hides an
        /// inherited one with new, where a plain GetProperty would throw AmbiguousMatchException.
        /// In that case the search is limited to members declared on the runtime type; otherwise
        /// the single match, or null, is returned.
        /// </summary>
        private PropertyInfo GetTopmostProperty(string propertyName)
        {
            if (m_ObjectToManage.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Count(x => x.Name == propertyName) > 1)
            {
                return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            }

            return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the display property is watched; changes to the entity or identifier properties
            // start nothing.
            if (e.PropertyName == m_PreferenceCodeDisplayPropertyName)
            {
                OnPreferenceCodeDisplayValueChanged();
            }
        }

        private string GetPreferenceCodeDisplayValue()
        {
            return m_PreferenceCodeDisplayProperty.GetValue(m_ObjectToManage, null) as string;
        }

        private void SetPreferenceCodeDisplayValue(string displayValue)
        {
            m_PreferenceCodeDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
        }

        private IPreferenceCodeLookup GetPreferenceCodeLookupPropertyValue()
        {
            return m_PreferenceCodeProperty.GetValue(m_ObjectToManage, null) as IPreferenceCodeLookup;
        }

        /// <summary>
        /// Writes the entity first, then identifier and display text; a null entity clears both,
        /// leaving the display as an empty string.
        /// </summary>
        private void SetPreferenceCodeLookupPropertyValue(IPreferenceCodeLookup preferenceCodeLookup)
        {
            m_PreferenceCodeProperty.SetValue(m_ObjectToManage, preferenceCodeLookup, null);

            // The previous flag is saved and restored rather than cleared, because callers such as
            // OnPreferenceCodeDisplayValueChanged already hold it set and need it to stay set
            // until they finish.
            var preferenceCodeChanging = m_PreferenceCodeChanging;
            m_PreferenceCodeChanging = true;
            if (preferenceCodeLookup == null)
            {
                SetPreferenceCodeIdentifierPropertyValue(null);
                SetPreferenceCodeDisplayValue(string.Empty);
            }
            else
            {
                SetPreferenceCodeIdentifierPropertyValue(preferenceCodeLookup.Id);
                // Stored code is trimmed for display, e.g. "AB  " is shown as "AB".
                SetPreferenceCodeDisplayValue(preferenceCodeLookup.Code.Trim());
            }
            m_PreferenceCodeChanging = preferenceCodeChanging;
        }

        /// <summary>
        /// Accepts both Guid and Guid? identifier properties; for a non-nullable one, null is
        /// stored as Guid.Empty.
        /// </summary>
        private void SetPreferenceCodeIdentifierPropertyValue(Guid? identifier)
        {
            var propertyType = m_PreferenceCodeIdentifierProperty.PropertyType;
            //Identifier is Nullable
            if (propertyType.IsGenericType && (propertyType.GetGenericTypeDefinition() == typeof(Nullable<>)))
            {
                m_PreferenceCodeIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
            }
            else
            {
                if (identifier.HasValue)
                {
                    m_PreferenceCodeIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
                }
                else
                {
                    m_PreferenceCodeIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
                }
            }
       }

        /// <summary>
        /// Runs only for display edits not made by the manager. The flag is held for the whole body
        /// and cleared in finally, so the entity writes below never re-enter, even if a lookup
        /// throws.
        /// </summary>
        private void OnPreferenceCodeDisplayValueChanged()
        {
            if (m_PreferenceCodeChanging)
            {
                return;
            }

            try
            {
                m_PreferenceCodeChanging = true;

                var displayValue = GetPreferenceCodeDisplayValue();
                // Emptying the text clears the entity and identifier as well.
                if (string.IsNullOrEmpty(displayValue))
                {
                    SetPreferenceCodeLookupPropertyValue(null);
                    return;
                }

                var preferenceCodeLookupValue = GetPreferenceCodeLookupPropertyValue();

                // If format was "XXX [code]", extract the code
                var searchValue = GetCodeFromPreferenceCodeInput(displayValue);

                // The entity's untrimmed Code is compared with the extracted text; equal values
                // skip the search.
                if (preferenceCodeLookupValue != null && preferenceCodeLookupValue.Code == searchValue) // Do not Lookup if already set
                {
                    return;
                }

                // Lookup value
                var preferenceCodeLookup = GetSingleMatchingPreferenceCodeFromCode(searchValue);
                // A single match is applied without showing the dialog.
                if (preferenceCodeLookup != null)
                {
                    SetPreferenceCodeLookupPropertyValue(preferenceCodeLookup);
                    return;
                }

                // With no single match, the dialog opens pre-filled with the text; its result
                // replaces the entity, and a null result clears identifier and display.
                var lookedUpPreferenceCode = LookupPreferenceCode(searchValue);
                SetPreferenceCodeLookupPropertyValue(lookedUpPreferenceCode);
            }
            finally
            {
                m_PreferenceCodeChanging = false;
            }
        }

        /// <summary>
        /// One search result is taken directly. With several results, an entity whose Code equals
        /// the text exactly (ordinal, case-sensitive) is taken only if exactly one such entity
        /// exists. Example: "AB" returning "AB" and "ABC" yields "AB"; returning "ABC" and "XABD"
        /// yields null.
        /// </summary>
        private IPreferenceCodeLookup GetSingleMatchingPreferenceCodeFromCode(string searchValue)
        {
            var lookupFilter = string.Format(LookupFilter, EscapeFilterValue(searchValue));
            var query = new SequoiaQuery(lookupFilter);
            var entities = m_SequoiaEntityLookupService.Lookup(typeof(IPreferenceCodeLookup), query).Cast<IPreferenceCodeLookup>().ToList();

            if (entities.Count == 1)
            {
                return entities.First();
            }

            // See if we find an exact hit
            var lookupResults = entities.Where(x => x.Code.Equals(searchValue)).ToArray();
            if (lookupResults.Count() == 1)
            {
                return lookupResults.First();
            }

            return null;
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the text stays inside the filter's quoted literal, e.g.
            // O'Neil becomes O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }

        private IPreferenceCodeLookup LookupPreferenceCode(object obj)
        {
            // User entered value and clicked ok, open lookup with the given code           
            var searchValue = GetCodeFromPreferenceCodeInput(obj is string ? (string)obj : string.Empty);

            // The dialog gets the search text and the unfilled LookupFilter as separate arguments.
            var lookupArguments = new Dictionary<string, object>
			{
				{ "LookupText", searchValue },
				{ "Title", "Preference Code" },
				{ "Description", @"Lookup Preference by Code or Description" },
				{ "ClientLookupService", m_SequoiaEntityLookupService },
                { "SequoiaQuery", new SequoiaQuery(LookupFilter) },
				{ "SequoiaEntityType", typeof(IPreferenceCodeLookup)},
                { "FilterColumns", new[] { "Code", "Description" }},
                { "GridBuilderName", "grid://IPreferenceCodeLookupSequoiaEntityLookupGrid" },
				{ "Width", 400 },
				{ "Height", 600 }
            };

            // Cast with as, so any result that is not an IPreferenceCodeLookup becomes null.
            return m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupArguments) as IPreferenceCodeLookup;
        }

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise the method takes the text between
        /// the first "[" and the last "]", or up to the end when no "]" exists. Example: "Widget
        /// [123]" gives start 8, end 11, length 3, so "123"; "Widget [12" gives "12"; "Widget []"
        /// gives length 0, so null. Text with no "[" is returned whole.
        /// </summary>
        private static string GetCodeFromPreferenceCodeInput(string enteredValue)
        {
            if (string.IsNullOrEmpty(enteredValue))
            {
                return enteredValue;
            }

            // Try to extract from format @"XXX [00000]"
            string returnValue;
            if (enteredValue.Contains("["))
            {
                var arrayStartPosition = enteredValue.IndexOf("[", StringComparison.Ordinal) + 1;
                var arrayEndPosition = enteredValue.LastIndexOf("]", StringComparison.Ordinal);
                // LastIndexOf returns -1 when the text has no "]".
                if (arrayEndPosition <= 0)
                {
                    arrayEndPosition = enteredValue.Length;
                }
                var resultLength = arrayEndPosition - arrayStartPosition;
                if (resultLength < 1)
                {
                    return null;
                }
                returnValue = enteredValue.Substring(arrayStartPosition, resultLength);
            }
            else
            {
                returnValue = enteredValue;
            }
            return returnValue;
        }
    }
}
