/*
 * Keeps three properties of an object that raises PropertyChanged in step for a job costing VAT
 * code: the lookup object itself, its Guid identifier and a display text holding the code. Setup
 * finds the properties by reflection, subscribes to change events and at once re-syncs the
 * identifier and display from the current lookup object. A code is chosen either through the
 * command handler, which opens a lookup dialog, or by typing into the display property. Typed text
 * is matched by query to a single code, or else handed to the dialog. A shared flag keeps the
 * manager's own writes from re-entering the display handler.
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

	public class SequoiaEntityJobCostingVatCodeLookupManager : ISequoiaEntityJobCostingVatCodeLookupManager
	{
		/// <summary>
		/// The {0} text must appear within Code, and the code must already be valid today. An end
		/// date, when present, must be no earlier than both the start date and today.
		/// </summary>
		private const string DefaultLookupFilter = "([Code] Like '%{0}%' AND ( [ValidFrom.Date] <= [DateTime.Today] AND ([ValidTo.HasValue] == false OR ([ValidTo.Value.Date] >= [ValidFrom.Date] AND [ValidTo.Value.Date] >= [DateTime.Today] ) )))";
		
		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

		/// <summary>
		/// Set while the manager writes properties itself, so display changes it causes are not
		/// treated as user input.
		/// </summary>
		private bool m_VatCodeChanging;
		private INotifyPropertyChanged m_ObjectToManage;
		private PropertyInfo m_VatCodeProperty;
		private string m_VatCodeDisplayPropertyName;
		private PropertyInfo m_VatCodeDisplayProperty;
		private PropertyInfo m_VatCodeIdentifierProperty;

		internal string LookupFilter { get; set; }

		public SequoiaEntityJobCostingVatCodeLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
		{
			LookupFilter = DefaultLookupFilter;
			m_LookupDialogService = lookupDialogService;
			m_SequoiaEntityLookupService = sequoiaEntityLookupService;
		}

		public void Setup(INotifyPropertyChanged objectToManage, string vatCodePropertyName, string vatCodeDisplayPropertyName, string vatCodeIdentifierPropertyName)
		{
			m_ObjectToManage = objectToManage;
			m_VatCodeProperty = GetTopmostProperty(vatCodePropertyName);
			m_VatCodeDisplayProperty = GetTopmostProperty(vatCodeDisplayPropertyName);
			m_VatCodeDisplayPropertyName = vatCodeDisplayPropertyName;
			m_VatCodeIdentifierProperty = GetTopmostProperty(vatCodeIdentifierPropertyName);

			m_ObjectToManage.PropertyChanged += OnPropertyChanged;

			// Runs after subscribing, but the flag is raised inside, so the display write it makes
			// does not start a lookup.
			SetVatCodeLookupPropertyValue(GetVatCodeLookupPropertyValue());
		}

		public void LookupJobCostingVatCodeCommandHandler(object obj)
		{
			IJobCostingVatCodeLookup lookupValue = LookupVatCode(obj);
			if (lookupValue == null)
			{
				return;
			}

			// The flag is raised around the write so the display change it causes is not resolved
			// again as typed input.
			m_VatCodeChanging = true;
			SetVatCodeLookupPropertyValue(lookupValue);
			m_VatCodeChanging = false;
		}

		public void TearDown()
		{
			if (m_ObjectToManage != null)
			{
				m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
			}
			m_ObjectToManage = null;
		}

		private PropertyInfo GetTopmostProperty(string propertyName)
		{
			if (m_ObjectToManage.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
				.Count(x => x.Name == propertyName) > 1)
			{
				return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
			}

			return m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == m_VatCodeDisplayPropertyName)
			{
				OnVatCodeDisplayValueChanged();
			}
		}

		private IJobCostingVatCodeLookup GetVatCodeLookupPropertyValue()
		{
			return m_VatCodeProperty.GetValue(m_ObjectToManage, null) as IJobCostingVatCodeLookup;
		}

		private string GetVatCodeDisplayValue()
		{
			return m_VatCodeDisplayProperty.GetValue(m_ObjectToManage, null) as string;
		}

		private void SetVatCodeLookupPropertyValue(IJobCostingVatCodeLookup vatCodeLookup)
		{
			m_VatCodeProperty.SetValue(m_ObjectToManage, vatCodeLookup, null);

			// The caller's flag state is saved and restored rather than cleared, because
			// OnVatCodeDisplayValueChanged already holds it raised and resets it in its own
			// finally block.
			var changingValue = m_VatCodeChanging;
			m_VatCodeChanging = true;
			if (vatCodeLookup == null)
			{
				// A null lookup clears both the identifier and the display text, the display to an
				// empty string rather than null.
				SetVatCodeIdentifierPropertyValue(null);
				SetVatCodeDisplayValue(string.Empty);
			}
			else
			{
				SetVatCodeIdentifierPropertyValue(vatCodeLookup.Id);
				SetVatCodeDisplayValue(vatCodeLookup.Code.Trim());
			}

			m_VatCodeChanging = changingValue;
		}

		private void SetVatCodeIdentifierPropertyValue(Guid? identifier)
		{
			var propertyType = m_VatCodeIdentifierProperty.PropertyType;
			// A Guid? property receives the value as given. A plain Guid property cannot hold
			// null, so it receives Guid.Empty in its place.
			if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				m_VatCodeIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
			}
			else
			{
				if (identifier.HasValue)
				{
					m_VatCodeIdentifierProperty.SetValue(m_ObjectToManage, identifier.Value, null);
				}
				else
				{
					m_VatCodeIdentifierProperty.SetValue(m_ObjectToManage, Guid.Empty, null);
				}
			}
		}

		private void SetVatCodeDisplayValue(string displayValue)
		{
			m_VatCodeDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
		}

		private void OnVatCodeDisplayValueChanged()
		{
			if (m_VatCodeChanging)
			{
				return;
			}

			try
			{
				m_VatCodeChanging = true;

				var displayValue = GetVatCodeDisplayValue();
				// Clearing the display text clears the whole selection.
				if (string.IsNullOrEmpty(displayValue))
				{
					SetVatCodeLookupPropertyValue( null );
					return;
				}

				var currentVatCodePropertyValue = GetVatCodeLookupPropertyValue();
				var displayCode = GetCodeFromVatCodeInput(displayValue);
				// If the typed code equals the current selection's code (exact and
				// case-sensitive), no new lookup is made.
				if (currentVatCodePropertyValue != null &&
					currentVatCodePropertyValue.Code == displayCode)
				{
					return;
				}

				// A query that returns exactly one code is applied without a dialog. With none or
				// several, the dialog opens with the typed code, and its result is applied even
				// when null, which clears the selection.
				var vatCodeWithMatchingCode = GetSingleMatchingVatCodeFromCode(displayCode);
				if (vatCodeWithMatchingCode != null)
				{
					SetVatCodeLookupPropertyValue(vatCodeWithMatchingCode);
					return;
				}

				var lookupValue = LookupVatCode(displayCode);
				SetVatCodeLookupPropertyValue(lookupValue);
			}
			finally
			{
				m_VatCodeChanging = false;
			}
		}

		private IJobCostingVatCodeLookup GetSingleMatchingVatCodeFromCode(string searchValue)
		{
			// Single quotes are doubled so the search text stays one quoted literal inside the
			// filter, so O'N becomes O''N. A null search value is formatted as empty text.
			var filterText = string.Format(LookupFilter, searchValue == null ? null : searchValue.Replace("'", "''"));
			var query = new SequoiaQuery(filterText);

			var vatCodesFromQuery =
				m_SequoiaEntityLookupService.Lookup(typeof (IJobCostingVatCodeLookup), query).
					Cast<IJobCostingVatCodeLookup>().ToList();
			if (vatCodesFromQuery.Count == 1)
			{
				return vatCodesFromQuery.First();
			}

			return null;
		}

		private IJobCostingVatCodeLookup LookupVatCode(object obj)
		{
			// Bracketed input is reduced to the code inside the brackets before it becomes the
			// dialog's search text.
			var lookupText = GetCodeFromVatCodeInput(obj is string ? (string) obj : string.Empty);

			var parameters = new Dictionary<string, object>
			{
				{ "LookupText", lookupText },
				{ "Title", "Vat Code" },
				{ "Description", "Lookup Job Costing Vat Code by Code" },
				{ "ClientLookupService", m_SequoiaEntityLookupService },
				{ "SequoiaQuery", new SequoiaQuery(LookupFilter) },
				{ "SequoiaEntityType", typeof(IJobCostingVatCodeLookup) },
				{ "FilterColumns", new[] {"Code", "Description"} },
				{ "GridBuilderName", "grid://IJobCostingVatCodeLookupSequoiaEntityLookupGrid" },
				{ "Width", 400 },
				{ "Height", 600 },
			};

			return m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as IJobCostingVatCodeLookup;
		}

		/// <summary>
		/// Takes the text between the first '[' and the last ']', or up to the end when no ']' sits
		/// at a positive index. For 'Standard [S1]', start is 10 and end is 12, giving 'S1'; 'abc
		/// [x' gives 'x'; '[]' gives length 0 and returns null. Input without '[' comes back
		/// unchanged, as do null and empty input.
		/// </summary>
		private static string GetCodeFromVatCodeInput(string enteredValue)
		{
			if( string.IsNullOrEmpty(enteredValue) )
			{
				return enteredValue;
			}

			string code;
			if( enteredValue.Contains( "[" ) )
			{
				var startPos = enteredValue.IndexOf("[", StringComparison.Ordinal) + 1;
				var endPos = enteredValue.LastIndexOf("]", StringComparison.Ordinal);
				if( endPos <= 0 )
				{
					endPos = enteredValue.Length;
				}
				var length = endPos - startPos;
				if( length < 1 )
				{
					return null;
				}
				code = enteredValue.Substring( startPos, length);
			}
			else
			{
				code = enteredValue;
			}
			return code;
		}
	}
}
