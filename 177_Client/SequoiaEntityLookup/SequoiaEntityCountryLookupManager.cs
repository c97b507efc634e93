/*
 * Keeps three properties of a change-notifying object in step: a country lookup entity, its
 * display text and its Guid identifier, reached by reflection from the names given to Setup. Setup
 * caches the PropertyInfos, subscribes to PropertyChanged and, unless told not to, rewrites the
 * display and identifier from the current country. Edits to the display text are reduced to an ISO
 * code and matched through the entity lookup service with a LIKE filter. The match resolves to one
 * country or else goes through a lookup dialog. The m_CountryChanging flag stops the manager's own
 * display writes from starting another lookup. Setup must run before the command handler and
 * TearDown, which use the object it stores.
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
	public class SequoiaEntityCountryLookupManager : ISequoiaEntityCountryLookupManager
	{
		#region "Private Members"

			/// <summary>
			/// Composite format string whose {0} appears twice, so the search text "DE" gives
			/// ([IsoCode] Like '%DE%' or [CountryName] Like '%DE%').
			/// </summary>
			private const string DefaultLookupFilter = "([IsoCode] Like '%{0}%' or [CountryName] Like '%{0}%')";
			private readonly ILookupDialogService m_LookupDialogService;
			private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

			#region "Component Members"
		
				/// <summary>
				/// While true, OnCountryDisplayValueChanged returns at once, so display writes made
				/// by this manager do not trigger a second lookup.
				/// </summary>
				private bool m_CountryChanging;
				private System.ComponentModel.INotifyPropertyChanged m_ObjectToManage;
				private PropertyInfo m_CountryProperty;
				private string m_CountryDisplayPropertyName;
				private PropertyInfo m_CountryDisplayProperty;
				private PropertyInfo m_CountryIdentifierProperty;
				
				/// <summary>
				/// Formatted with the search text for the direct query, but handed to the dialog's
				/// SequoiaQuery unformatted, still holding {0}.
				/// </summary>
				internal string LookupFilter { get; set; }
			#endregion

		#endregion

		#region "Lifecycle"

			public SequoiaEntityCountryLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
			{
				LookupFilter = DefaultLookupFilter;
				m_LookupDialogService = lookupDialogService;
				m_SequoiaEntityLookupService = sequoiaEntityLookupService;
			}
			
		#endregion
		
		#region "ISequoiaEntityCountryLookupManager Implementation"

			/// <summary>
			/// Always auto-populates from the current country value.
			/// </summary>
			public void Setup(System.ComponentModel.INotifyPropertyChanged objectToManage, string countryPropertyName, string countryDisplayPropertyName, string countryIdentifierPropertyName)
			{
				Setup(objectToManage, countryPropertyName, countryDisplayPropertyName, countryIdentifierPropertyName, false);
			}
			
			public void Setup(System.ComponentModel.INotifyPropertyChanged objectToManage, string countryPropertyName, string countryDisplayPropertyName, string countryIdentifierPropertyName, bool preventAutoPopulationWhenHookedUp)
			{
				// Must be assigned before GetTopmostProperty, which reads this object's runtime
				// type.
				m_ObjectToManage = objectToManage;

				m_CountryProperty = GetTopmostProperty(countryPropertyName);

				m_CountryDisplayProperty = GetTopmostProperty(countryDisplayPropertyName);
				m_CountryDisplayPropertyName = countryDisplayPropertyName;

				m_CountryIdentifierProperty = GetTopmostProperty(countryIdentifierPropertyName);

				m_ObjectToManage.PropertyChanged += OnPropertyChanged;

				if (!preventAutoPopulationWhenHookedUp)
				{
					// Re-applying the current value rewrites identifier and display from it; a
					// null country empties the display and sets the identifier to null or
					// Guid.Empty.
					SetCountryLookupPropertyValue(GetCountryLookupPropertyValue());
				}
			}

			/// <summary>
			/// The dialog is seeded with obj only when obj is a string; a null dialog result leaves
			/// the current country untouched.
			/// </summary>
			public void LookupCountryCommandHandler(object obj)
			{
				ICountryLookup country = LookupCountry(obj);
				if (country == null)
				{
					return;
				}

				m_CountryChanging = true;
				SetCountryLookupPropertyValue(country);
				m_CountryChanging = false;
			}
			
			/// <summary>
			/// Removes the handler so display edits on the object no longer reach this manager;
			/// Setup must be called again before further use.
			/// </summary>
			public void TearDown()
			{
				m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
				m_ObjectToManage = null;
			}

			/// <summary>
			/// Replaces the filter rather than adding to it, so a second call drops the first
			/// clause; "[Active] = 1" gives (([Active] = 1) AND ([IsoCode] Like ...)).
			/// </summary>
			public void AddCustomFilter(string filterClause)
			{
				LookupFilter = string.Format("(({0}) AND {1})", filterClause, DefaultLookupFilter);
			}
			
		#endregion
		
		#region "Private Methods"

			/// <summary>
			/// When a derived type hides a base property with the same name, a plain GetProperty
			/// finds two matches and throws AmbiguousMatchException; counting first and adding
			/// DeclaredOnly selects the declaration on the runtime type itself.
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
				// Only display edits start a lookup; writes to the country or identifier property
				// are ignored.
				if (e.PropertyName == m_CountryDisplayPropertyName)
				{
					OnCountryDisplayValueChanged();
				}
			}
			
			private string GetCountryDisplayValue()
			{
				return m_CountryDisplayProperty.GetValue(m_ObjectToManage, null) as string;
			}

			private void SetCountryDisplayValue(string displayValue)
			{
				m_CountryDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
			}

			private ICountryLookup GetCountryLookupPropertyValue()
			{
				return m_CountryProperty.GetValue(m_ObjectToManage, null) as ICountryLookup;
			}

			private void SetCountryLookupPropertyValue(ICountryLookup countryLookup)
			{
				m_CountryProperty.SetValue(m_ObjectToManage, countryLookup, null);

				// Update the display too
				bool oldCountryChanging = m_CountryChanging;
				// Saves and restores the flag rather than clearing it, so a caller that already
				// set it keeps it set after this returns.
				m_CountryChanging = true;
				if (countryLookup == null)
				{
					SetCountryIdentifierPropertyValue(null);
					SetCountryDisplayValue(string.Empty);
				}
				else
				{
					SetCountryIdentifierPropertyValue(countryLookup.Id);
					// The display shows the trimmed ISO code, not the country name.
					SetCountryDisplayValue(countryLookup.IsoCode.Trim());
				}
				m_CountryChanging = oldCountryChanging;
			}

			private void SetCountryIdentifierPropertyValue(Guid? identifier)
			{
				Type identifierPropertyType = m_CountryIdentifierProperty.PropertyType;
				// Nullable<Guid> properties take the value as is; a plain Guid cannot hold null,
				// so a missing identifier is written as Guid.Empty.
				if (identifierPropertyType.IsGenericType && identifierPropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
				{
					m_CountryIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
				}
				else if (identifier.HasValue)
				{
					m_CountryIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
				}
				else
				{
					m_CountryIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
				}
			}

			private void OnCountryDisplayValueChanged()
			{
				if (m_CountryChanging)
				{
					return;
				}
				try
				{
					m_CountryChanging = true;
					string countryDisplayValue = GetCountryDisplayValue();
					if (String.IsNullOrEmpty(countryDisplayValue))
					{
						SetCountryLookupPropertyValue(null);
						return;
					}
					ICountryLookup currentCountry = GetCountryLookupPropertyValue();
					string countryIsoCode = GetIsoCodeFromCountryInput(countryDisplayValue);
					// Text already equal to the current country's code needs no query; the
					// comparison is ordinal and case-sensitive.
					if (currentCountry != null && currentCountry.IsoCode == countryIsoCode)
					{
						return;
					}

					ICountryLookup singleMatchingCountry = GetSingleMatchingCountryFromIsoCode(countryIsoCode);

					if (singleMatchingCountry != null)
					{
						SetCountryLookupPropertyValue(singleMatchingCountry);
						return;
					}

					// No unique match, so the dialog opens seeded with the code; a cancelled
					// dialog returns null, which clears the country.
					ICountryLookup lookupCountry = LookupCountry(countryIsoCode);
					SetCountryLookupPropertyValue(lookupCountry);
				}
				finally
				{
					// Resets to false even if a query, the dialog or a setter throws.
					m_CountryChanging = false;
				}
			}

			private ICountryLookup GetSingleMatchingCountryFromIsoCode(string searchValue)
			{
				// Doubling single quotes keeps the text inside the quoted LIKE literal, so O'X
				// becomes O''X; a null code formats as empty, giving '%%'.
				string escapedSearchValue = searchValue == null ? null : searchValue.Replace("'", "''");
				string containsLookupFilter = string.Format(LookupFilter, escapedSearchValue);
				List<ICountryLookup> potentialMatchingCountries = m_SequoiaEntityLookupService.Lookup(typeof(ICountryLookup), new SequoiaQuery(containsLookupFilter)).Cast<ICountryLookup>().ToList();
				if (potentialMatchingCountries.Count == 1)
				{
					return potentialMatchingCountries.First();
				}
				// With several LIKE hits, a single exact code match still wins, so "DE" matching
				// several names by substring resolves to the country coded DE; zero or several
				// exact matches return null.
				IEnumerable<ICountryLookup> exactMatchingCountry = potentialMatchingCountries.Where(x=>x.IsoCode.Equals(searchValue)).ToArray();
				if (exactMatchingCountry.Count() == 1)
				{
					return exactMatchingCountry.First();
				}

				return null;
			}

			private ICountryLookup LookupCountry(object obj)
			{
				// A non-string argument, such as a null command parameter, becomes empty lookup
				// text.
				string lookupText = GetIsoCodeFromCountryInput(obj is string ? (string)obj : string.Empty);
				const string dialogUri = "lookupDialog://sequoiaEntityLookupDefault";
				var parameters = new Dictionary<string, object>
				{
					{"LookupText", lookupText},
					{"Title", "Country"},
					{"Description", "Lookup Country by IsoCode or Name"},
					{"ClientLookupService", m_SequoiaEntityLookupService},
					{"SequoiaQuery", new SequoiaQuery(LookupFilter)},
					{"SequoiaEntityType", typeof(ICountryLookup)},
					{"FilterColumns", new string[]{"CountryName", "IsoCode"}},
					{"GridBuilderName", "grid://ICountryLookupSequoiaEntityLookupGrid"},
					{"Width", 400},
					{"Height", 600}
				};

				var country = m_LookupDialogService.Lookup(dialogUri, parameters) as ICountryLookup;
				return country;
			}

			/// <summary>
			/// Takes the text between the first '[' and the last ']': "Germany [DE]" gives "DE",
			/// "[DE" with no closing brace gives "DE", "[]" gives null, and text without '[' is
			/// returned unchanged.
			/// </summary>
			private static string GetIsoCodeFromCountryInput(string enteredValue)
			{
				if (string.IsNullOrEmpty(enteredValue))
				{
					return enteredValue;
				}

				string isoCode;
				if (enteredValue.Contains("["))
				{
					var indexOfStartSquareBrace = enteredValue.IndexOf("[", StringComparison.Ordinal) + 1;
					var indexOfEndSquareBrace = enteredValue.LastIndexOf("]", StringComparison.Ordinal);
					// A ']' at index 0 lies before any '[', so it is treated like a missing brace
					// and the end of the string is used.
					if (indexOfEndSquareBrace <= 0)
					{
						indexOfEndSquareBrace = enteredValue.Length;
					}
					var isoCodeLengthNotIncludingBraces = indexOfEndSquareBrace - indexOfStartSquareBrace;
					if (isoCodeLengthNotIncludingBraces < 1)
					{
						return null;
					}
					isoCode = enteredValue.Substring(indexOfStartSquareBrace, isoCodeLengthNotIncludingBraces);
				}
				else
				{
					isoCode = enteredValue;
				}

				return isoCode;
			}
		#endregion
	}
}
