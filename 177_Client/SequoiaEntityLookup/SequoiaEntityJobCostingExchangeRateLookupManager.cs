/*
 * Lets a user pick a job costing exchange rate through a lookup dialog and writes the chosen rate
 * into a named property of an object that raises PropertyChanged. Setup finds the target
 * properties by reflection and subscribes to the object's change events, and TearDown
 * unsubscribes, so Setup must run first. The command handler opens the dialog and applies the
 * selection. The change handler clears the selection when the rate becomes null. A shared flag
 * marks writes made by the manager itself so that its own change handler ignores them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

#endregion

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
	public class SequoiaEntityJobCostingExchangeRateLookupManager
	{
		/// <summary>
		/// The {0} text may appear anywhere in RateCode, Description or CurrencyCode. Today must
		/// also fall inside both the ValidFrom/ValidTo window and the
		/// BuyingSellingValidFrom/BuyingSellingValidTo window, and a missing end date leaves a
		/// window open.
		/// </summary>
		private const string DefaultLookupFilter =
			"([RateCode] Like '%{0}%' OR [Description] Like '%{0}%' OR [CurrencyCode] Like '%{0}%') AND " +
			"( [DateTime.Today] >= [ValidFrom.Date] AND ( [ValidTo.HasValue] == false OR [DateTime.Today] <= [ValidTo.Value.Date] ) AND " +
			" [DateTime.Today] >= [BuyingSellingValidFrom.Date] AND ( [BuyingSellingValidTo.HasValue] == false OR [DateTime.Today] <= [BuyingSellingValidTo.Value.Date] ) " +
			" )";
		
		private INotifyPropertyChanged m_ObjectToManage;
		/// <summary>
		/// True while the manager itself writes the rate, so OnExchangeRateValueChanged does not
		/// react to those writes.
		/// </summary>
		private bool m_ExchangeRateChanging;
		private PropertyInfo m_ExchangeRateLookupProperty;
		private PropertyInfo m_ExchangeRateProperty;

		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

		internal string LookupFilter { get; set; }
		private string m_ExchangeRatePropertyName;

		public SequoiaEntityJobCostingExchangeRateLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService)
		{
			LookupFilter = DefaultLookupFilter;
			m_LookupDialogService = lookupDialogService;
			m_SequoiaEntityLookupService = sequoiaEntityLookupService;
		}

		public void Setup(INotifyPropertyChanged objectToManage, string exchangeRatePropertyName, string exchangeRateLookupPropertyName)
		{
			m_ObjectToManage = objectToManage;			
			m_ExchangeRatePropertyName = exchangeRatePropertyName;
			m_ExchangeRateProperty = GetTopmostProperty(m_ExchangeRatePropertyName);

			// The lookup property is optional: with a null or empty name it is not resolved here.
			if( !string.IsNullOrEmpty(exchangeRateLookupPropertyName))
			{
				m_ExchangeRateLookupProperty = GetTopmostProperty(exchangeRateLookupPropertyName);
			}

			m_ObjectToManage.PropertyChanged += OnPropertyChanged;
		}

		public void LookupExchangeRateCommandHandler(object obj)
		{
			IJobCostingExchangeRateLookup lookupValue = LookupExchangeRate(obj);
			if (lookupValue == null)
			{
				return;
			}

			// Raising the flag around the write keeps the rate property's own PropertyChanged
			// event from being handled as a user edit.
			m_ExchangeRateChanging = true;
			SetExchangeRatePropertyValue(lookupValue);
			m_ExchangeRateChanging = false;
		}

		private IJobCostingExchangeRateLookup LookupExchangeRate(object obj)
		{
			// Any non-string argument, including null, opens the dialog with empty search text.
			var lookupText = obj is string ? (string) obj : string.Empty;

			var parameters = new Dictionary<string, object>
			{
				{ "LookupText", lookupText },
				{ "Title", "JobCosting Exchange Rate" },
				{ "Description", "Lookup Exchange Rate Amount by RateCode, Description or Currency" },
				{ "ClientLookupService", m_SequoiaEntityLookupService },
				{ "SequoiaQuery", new SequoiaQuery(LookupFilter) },
				{ "SequoiaEntityType", typeof(IJobCostingExchangeRateLookup) },
				{ "FilterColumns", new[] {"RateCode", "Description", "CurrencyCode"} },
				{ "GridBuilderName", "grid://IJobCostingExchangeRateLookupSequoiaEntityLookupGrid" },
				{ "Width", 600 },
				{ "Height", 600 },
			};

			return m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", parameters) as IJobCostingExchangeRateLookup;
		}

		public void TearDown()
		{
			m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
			m_ObjectToManage = null;
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only changes to the rate property named in Setup are handled, and all other property
			// names are ignored.
			if (e.PropertyName == m_ExchangeRatePropertyName)
			{
				OnExchangeRateValueChanged();
			}
		}

		private void OnExchangeRateValueChanged()
		{
			if ( m_ExchangeRateChanging )
			{
				return;
			}

			try
			{
				m_ExchangeRateChanging = true;

				var currentExchangeRateValue = GetExchangeRateValue();
				// Only a null rate triggers action, and the selection is then cleared through
				// SetExchangeRatePropertyValue. Any non-null value is left as it is.
				if( currentExchangeRateValue == null )
				{
					SetExchangeRatePropertyValue(null);
				}
			}
			finally
			{
				m_ExchangeRateChanging = false;
			}
		}

		private decimal? GetExchangeRateValue()
		{
			return m_ExchangeRateProperty.GetValue(m_ObjectToManage, null) as decimal?;
		}

		/// <summary>
		/// When a derived type hides a base property of the same name, both appear among the public
		/// instance properties and a plain GetProperty call would be ambiguous. DeclaredOnly then
		/// narrows the search to members declared on the runtime type itself.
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

		/// <summary>
		/// The rate copied depends on the rate property's name. AccrualExchangeRate receives
		/// BuyingRate and also stores the lookup object in the lookup property, SalesExchangeRate
		/// receives only SellingRate, and any other name writes nothing. A null lookup writes null
		/// to those same properties.
		/// </summary>
		private void SetExchangeRatePropertyValue(IJobCostingExchangeRateLookup exchangeRateLookup)
		{
			if (m_ExchangeRateProperty.Name.Equals("AccrualExchangeRate"))
			{
				m_ExchangeRateLookupProperty.SetValue(m_ObjectToManage, exchangeRateLookup, null);
				m_ExchangeRateProperty.SetValue(m_ObjectToManage, exchangeRateLookup == null ? null : exchangeRateLookup.BuyingRate, null);
			}

			if (m_ExchangeRateProperty.Name.Equals("SalesExchangeRate"))
			{
				m_ExchangeRateProperty.SetValue(m_ObjectToManage, exchangeRateLookup == null ? null : exchangeRateLookup.SellingRate, null);
			}
		}
	}
}
