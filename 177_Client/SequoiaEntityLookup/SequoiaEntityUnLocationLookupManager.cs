/*
 * Applies the same entity, display and identifier synchronisation to a location entity. A
 * transport mode fixed at construction chooses the IATA port code for Air and the ocean port code
 * otherwise. The mode decides which code the search filters on, which code fills the display
 * property and which grid the dialog uses. Setup resolves the three properties by reflection and
 * subscribes. Edits to the display text go to the lookup service and fall back to a dialog, while
 * m_UnLocationChanging suppresses events raised by the manager's own writes. TearDown
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
	public class SequoiaEntityUnLocationLookupManager : ISequoiaEntityUnLocationLookupManager
	{
		internal string LookupFilter { get; set; }
		/// <summary>
		/// Recomputed from m_TransportMode on every read, which is why the constructor assigns the
		/// mode before LookupFilter. Both variants drop rows whose port code is null, empty or the
		/// all-space value shown, then match that code or Name containing {0}.
		/// </summary>
		private string DefaultLookupFilter
		{
			get
			{
				return (m_TransportMode == UnLocationLookupTransportMode.Air) ? @"(([IataPortCode] IS NOT NULL and [IataPortCode] <> '' and [IataPortCode] <> '   ') and ([IataPortCode] Like '%{0}%' or [Name] Like '%{0}%'))" : @"(([OceanPortCode] IS NOT NULL and [OceanPortCode] <> '' and [OceanPortCode] <> '     ') and ([OceanPortCode] Like '%{0}%' or [Name] Like '%{0}%'))";
			}
		}

		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
		/// <summary>
		/// Air selects IATA codes; every other value selects ocean codes.
		/// </summary>
		private readonly UnLocationLookupTransportMode m_TransportMode;
		private bool m_UnLocationChanging;

		private INotifyPropertyChanged m_ObjectToManage;
		private PropertyInfo m_UnLocationProperty;
		private string m_UnLocationDisplayPropertyName;
		private PropertyInfo m_UnLocationDisplayProperty;
		private PropertyInfo m_UnLocationIdentifierProperty;

		public SequoiaEntityUnLocationLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService, UnLocationLookupTransportMode transportMode)
		{
			m_TransportMode = transportMode;
			LookupFilter = DefaultLookupFilter;
			m_LookupDialogService = lookupDialogService;
			m_SequoiaEntityLookupService = sequoiaEntityLookupService;
		}

		/// <summary>
		/// Must precede the other public members except AddCustomFilter. The closing call shows the
		/// port code of any entity already present.
		/// </summary>
		public void Setup(INotifyPropertyChanged objectToManage, string unLocationPropertyName, string unLocationDisplayPropertyName, string unLocationIdentifierPropertyName)
		{
			m_ObjectToManage = objectToManage;
			m_UnLocationProperty = GetTopmostProperty(unLocationPropertyName);
			m_UnLocationDisplayProperty = GetTopmostProperty(unLocationDisplayPropertyName);
			m_UnLocationDisplayPropertyName = unLocationDisplayPropertyName;
			m_UnLocationIdentifierProperty = GetTopmostProperty(unLocationIdentifierPropertyName);
			m_ObjectToManage.PropertyChanged += OnPropertyChanged;

			// Do initial Display Update when Set
			SetUnLocationLookupPropertyValue(GetUnLocationLookupPropertyValue());
		}

		/// <summary>
		/// A non-string obj opens the dialog with empty text; a null result changes nothing.
		/// </summary>
		public void LookupUnLocationCommandHandler(object obj)
		{
			var selectedItem = LookupUnLocation(obj);
			if (selectedItem == null)
			{
				return;
			}

			// Raised around the write so the display change is ignored, then set to false rather
			// than restored.
			m_UnLocationChanging = true;
			SetUnLocationLookupPropertyValue(selectedItem);
			m_UnLocationChanging = false;
		}

		public void TearDown()
		{
			m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
			m_ObjectToManage = null;
		}

		public void AddCustomFilter(string filterClause)
		{
			// Combines the clause with the current mode's default filter, so an earlier custom
			// clause is replaced, not extended.
			LookupFilter = string.Format("(({0}) AND {1})", filterClause, DefaultLookupFilter);
		}

		/// <summary>
		/// Restricts to members declared on the runtime type only when a hidden property makes the
		/// name ambiguous; otherwise returns the single match or null.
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
			if (e.PropertyName == m_UnLocationDisplayPropertyName)
			{
				OnUnLocationDisplayValueChanged();
			}
		}

		private string GetUnLocationDisplayValue()
		{
			return m_UnLocationDisplayProperty.GetValue(m_ObjectToManage, null) as string;
		}

		private void SetUnLocationDisplayValue(string displayValue)
		{
			m_UnLocationDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
		}

		private IUnLocationLookup GetUnLocationLookupPropertyValue()
		{
			return m_UnLocationProperty.GetValue(m_ObjectToManage, null) as IUnLocationLookup;
		}

		private void SetUnLocationLookupPropertyValue(IUnLocationLookup unLocationLookup)
		{
			m_UnLocationProperty.SetValue(m_ObjectToManage, unLocationLookup, null);

			// Saved and restored so callers already holding the flag keep it set until they
			// finish.
			var unLocationChanging = m_UnLocationChanging;
			m_UnLocationChanging = true;
			if (unLocationLookup == null)
			{
				SetUnLocationIdentifierPropertyValue(null);
				SetUnLocationDisplayValue(string.Empty);
			}
			else
			{
				SetUnLocationIdentifierPropertyValue(unLocationLookup.Id);
				// The display shows the mode's port code, trimmed.
				if (m_TransportMode == UnLocationLookupTransportMode.Air)
				{
					SetUnLocationDisplayValue(unLocationLookup.IataPortCode.Trim());	
				}
				else
				{
					SetUnLocationDisplayValue(unLocationLookup.OceanPortCode.Trim());	
				}
				
			}
			m_UnLocationChanging = unLocationChanging;
		}

		/// <summary>
		/// A null identifier becomes Guid.Empty for a non-nullable Guid property and stays null for
		/// Guid?.
		/// </summary>
		private void SetUnLocationIdentifierPropertyValue(Guid? identifier)
		{
			var propertyType = m_UnLocationIdentifierProperty.PropertyType;
			//Identifier is Nullable
			if (propertyType.IsGenericType && (propertyType.GetGenericTypeDefinition() == typeof(Nullable<>)))
			{
				m_UnLocationIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
			}
			else
			{
				if (identifier.HasValue)
				{
					m_UnLocationIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
				}
				else
				{
					m_UnLocationIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
				}
			}
		}

		/// <summary>
		/// The flag is held throughout and cleared in finally, so the entity writes below cannot
		/// re-enter this method.
		/// </summary>
		private void OnUnLocationDisplayValueChanged()
		{
			if (m_UnLocationChanging)
			{
				return;
			}

			try
			{
				m_UnLocationChanging = true;

				var displayValue = GetUnLocationDisplayValue();
				// Emptying the text clears the entity and identifier.
				if (string.IsNullOrEmpty(displayValue))
				{
					SetUnLocationLookupPropertyValue(null);
					return;
				}

				var unLocationLookupValue = GetUnLocationLookupPropertyValue();

				// If formatt was IataCode, extract IataCodeValue
				var searchValue = GetValueFromUnLocationInput(displayValue);

				// For Air, the entity's IataPortCode is compared with the text; for other modes,
				// the comparison uses ChiefCode. Equality skips the search.
				if (m_TransportMode == UnLocationLookupTransportMode.Air)
				{
					if (unLocationLookupValue != null && unLocationLookupValue.IataPortCode == searchValue) // Do not Lookup if already set
					{
						return;
					}
				}
				else
				{
					if (unLocationLookupValue != null && unLocationLookupValue.ChiefCode == searchValue) // Do not Lookup if already set
					{
						return;
					}
				}

				// Lookup value
				var unLocationLookup = GetSingleMatchingUnLocationFromValue(searchValue);
				// A single search result is applied without the dialog.
				if (unLocationLookup != null)
				{
					SetUnLocationLookupPropertyValue(unLocationLookup);
					return;
				}

				// The dialog's result, possibly null, replaces the entity.
				var lookedUpUnLocation = LookupUnLocation(searchValue);
				SetUnLocationLookupPropertyValue(lookedUpUnLocation);
			}
			finally
			{
				m_UnLocationChanging = false;
			}
		}

		/// <summary>
		/// An entity is returned only when the search yields exactly one; zero or several results
		/// give null, which sends the caller to the dialog.
		/// </summary>
		private IUnLocationLookup GetSingleMatchingUnLocationFromValue(string searchValue)
		{
			var lookupFilter = string.Format(LookupFilter, EscapeFilterValue(searchValue));
			var query = new SequoiaQuery(lookupFilter);
		    var entities = m_SequoiaEntityLookupService.Lookup(typeof (IUnLocationLookup), query).Cast<IUnLocationLookup>().ToList();

			if (entities.Count == 1)
			{
				return entities.First();
			}

			return null;
		}

		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes so the text stays inside the quoted filter literal.
			return value == null ? null : value.Replace("'", "''");
		}

		private IUnLocationLookup LookupUnLocation(object obj)
		{
			// User entered value and clicked ok, open lookup with the given code           
			var searchValue = GetValueFromUnLocationInput(obj is string ? (string)obj : string.Empty);

		    // The grid name and the filter column names, built by Utilities.GetMemberName from
		    // property expressions, follow the transport mode.
		    string gridBuilderName;
		    string[] filterColumns;
            if (m_TransportMode == UnLocationLookupTransportMode.Air)
			{
                gridBuilderName = "grid://IUnlocationIataLookupSequoiaEntityLookupGrid";
                filterColumns = new[] { Utilities.GetMemberName<IUnLocationLookup>(x => x.IataPortCode), Utilities.GetMemberName<IUnLocationLookup>(x => x.Name) };
			}
			else
			{
                gridBuilderName = "grid://IUnlocationOceanLookupSequoiaEntityLookupGrid";
                filterColumns = new[] { Utilities.GetMemberName<IUnLocationLookup>(x => x.OceanPortCode), Utilities.GetMemberName<IUnLocationLookup>(x => x.Name) };
			}

		    var lookupArguments = new Dictionary<string, object>
			{
				{ "LookupText", searchValue },
				{ "Title", "Location" },
				{ "Description", string.Format(@"Lookup location by Code or Name") },
				{ "ClientLookupService", m_SequoiaEntityLookupService },
				{ "SequoiaQuery", new SequoiaQuery(LookupFilter) },
				{ "SequoiaEntityType", typeof(IUnLocationLookup)},
				{ "FilterColumns", filterColumns},
                { "GridBuilderName", gridBuilderName },
				{ "Width", 400 },
				{ "Height", 600 }
			};


			// Cast with as, so a result that is not an IUnLocationLookup becomes null.
			return m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupArguments) as IUnLocationLookup;
		}

		/// <summary>
		/// Takes the text between the first "[" and the last "]", or to the end when there is no
		/// "]". Example: "Port [XYZ]" gives start 6, end 9, length 3, so "XYZ"; "Port []" gives
		/// length 0, so null. Text with no "[" is returned whole.
		/// </summary>
		private static string GetValueFromUnLocationInput(string enteredValue)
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
