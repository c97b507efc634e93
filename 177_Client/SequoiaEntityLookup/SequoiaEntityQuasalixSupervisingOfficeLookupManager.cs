/*
 * Keeps a supervising office selection on an object that raises PropertyChanged consistent across
 * three properties: the lookup object, its Guid identifier and a display text holding the office
 * name. Setup finds those properties by reflection, subscribes to change events and re-syncs the
 * identifier and name from the current lookup object, and TearDown unsubscribes. Offices are
 * chosen through a lookup dialog from the command handler, or by typing a name into the display
 * property. A typed name is matched by query and, without a unique match, handed to the dialog. A
 * flag marks the manager's own writes so that its display handler ignores them.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;
	using CYRETIX.Sequoia.Client.Interface.Services;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Query;

	public class SequoiaEntityQuasalixSupervisingOfficeLookupManager : ISequoiaEntityQuasalixSupervisingOfficeLookupManager
	{
		/// <summary>
		/// Matches offices whose Name or City contains the {0} text, with no date condition, though
		/// the dialog's filter columns list only Name.
		/// </summary>
		private const string DefaultLookupFilter = "([Name] Like '%{0}%' OR [City] Like '%{0}%')";

		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

		private INotifyPropertyChanged m_ObjectToManage;
		private PropertyInfo m_QuasalixSupervisingOfficeProperty;
		private PropertyInfo m_QuasalixSupervisingOfficeDisplayProperty;
		private string m_QuasalixSupervisingOfficeDisplayPropertyName;
		private PropertyInfo m_QuasalixSupervisingOfficeIdentifierProperty;

		/// <summary>
		/// Raised while the manager writes properties itself, and
		/// OnQuasalixSupervisingOfficeDisplayValueChanged returns at once while it is set.
		/// </summary>
		private bool m_QuasalixSupervisingOfficeChanging;

		internal string LookupFilter { get; set; }

		public SequoiaEntityQuasalixSupervisingOfficeLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
		{
			m_LookupDialogService = lookupDialogService;
			m_SequoiaEntityLookupService = sequoiaEntityLookupService;

			LookupFilter = DefaultLookupFilter;
		}

		public void Setup(INotifyPropertyChanged objectToManage, string spoffPropertyName, string spoffNamePropertyName, string spoffIdentifierPropertyName)
		{
			m_ObjectToManage = objectToManage;
			m_QuasalixSupervisingOfficeProperty = GetTopmostProperty(spoffPropertyName);
			m_QuasalixSupervisingOfficeDisplayProperty = GetTopmostProperty(spoffNamePropertyName);
			m_QuasalixSupervisingOfficeDisplayPropertyName = spoffNamePropertyName;
			m_QuasalixSupervisingOfficeIdentifierProperty = GetTopmostProperty(spoffIdentifierPropertyName);

			m_ObjectToManage.PropertyChanged += OnPropertyChanged;

			// Applies the current lookup object again so that the identifier and name match it
			// from the start. With no selection, both are cleared.
			SetQuasalixSupervisingOfficeLookupPropertyValue(GetQuasalixSupervisingOfficePropertyValue());
		}

		public void LookupQuasalixSupervisingOfficeCommandHandler(object obj)
		{
			IQuasalixSupervisingOfficeLookup lookupValue = LookupQuasalixSupervisingOffice(obj);
			if (lookupValue == null)
			{
				return;
			}

			// The flag is raised around the write so the name change it causes is not resolved
			// again as typed input.
			m_QuasalixSupervisingOfficeChanging = true;
			SetQuasalixSupervisingOfficeLookupPropertyValue(lookupValue);
			m_QuasalixSupervisingOfficeChanging = false;
		}

		private IQuasalixSupervisingOfficeLookup LookupQuasalixSupervisingOffice(object obj)
		{
			// Bracketed text is cut down to its bracketed part first, and a non-string argument
			// gives empty search text.
			var lookupText = GetSanitisedNameFromEnteredValue(obj is string ? (string)obj : string.Empty);

			var parameters = new Dictionary<string, object>
							 	{
							 		{ "LookupText", lookupText },
							 		{ "Title", "QUASALIX Supervising Office" },
							 		{ "Description", "Search QUASALIX Supervising Office by name" },
							 		{ "ClientLookupService", m_SequoiaEntityLookupService },
							 		{ "SequoiaQuery", new SequoiaQuery(LookupFilter) },
							 		{ "SequoiaEntityType", typeof(IQuasalixSupervisingOfficeLookup) },
							 		{ "FilterColumns", new[] { "Name" } },
							 		{ "GridBuilderName", "grid://IQuasalixSupervisingOfficeLookupSequoiaEntityLookupGrid" },
							 		{ "Width", 400 },
							 		{ "Height", 600 },
							 	};

			return m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as IQuasalixSupervisingOfficeLookup;
		}

		/// <summary>
		/// Takes the text between the first '[' and the last ']', or up to the end when no ']' sits
		/// at a positive index. 'Main Office [North]' gives 'North' and '[]' gives null. Text
		/// without '[' comes back unchanged, as do null and empty input.
		/// </summary>
		private string GetSanitisedNameFromEnteredValue(string enteredValue)
		{
			if( string.IsNullOrEmpty(enteredValue) )
			{
				return enteredValue;
			}
			string name;
			if (enteredValue.Contains("["))
			{
				var startPos = enteredValue.IndexOf("[", StringComparison.Ordinal) + 1;
				var endPos = enteredValue.LastIndexOf("]", StringComparison.Ordinal);
				if (endPos <= 0)
				{
					endPos = enteredValue.Length;
				}
				var length = endPos - startPos;
				if (length < 1)
				{
					return null;
				}
				name = enteredValue.Substring(startPos, length);
			}
			else
			{
				name = enteredValue;
			}
			return name;
		}

		public void TearDown()
		{
			m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
			m_ObjectToManage = null;
		}

		private void SetQuasalixSupervisingOfficeLookupPropertyValue(IQuasalixSupervisingOfficeLookup quasalixSupervisingOfficeLookup)
		{
			m_QuasalixSupervisingOfficeProperty.SetValue(m_ObjectToManage, quasalixSupervisingOfficeLookup, null);

			// The caller's flag value is restored afterwards rather than cleared, since the
			// display handler already holds it raised and resets it in its own finally block.
			var changingValue = m_QuasalixSupervisingOfficeChanging;
			m_QuasalixSupervisingOfficeChanging = true;
			if (quasalixSupervisingOfficeLookup == null)
			{
				SetQuasalixSupervisingOfficeIdentifierProperty(null);
				SetQuasalixSupervisingOfficeDisplayValue(string.Empty);
			}
			else
			{
				SetQuasalixSupervisingOfficeIdentifierProperty(quasalixSupervisingOfficeLookup.Id);
				// The display shows the name without surrounding white space.
				SetQuasalixSupervisingOfficeDisplayValue( quasalixSupervisingOfficeLookup.Name.Trim() );
			}
			m_QuasalixSupervisingOfficeChanging = changingValue;
		}

		private void SetQuasalixSupervisingOfficeDisplayValue(string displayValue)
		{
			m_QuasalixSupervisingOfficeDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
		}

		private void SetQuasalixSupervisingOfficeIdentifierProperty(Guid? identifier)
		{
			var propertyType = m_QuasalixSupervisingOfficeIdentifierProperty.PropertyType;
			// A Guid? property receives the value as given. A non-nullable Guid property cannot
			// hold null, so a missing identifier is written as Guid.Empty.
			if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				m_QuasalixSupervisingOfficeIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
			}
			else
			{
				m_QuasalixSupervisingOfficeIdentifierProperty.SetValue(m_ObjectToManage, identifier.HasValue ? identifier.Value : Guid.Empty, null);
			}
		}

		private IQuasalixSupervisingOfficeLookup GetQuasalixSupervisingOfficePropertyValue()
		{
			return m_QuasalixSupervisingOfficeProperty.GetValue(m_ObjectToManage, null) as IQuasalixSupervisingOfficeLookup;
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only edits to the display property named in Setup are handled, and all other
			// property names are ignored.
			if (e.PropertyName == m_QuasalixSupervisingOfficeDisplayPropertyName)
			{
				OnQuasalixSupervisingOfficeDisplayValueChanged();
			}
		}

		private void OnQuasalixSupervisingOfficeDisplayValueChanged()
		{
			if (m_QuasalixSupervisingOfficeChanging)
			{
				return;
			}

			try
			{
				m_QuasalixSupervisingOfficeChanging = true;

				var displayValue = GetQuasalixSupervisingOfficeDisplayValue();
				// An empty name clears the selection, identifier and display text together.
				if (string.IsNullOrEmpty(displayValue))
				{
					SetQuasalixSupervisingOfficeLookupPropertyValue(null);
					return;
				}

				var currentQuasalixSupervisingOfficePropertyValue = GetQuasalixSupervisingOfficePropertyValue();
				var displayName = GetSanitisedNameFromEnteredValue(displayValue);
				// A typed name equal to the current selection's name, ignoring case under the
				// current culture, keeps the selection without a query.
				if (currentQuasalixSupervisingOfficePropertyValue != null &&
					currentQuasalixSupervisingOfficePropertyValue.Name.Equals(displayName, StringComparison.CurrentCultureIgnoreCase))
				{
					return;
				}

				// A unique match from the query is applied directly. Otherwise the dialog opens
				// with the typed name, and its result, even null, replaces the selection.
				var quasalixSupervisingOfficeWithMatchingName = GetSingleMatchingSpoffFromName(displayName);
				if (quasalixSupervisingOfficeWithMatchingName != null)
				{
					SetQuasalixSupervisingOfficeLookupPropertyValue(quasalixSupervisingOfficeWithMatchingName);
					return;
				}

				var lookupValue = LookupQuasalixSupervisingOffice(displayName);
				SetQuasalixSupervisingOfficeLookupPropertyValue(lookupValue);
			}
			finally
			{
				m_QuasalixSupervisingOfficeChanging = false;
			}
		}

		private IQuasalixSupervisingOfficeLookup GetSingleMatchingSpoffFromName(string searchValue)
		{
			// Single quotes are doubled so the name stays one quoted literal in the filter, so
			// O'Brien becomes O''Brien. A null value formats as empty text.
			var filterText = string.Format(LookupFilter, searchValue == null ? null : searchValue.Replace("'", "''"));
			var query = new SequoiaQuery(filterText);

			var quasalixSupervisingOfficesFromQuery = m_SequoiaEntityLookupService.Lookup(typeof(IQuasalixSupervisingOfficeLookup), query).Cast<IQuasalixSupervisingOfficeLookup>().ToList();

			if (quasalixSupervisingOfficesFromQuery.Count == 1)
			{
				return quasalixSupervisingOfficesFromQuery.First();
			}

			// With several results, an office whose Name equals the search text exactly
			// (case-sensitive) is chosen if it is the only one. Searching 'North' among 'North'
			// and 'Northfield' returns 'North'. With no results or several exact matches, null is
			// returned.
			var quasalixSupervisingOfficeWithExactMatchingName =
				quasalixSupervisingOfficesFromQuery.Where(x => x.Name.Equals(searchValue)).ToArray();
			if (quasalixSupervisingOfficeWithExactMatchingName.Count() == 1)
			{
				return quasalixSupervisingOfficeWithExactMatchingName.First();
			}

			return null;
		}

		private string GetQuasalixSupervisingOfficeDisplayValue()
		{
			return m_QuasalixSupervisingOfficeDisplayProperty.GetValue(m_ObjectToManage, null) as string;
		}

		/// <summary>
		/// Where a derived type hides an inherited property of the same name, the name appears more
		/// than once and a plain GetProperty call would be ambiguous. The search is then narrowed
		/// to properties declared on the runtime type itself.
		/// </summary>
		private PropertyInfo GetTopmostProperty(string propertyName)
		{
			if (m_ObjectToManage.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
							.Count(x => x.Name == propertyName) > 1)
			{
				return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
			}

			return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
		}
	}
}
