/*
 * Keeps three properties of a view-model in step: an account lookup object, the identifier that
 * goes with it, and a display text shaped as "Name [ShortCode]". Setup finds the properties by
 * reflection and subscribes to PropertyChanged. When the user edits the display text, the short
 * code is taken from it. The code is first matched directly against the lookup service, and a
 * lookup dialog opens if that fails. Every assignment goes through SetAccountLookupPropertyValue,
 * which rewrites the identifier and display text together. m_AccountChanging stops those writes
 * from re-entering the change handler, and TearDown detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public class SequoiaEntityAccountLookupManager : ISequoiaEntityAccountLookupManager
    {
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Re-entrancy guard: while true, changes to the display property are ignored, so writes
        /// made by this class do not start another search.
        /// </summary>
        private bool m_AccountChanging = false;
        /// <summary>
        /// Target object; it is null before Setup and after TearDown, and every other member except
        /// the constructor and AddCustomFilter needs it set.
        /// </summary>
        private INotifyPropertyChanged m_ObjectToManage;
        private PropertyInfo m_AccountProperty;
        private string m_AccountDisplayPropertyName;
        private PropertyInfo m_AccountDisplayProperty;
        private PropertyInfo m_AccountIdentifierProperty;

        /// <summary>
        /// Extra clause used by SetSearchQuery for the direct short-code search; null or empty
        /// means no extra restriction.
        /// </summary>
        private string m_CustromFilterClause;
        
        /// <summary>
        /// Contains-match on short code or name; {0} is the search text.
        /// </summary>
        private const string DefaultLookupFilter = "([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')";
        
        /// <summary>
        /// Filter handed to the lookup dialog; it is the default filter until AddCustomFilter wraps
        /// it.
        /// </summary>
        internal string LookupFilter { get; set; }

        public SequoiaEntityAccountLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            LookupFilter = DefaultLookupFilter;
            m_LookupDialogService = lookupDialogService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// Must be called before any lookup, with property names that exist publicly on the managed
        /// object.
        /// </summary>
        public void Setup(INotifyPropertyChanged objectToManage, string accountPropertyName, string accountDisplayPropertyName, string accountIdentifierPropertyName)
        {
            m_ObjectToManage = objectToManage;
            // The object must be stored first because GetTopmostProperty reflects over
            // m_ObjectToManage's runtime type.
            m_AccountProperty = GetTopmostProperty(accountPropertyName);
            m_AccountDisplayProperty = GetTopmostProperty(accountDisplayPropertyName);
            m_AccountDisplayPropertyName = accountDisplayPropertyName;
            m_AccountIdentifierProperty = GetTopmostProperty(accountIdentifierPropertyName);

            m_ObjectToManage.PropertyChanged += OnPropertyChanged;

            // Rewrites the current account back into itself so the identifier and display text
            // match the account already held at setup time.
            SetAccountLookupPropertyValue(GetAccountLookupPropertyValue());
        }

        public void LookupAccountCommandHandler(object obj)
        {
            var account = LookupAccount(obj);
            if (account == null)
                return;

            // Raised around the assignment so the display-text change it causes is not treated as
            // user input.
            m_AccountChanging = true;
            SetAccountLookupPropertyValue(account);
            m_AccountChanging = false;
        }

        public void TearDown()
        {
            // Detaches the handler so the managed object no longer calls into this manager; Setup
            // must run again before further use.
            m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
            m_ObjectToManage = null;
        }

        public void AddCustomFilter(string filterClause)
        {
            m_CustromFilterClause = filterClause;
            // Always built from DefaultLookupFilter, so a second call replaces the earlier clause
            // instead of adding to it, e.g. "Active = 1" gives "((Active = 1) AND ([ShortCode]
            // Like ...))".
            LookupFilter = string.Format("(({0}) AND {1})", filterClause, DefaultLookupFilter);
        }

        /// <summary>
        /// If the name matches more than one public instance property, as when a derived type hides
        /// a base property, the plain GetProperty call would be ambiguous. DeclaredOnly then picks
        /// the one declared on the runtime type itself. A name with no match yields null.
        /// </summary>
        private PropertyInfo GetTopmostProperty(string propertyName)
        {
            return m_ObjectToManage.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Count(x => x.Name == propertyName) > 1
                       ? m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                       : m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the display property matters; changes to the account or identifier properties
            // made here are ignored by this check.
            if (e.PropertyName == m_AccountDisplayPropertyName)
            {
                OnAccountDisplayValueChanged();
            }
        }

        private string GetAccountDisplayValue()
        {
            return m_AccountDisplayProperty.GetValue(m_ObjectToManage, null) as string;
        }

        private void SetAccountDisplayValue(string displayValue)
        {
            m_AccountDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
        }

        private IAccountLookup GetAccountLookupPropertyValue()
        {
            return m_AccountProperty.GetValue(m_ObjectToManage, null) as IAccountLookup;
        }

        /// <summary>
        /// Single path for assigning an account: null clears the identifier and sets the display
        /// text to empty.
        /// </summary>
        private void SetAccountLookupPropertyValue(IAccountLookup accountLookup)
        {
            m_AccountProperty.SetValue(m_ObjectToManage, accountLookup, null);

            // The earlier flag value is restored rather than reset to false, so a call from inside
            // OnAccountDisplayValueChanged keeps the guard up until that handler's finally block.
            var previousAccountChangingState = m_AccountChanging;
            m_AccountChanging = true;

            if (accountLookup == null)
            {
                SetAccountIdentifierPropertyValue(null);
                SetAccountDisplayValue(string.Empty);
            }
            else
            {
                SetAccountIdentifierPropertyValue(accountLookup.Id);
                // Produces the "Name [ShortCode]" form that GetShortCodeFromAccountInput parses
                // back, e.g. " Acme " and "ACM " give "Acme [ACM]".
                SetAccountDisplayValue(string.Format("{0} [{1}]", accountLookup.Name.Trim(), accountLookup.ShortCode.Trim()));
            }

            m_AccountChanging = previousAccountChangingState;
        }


        /// <summary>
        /// A Nullable&lt;Guid&gt; property receives the value as given, null included; a plain Guid
        /// property gets Guid.Empty when there is no identifier.
        /// </summary>
        private void SetAccountIdentifierPropertyValue(Guid? identifier)
        {
            var type = m_AccountIdentifierProperty.PropertyType;

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                m_AccountIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
            }
            else if (identifier.HasValue)
            {
                m_AccountIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
            }
            else
            {
                m_AccountIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
            }
        }

        private void OnAccountDisplayValueChanged()
        {
            if (m_AccountChanging)
                return;
            
            try
            {
                m_AccountChanging = true;
                
                var enteredValue = GetAccountDisplayValue();

                // Clearing the text clears the account and identifier too.
                if (string.IsNullOrEmpty(enteredValue))
                {
                    SetAccountLookupPropertyValue(null);
                    return;
                }

                var existingValue = GetAccountLookupPropertyValue();
                var searchValue = GetShortCodeFromAccountInput(enteredValue);

                // Skips the search when the text still names the current account, e.g. when the
                // user re-types "Acme Ltd [ACM]" while ACM is selected.
                if (existingValue != null && existingValue.ShortCode == searchValue) 
                    return;

                // If there is an existing identifier, something has changed and so attempt to set it to the 
                // the account short code.  If no accounts are found by search on the short code, then try a
                // look and present results to user.
                var account = GetSingleMatchingAccountFromShortCode(searchValue);
                if (account != null)
                {
                    SetAccountLookupPropertyValue(account);
                    return;
                }

                // The dialog result is assigned even when it is null, so a dialog returning
                // nothing or a non-account object clears the account.
                var foundAccount = LookupAccount(searchValue);
                SetAccountLookupPropertyValue(foundAccount);
            }
            finally
            {
                m_AccountChanging = false;
            }
        }

        private IAccountLookup GetSingleMatchingAccountFromShortCode(string searchValue)
        {
            var query = SetSearchQuery(searchValue);
            var accountList = m_SequoiaEntityLookupService.Lookup(typeof (IAccountLookup), new SequoiaQuery(query)).Cast<IAccountLookup>().ToList();

            // Accepted only on exactly one hit; zero or several matches return null and the caller
            // falls back to the dialog.
            return accountList.Count == 1 ? accountList.First() : null;
        }

        /// <summary>
        /// Builds a prefix match on the upper-cased short code, e.g. "ac" gives "[ShortCode] Like
        /// 'AC%'", or "X AND [ShortCode] Like 'AC%'" when custom clause X is set.
        /// </summary>
        private string SetSearchQuery(string searchValue)
        {
            var sbSearchQuery = new StringBuilder();
            if (string.IsNullOrEmpty(m_CustromFilterClause))
            {
                sbSearchQuery.Append("[ShortCode] Like ");
                sbSearchQuery.Append("'");
                sbSearchQuery.Append(EscapeFilterValue(searchValue).ToUpper());
                sbSearchQuery.Append("%");
                sbSearchQuery.Append("'");

                return sbSearchQuery.ToString();
            }

            sbSearchQuery.Append(m_CustromFilterClause);
            sbSearchQuery.Append(" AND ");
            sbSearchQuery.Append("[ShortCode] Like ");
            sbSearchQuery.Append("'");
            sbSearchQuery.Append(EscapeFilterValue(searchValue).ToUpper());
            sbSearchQuery.Append("%");
            sbSearchQuery.Append("'");

            return sbSearchQuery.ToString();
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value stays inside the quoted literal, e.g. "O'B"
            // becomes "O''B"; null becomes empty.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        private IAccountLookup LookupAccount(object obj)
        {
            // A non-string argument, such as a command parameter from a button, opens the dialog
            // with empty lookup text.
            var lookupText = GetShortCodeFromAccountInput(obj is string ? (string)obj : string.Empty);

            var lookupParameters = new Dictionary<string, object>
                {
                    {"LookupText", lookupText},
                    {"Title", "Account"},
                    {"Description", "Lookup Account by Shortcode or Name"},
                    {"ClientLookupService", m_SequoiaEntityLookupService},
                    {"SequoiaQuery", new SequoiaQuery(LookupFilter)},
                    {"SequoiaEntityType", typeof(IAccountLookup)},
                    {"FilterColumns", new[] { "Name", "ShortCode" }},
                    {"GridBuilderName", "grid://PocoAccountLookupGrid"},
                    {"Width", 400},
                    {"Height", 600}
                };

            var dialogUri = "lookupDialog://sequoiaEntityLookupDefault";

            return m_LookupDialogService.Lookup(dialogUri, lookupParameters) as IAccountLookup;
        }

        /// <summary>
        /// Returns the text between the first "[" and the last "]". For example, "Acme Ltd [ACM]"
        /// gives "ACM". Text without "[" comes back whole.
        /// </summary>
        private static string GetShortCodeFromAccountInput(string enteredValue)
        {
            if (string.IsNullOrEmpty(enteredValue))
                return enteredValue;

            string result;

            if (enteredValue.Contains("["))
            {
                var shortCodeStart = enteredValue.IndexOf("[", StringComparison.Ordinal) + 1;
                var shortCodeEnd = enteredValue.LastIndexOf("]", StringComparison.Ordinal);

                // A missing "]" (index -1) makes the code run to the end, e.g. "Acme [AC" gives
                // "AC".
                if (shortCodeEnd <= 0)
                {
                    shortCodeEnd = enteredValue.Length;
                }

                var shortCodeLength = shortCodeEnd - shortCodeStart;
                // Empty brackets, as in "Acme []", leave no code and return null.
                if (shortCodeLength < 1)
                {
                    return null;
                }

                result = enteredValue.Substring(shortCodeStart, shortCodeLength);
            }
            else
            {
                result = enteredValue;
            }

            return result;
        }
    }
}
