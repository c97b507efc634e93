/*
 * Keeps a currency lookup entity, its display text and its Guid identifier on a change-notifying
 * object in step, finding the properties by reflection from names passed to Setup. Setup caches
 * them, hooks PropertyChanged and always re-applies the current currency. When the display text
 * changes, a code is pulled from it and searched with a LIKE filter over code and name. The
 * currency is accepted only if exactly one row comes back; otherwise a lookup dialog decides. The
 * m_CurrencyChanging flag blocks re-entry while the manager writes the display itself.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

#endregion

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
	public class SequoiaEntityCurrencyLookupManager : ISequoiaEntityCurrencyLookupManager
	{
		#region "Private Members"

			/// <summary>
			/// {0} is filled twice with the escaped search text, so "EU" gives ([Code] Like '%EU%'
			/// or [Name] Like '%EU%').
			/// </summary>
			private const string DefaultLookupFilter = "([Code] Like '%{0}%' or [Name] Like '%{0}%')";
			private readonly ILookupDialogService m_LookupDialogService;
			private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

			#region "Component Members"
		
				/// <summary>
				/// Guards OnCurrencyDisplayValueChanged against the display writes this manager
				/// makes itself.
				/// </summary>
				private bool m_CurrencyChanging;
				private System.ComponentModel.INotifyPropertyChanged m_ObjectToManage;
				private PropertyInfo m_CurrencyProperty;
				private string m_CurrencyDisplayPropertyName;
				private PropertyInfo m_CurrencyDisplayProperty;
				private PropertyInfo m_CurrencyIdentifierProperty;
				
				/// <summary>
				/// The direct query formats it with the search text; the dialog receives it
				/// unformatted.
				/// </summary>
				internal string LookupFilter { get; set; }
			#endregion

		#endregion

		#region "Lifecycle"

			public SequoiaEntityCurrencyLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
			{
				LookupFilter = DefaultLookupFilter;
				m_LookupDialogService = lookupDialogService;
				m_SequoiaEntityLookupService = sequoiaEntityLookupService;
			}
			
		#endregion
		
		#region "ISequoiaEntityCurrencyLookupManager Implementation"

			public void Setup(System.ComponentModel.INotifyPropertyChanged objectToManage, string currencyPropertyName, string currencyDisplayPropertyName, string currencyIdentifierPropertyName)
			{
				// Stored first because GetTopmostProperty reads its runtime type.
				m_ObjectToManage = objectToManage;

				m_CurrencyProperty = GetTopmostProperty(currencyPropertyName);

				m_CurrencyDisplayProperty = GetTopmostProperty(currencyDisplayPropertyName);
				m_CurrencyDisplayPropertyName = currencyDisplayPropertyName;

				m_CurrencyIdentifierProperty = GetTopmostProperty(currencyIdentifierPropertyName);

				m_ObjectToManage.PropertyChanged += OnPropertyChanged;
				// There is no opt-out here: the current currency always rewrites identifier and
				// display, and a null currency empties the display.
				SetCurrencyLookupPropertyValue(GetCurrencyLookupPropertyValue());
			}

			/// <summary>
			/// Only a string argument seeds the dialog text; a null result keeps the existing
			/// currency.
			/// </summary>
			public void LookupCurrencyCommandHandler(object obj)
			{
				ICurrencyLookup currency = LookupCurrency(obj);
				if (currency == null)
				{
					return;
				}

				m_CurrencyChanging = true;
				SetCurrencyLookupPropertyValue(currency);
				m_CurrencyChanging = false;
			}
			
			/// <summary>
			/// After unhooking, Setup is required before the manager is used again.
			/// </summary>
			public void TearDown()
			{
				m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
				m_ObjectToManage = null;
			}

			/// <summary>
			/// Each call rebuilds from DefaultLookupFilter, so only the latest clause applies.
			/// </summary>
			public void AddCustomFilter(string filterClause)
			{
				LookupFilter = string.Format("(({0}) AND {1})", filterClause, DefaultLookupFilter);
			}
			
		#endregion
		
		#region "Private Methods"

			/// <summary>
			/// Avoids AmbiguousMatchException when a property is hidden with new by restricting the
			/// search to the runtime type's own declarations whenever two public properties share
			/// the name.
			/// </summary>
			private PropertyInfo GetTopmostProperty(string propertyName)
			{
				if (m_ObjectToManage.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Count(x => x.Name == propertyName) > 1)
				{
					return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
				}
				else
				{
					return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
				}
			}
			
			private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				if (e.PropertyName == m_CurrencyDisplayPropertyName)
				{
					OnCurrencyDisplayValueChanged();
				}
			}
			
			private string GetCurrencyDisplayValue()
			{
				return m_CurrencyDisplayProperty.GetValue(m_ObjectToManage, null) as string;
			}

			private void SetCurrencyDisplayValue(string displayValue)
			{
				m_CurrencyDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
			}

			private ICurrencyLookup GetCurrencyLookupPropertyValue()
			{
				return m_CurrencyProperty.GetValue(m_ObjectToManage, null) as ICurrencyLookup;
			}

			private void SetCurrencyLookupPropertyValue(ICurrencyLookup currencyLookup)
			{
				m_CurrencyProperty.SetValue(m_ObjectToManage, currencyLookup, null);

				// Update the display too
				bool oldCurrencyChanging = m_CurrencyChanging;
				// The previous flag value is restored afterwards, so callers that set it
				// themselves are not affected.
				m_CurrencyChanging = true;
				if (currencyLookup == null)
				{
					SetCurrencyIdentifierPropertyValue(null);
					SetCurrencyDisplayValue(string.Empty);
				}
				else
				{
					SetCurrencyIdentifierPropertyValue(currencyLookup.Id);
					// The display is set to the trimmed code.
					SetCurrencyDisplayValue(currencyLookup.Code.Trim());
				}
				m_CurrencyChanging = oldCurrencyChanging;
			}

			private void SetCurrencyIdentifierPropertyValue(Guid? identifier)
			{
				Type identifierPropertyType = m_CurrencyIdentifierProperty.PropertyType;
				// Non-nullable Guid properties receive Guid.Empty for a missing identifier, since
				// they cannot hold null.
				if (identifierPropertyType.IsGenericType && identifierPropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
				{
					m_CurrencyIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
				}
				else if (identifier.HasValue)
				{
					m_CurrencyIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
				}
				else
				{
					m_CurrencyIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
				}
			}

			private void OnCurrencyDisplayValueChanged()
			{
				if (m_CurrencyChanging)
				{
					return;
				}
				try
				{
					m_CurrencyChanging = true;
					string currencyDisplayValue = GetCurrencyDisplayValue();
					// Clearing the display text clears the currency and the identifier.
					if (String.IsNullOrEmpty(currencyDisplayValue))
					{
						SetCurrencyLookupPropertyValue(null);
						return;
					}
					ICurrencyLookup currentCurrency = GetCurrencyLookupPropertyValue();
					string currencyCode = GetCodeFromCurrencyInput(currencyDisplayValue);
					// An unchanged code skips the query; the string comparison is ordinal and
					// case-sensitive.
					if (currentCurrency != null && currentCurrency.Code == currencyCode)
					{
						return;
					}

					ICurrencyLookup singleMatchingCurrency = GetSingleMatchingCurrencyFromCode(currencyCode);

					if (singleMatchingCurrency != null)
					{
						SetCurrencyLookupPropertyValue(singleMatchingCurrency);
						return;
					}

					// Several or no hits open the dialog seeded with the code; cancelling it sets
					// the currency to null.
					ICurrencyLookup lookupCurrency = LookupCurrency(currencyCode);
					SetCurrencyLookupPropertyValue(lookupCurrency);
				}
				finally
				{
					// Always reset to false, also when an exception escapes.
					m_CurrencyChanging = false;
				}
			}

			private ICurrencyLookup GetSingleMatchingCurrencyFromCode(string searchValue)
			{
				// Single quotes are doubled so the text stays inside the LIKE literal; a null code
				// formats as empty and matches every row.
				string escapedSearchValue = searchValue == null ? null : searchValue.Replace("'", "''");
				string containsLookupFilter = string.Format(LookupFilter, escapedSearchValue);
				List<ICurrencyLookup> potentialMatchingCurrencies = m_SequoiaEntityLookupService.Lookup(typeof(ICurrencyLookup), new SequoiaQuery(containsLookupFilter)).Cast<ICurrencyLookup>().ToList();
				// Only a result set of exactly one row counts; several rows, even with one exact
				// code, return null.
				if (potentialMatchingCurrencies.Count == 1)
				{
					return potentialMatchingCurrencies.First();
				}

				return null;
			}

			private ICurrencyLookup LookupCurrency(object obj)
			{
				// Anything other than a string becomes empty lookup text.
				string lookupText = GetCodeFromCurrencyInput(obj is string ? (string)obj : string.Empty);
				const string dialogUri = "lookupDialog://sequoiaEntityLookupDefault";
				var parameters = new Dictionary<string, object>
				{
					{"LookupText", lookupText},
					{"Title", "Currency"},
					{"Description", "Lookup Currency by Code or Name"},
					{"ClientLookupService", m_SequoiaEntityLookupService},
					{"SequoiaQuery", new SequoiaQuery(LookupFilter)},
					{"SequoiaEntityType", typeof(ICurrencyLookup)},
					{"FilterColumns", new string[]{"Name", "Code"}},
					{"GridBuilderName", "grid://ICurrencyLookupSequoiaEntityLookupGrid"},
					{"Width", 400},
					{"Height", 600}
				};

				var currency = m_LookupDialogService.Lookup(dialogUri, parameters) as ICurrencyLookup;
				return currency;
			}

			/// <summary>
			/// Returns the text between the first '[' and the last ']': "Euro [EUR]" gives "EUR",
			/// "[EUR" gives "EUR", "[]" gives null, and text without '[' comes back unchanged.
			/// </summary>
			private static string GetCodeFromCurrencyInput(string enteredValue)
			{
				if (string.IsNullOrEmpty(enteredValue))
				{
					return enteredValue;
				}

				string code;
				if (enteredValue.Contains("["))
				{
					var indexOfStartSquareBrace = enteredValue.IndexOf("[", StringComparison.Ordinal) + 1;
					var indexOfEndSquareBrace = enteredValue.LastIndexOf("]", StringComparison.Ordinal);
					if (indexOfEndSquareBrace <= 0)
					{
						indexOfEndSquareBrace = enteredValue.Length;
					}
					var codeLengthNotIncludingBraces = indexOfEndSquareBrace - indexOfStartSquareBrace;
					if (codeLengthNotIncludingBraces < 1)
					{
						return null;
					}
					code = enteredValue.Substring(indexOfStartSquareBrace, codeLengthNotIncludingBraces);
				}
				else
				{
					code = enteredValue;
				}

				return code;
			}
		#endregion
	}
}
